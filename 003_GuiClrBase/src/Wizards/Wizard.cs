/*
 * Runs a modal WizardForm as a series of panes, starting at the pane a subclass supplies in
 * InitialPane_. Next asks the current pane to finish through OnDone. Subclasses move on with
 * GoToPane_, step back with Reverse_ and end the wizard with Close_. Each forward move pushes the
 * pane it leaves onto m_previousPaneList, and Reverse_ pops from that list, so Previous retraces
 * the path the user took. Cancel or Close_ sets the dialog result, which ends ShowWizard.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NativeInterop;

namespace GuiClr.Base.Wizards
{
	public abstract class Wizard : IDisposable
	{
		private WizardForm m_pWizardForm;
		
		private readonly List<WizardPane> m_previousPaneList = new List<WizardPane>();

		public Wizard()
		{
			Construct_();
		}

		public DialogResult ShowWizard()
		{
			WizardPane pWizardPane = null;

			pWizardPane = InitialPane_;
			// With no initial pane the form is never shown and the result is Cancel.
			if (pWizardPane.IsNull())
			{
				return DialogResult.Cancel;
			}

			m_pWizardForm.CurrentPane = pWizardPane;

			bool? bDialogResult = m_pWizardForm.ShowDialog();
			// A false result, which cancelling sets, runs the OnCancel_ hook before Cancel is
			// returned.
			if (!bDialogResult.Value)
			{
				OnCancel_();
				return DialogResult.Cancel;
			}
			return DialogResult.OK;
		}

		protected abstract WizardPane InitialPane_ { get; }

		protected void GoToPane_(WizardPane pPane)
		{
			WizardPane pCurrentPane = null;

			pCurrentPane = m_pWizardForm.CurrentPane;
			if (pCurrentPane.IsNotNull())
			{
				m_previousPaneList.Add(pCurrentPane);
			}

			m_pWizardForm.CurrentPane = pPane;
			// After any forward move there is a pane to return to.
			m_pWizardForm.PreviousButtonEnabled = true;
		}

		protected void Reverse_()
		{
			if (m_previousPaneList.Count > 0)
			{
				int index = m_previousPaneList.Count - 1;
				WizardPane pPane = m_previousPaneList[index];
				m_previousPaneList.RemoveAt(index);
				m_pWizardForm.CurrentPane = pPane;

				// Previous stays on only while the history still has entries.
				bool bEnable = m_previousPaneList.Count > 0;
				m_pWizardForm.PreviousButtonEnabled = bEnable;
			}
		}

		protected void Close_()
		{
			// The OnClose_ hook runs before the result is set, because setting DialogResult to
			// true closes the modal window and makes ShowWizard return OK.
			OnClose_();
			((System.Windows.Window)m_pWizardForm).DialogResult = true;
		}

		protected String Title_
		{
			get => m_pWizardForm.Text;
			set => m_pWizardForm.Text = value;
		}

		protected Size Size_
		{
			get => m_pWizardForm.ClientSize;
			set => m_pWizardForm.ClientSize = value;
		}

		protected virtual void OnCancel_() {}
		protected virtual void OnClose_() {}

		private void Construct_()
		{
			m_pWizardForm = new WizardForm();
			m_pWizardForm.NextClicked += OnNextClicked_;
			m_pWizardForm.PreviousClicked += OnPreviousClicked_;
			m_pWizardForm.CancelClicked += OnCancelClicked_;
			m_pWizardForm.PreviousButtonEnabled = false;
		}

		private void Destruct_()
		{
			m_pWizardForm.IfNotNullDispose_();
		}

		private void OnNextClicked_()
		{
			WizardPane currentPane = null;

			currentPane = m_pWizardForm.CurrentPane;
			if (currentPane.IsNotNull())
			{
				currentPane.OnDone();
			}
		}

		private void OnPreviousClicked_()
		{
			Reverse_();
		}

		private void OnCancelClicked_()
		{
			((System.Windows.Window)m_pWizardForm).DialogResult = false;
		}

		/// <summary>
		/// The form is disposed whatever the value of disposing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			Destruct_();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
