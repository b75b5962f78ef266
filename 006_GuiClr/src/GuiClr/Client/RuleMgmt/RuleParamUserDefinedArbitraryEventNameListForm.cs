/*
 * Builds a dialog where the user picks either "any" or a hand-picked set of names from a checkbox
 * list. The list is usable only while the select radio button is checked. Which button starts
 * checked depends on whether the initial selection is empty. A read-only directory view is opened
 * for a cluster on one setup path and watched for value changes. The components must be built
 * before the layout pass, because the layout reads the controls' sizes and positions. Disposal
 * releases the directory view first, then the base form, then the four buttons.
 */
namespace GuiClr.Client.RuleMgmt
{
   using System;
   using System.Collections.Generic;
   using System.Runtime.ExceptionServices;
   using System.Runtime.InteropServices;
   using System.Windows.Forms;

   using EagleClr;

   using GuiClr.App;
   using GuiClr.Base.Controls;
   using GuiClr.Controls;
   using Button = System.Windows.Forms.Button;

   using View = System.Windows.Forms.View;

   /// <summary>
   ///  Represents a form for user defined arbitrary event rule parameter names.
   /// </summary>
   internal partial class RuleParamUserDefinedArbitraryEventNameListForm :
      WindowsFormsWindow
   {
      /// <summary>
      /// True only when the select button is checked; the any choice reads as false.
      /// </summary>
      public bool IsSelected
      {
         [return: MarshalAs(UnmanagedType.U1)]
         get
         {
            if (!m_selectButton.Checked)
            {
               return false;
            }

            return true;
         }
         // Both buttons are set explicitly, so exactly one of the pair ends up checked whatever
         // the previous state: true checks select and clears any, false does the reverse.
         [param: MarshalAs(UnmanagedType.U1)]
         set
         {
            if (value)
            {
               m_anyButton.Checked = false;
               m_selectButton.Checked = true;
            }
            else
            {
               m_anyButton.Checked = true;
               m_selectButton.Checked = false;
            }
         }
      }

      /// <summary>
      /// On explicit disposal, each step runs in the finally of the one before, so a throw from the
      /// directory view or the base still lets every button be disposed. The name list view is not
      /// disposed directly; as a child in Controls it is released by the base form. The finalizer
      /// path only calls the base.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected override void
      Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            try
            {
               DisposeDirectoryView_();
            }
            finally
            {
               try
               {
                  base.Dispose(true);
               }
               finally
               {
                  try
                  {
                     m_cancelButton.Dispose();
                  }
                  finally
                  {
                     try
                     {
                        m_okButton.Dispose();
                     }
                     finally
                     {
                        try
                        {
                           m_selectButton.Dispose();
                        }
                        finally
                        {
                           m_anyButton.Dispose();
                        }
                     }
                  }
               }
            }
         }
         else
         {
            base.Dispose(false);
         }
      }

      /// <summary>
      /// The `as` cast yields null both when no view was created and when the view's type does not
      /// implement IDisposable, and in either case nothing is disposed.
      /// </summary>
      private void
      DisposeDirectoryView_()
      {
         IDisposable directoryView = m_pDirectoryView as IDisposable;
         if (directoryView != null)
         {
            directoryView.Dispose();
         }
      }

      /// <summary>
      /// The view is created for m_pClusterGid, so that field must be set before this runs. It is
      /// opened on a single path, with OnViewOpen_ as the completion callback, and then
      /// OnValueChanged_ is subscribed. The view is kept in m_pDirectoryView until Dispose releases
      /// it.
      /// </summary>
      private void
      InitViewDirectory_()
      {
         m_pDirectoryView = new ReadOnlyDirectoryViewFactory().CreateReadOnlyView(m_pClusterGid);
         string[] paths = { m_scatteredDeviceDirectorySetupPath };
         Action<object, Error> onViewOpenCallback = OnViewOpen_;
         m_pDirectoryView.Open(paths, onViewOpenCallback);
         m_pDirectoryView.ValueChanged += OnValueChanged_;
      }

      private void
      InitUIComponents_()
      {
         // Only the any button gets a CheckedChanged handler. The two radio buttons share a
         // container, so checking either one changes the any button, and one handler covers both.
         this.m_anyButton.Text = Owl.Localization.GetString("RuleParamUserDefinedArbitraryEventNameListAnyLabel");
         this.m_anyButton.AutoSize = true;
         this.m_anyButton.CheckedChanged += OnRadioButtonsChanged_;

         this.m_selectButton.Text = Owl.Localization.GetString("RuleParamUserDefinedArbitraryEventNameListSelectLabel");
         this.m_selectButton.AutoSize = true;

         // The list view is created here, before the checked states are set below, because the
         // CheckedChanged handler attached above dereferences it. It shows one headerless column
         // of checkbox items and keeps its selection highlight when focus leaves.
         this.m_pNamesListView = new FlickerFreeListView();
         this.m_pNamesListView.AllowColumnReorder = false;
         this.m_pNamesListView.Sorting = SortOrder.None;
         this.m_pNamesListView.MultiSelect = true;
         this.m_pNamesListView.View = View.Details;
         this.m_pNamesListView.HeaderStyle = ColumnHeaderStyle.None;
         this.m_pNamesListView.Size = Layout.Scale(new System.Drawing.Size(200, 140));
         this.m_pNamesListView.Columns.Add("activities", Layout.ScaleX(200));
         this.m_pNamesListView.HideSelection = false;
         this.m_pNamesListView.LabelEdit = false;
         this.m_pNamesListView.CheckBoxes = true;

         // An empty m_initialSelection starts on "any". Setting any to true fires the handler,
         // which disables the list because select is still false. A set holding one name leaves
         // any at its default false, so no event fires, and the list stays enabled with select
         // checked. m_initialSelection must not be null here.
         this.m_anyButton.Checked = m_initialSelection.Count == 0;
         this.m_selectButton.Checked = !m_anyButton.Checked;

         //
         // Form controls
         //
         this.Controls.Add(this.m_anyButton);
         this.Controls.Add(this.m_selectButton);
         this.Controls.Add(this.m_pNamesListView);
         this.Controls.Add(this.m_okButton);
         this.Controls.Add(this.m_cancelButton);

         // Because DialogResult is set, clicking either button closes the form when it is shown
         // modally and returns that result.
         this.m_okButton.Text = Owl.Localization.GetString("OkButtonText");
         this.m_okButton.Size = Layout.s_defaultButtonSize;
         this.m_okButton.DialogResult = DialogResult.OK;

         this.m_cancelButton.Text = Owl.Localization.GetString("CancelButtonText");
         this.m_cancelButton.Size = Layout.s_defaultButtonSize;
         this.m_cancelButton.DialogResult = DialogResult.Cancel;
      }

      private void
      InitUILayouts_()
      {
         // Sizes from here on are scaled from a 500 by 200 design. The controls must already
         // exist, because their sizes feed the positions below.
         this.ClientSize = Layout.Scale(new System.Drawing.Size(500, 200));

         {
            System.Drawing.Size clientSize = this.ClientSize;
            //
            // Declare some ints so we can make tuple assign work
            //
            int bottom, right;

            //
            // Position the cancel button first so we can use it as an anchor for okay button
            //
            (bottom, right) = (clientSize.Height - m_cancelButton.Height,
                               clientSize.Width - m_cancelButton.Width);

            // The cancel button's top-left is set so that its bottom-right corner sits
            // s_formBuffer in from the client corner. For example, a 500-wide client and a 75-wide
            // button give right = 425, so its left edge is 425 minus the buffer. OK is then placed
            // to its left.
            Layout.Position(this.m_cancelButton, right - Layout.s_formBuffer, bottom - Layout.s_formBuffer);
            Layout.PositionLeftOf(this.m_okButton, this.m_cancelButton);

            //
            // First column - labels
            //
            Layout.Position(this.m_anyButton, Layout.s_formBuffer, Layout.s_formBuffer);
            // The select button stacks under any, and the list view is indented by
            // s_controlBufferLarge under select.
            Layout.PositionBelow(this.m_selectButton, this.m_anyButton);

            //
            // First row
            //
            Layout.Position(this.m_pNamesListView, m_selectButton.Left + Layout.s_controlBufferLarge, Layout.Below(this.m_selectButton));
         }

         {
            // This block must follow the first one, because it reads the tops and lefts set there.
            // Height runs from the list top down to the OK button's top, less
            // s_controlBufferLarge. Width runs to the client's right edge, less s_formBuffer.
            System.Drawing.Size clientSize = this.ClientSize;
            //
            // Declare some ints so we can make tuple assign work
            //
            int height, width;
            (height, width) = (m_okButton.Top - m_pNamesListView.Top, clientSize.Width - m_pNamesListView.Left);
            Layout.Stretch(this.m_pNamesListView, width - Layout.s_formBuffer, height - Layout.s_controlBufferLarge);
         }

         //
         // Form
         //
         this.AcceptButton = this.m_okButton;
         // Enter triggers OK and Escape triggers Cancel.
         this.CancelButton = m_cancelButton;
         this.Text = Owl.Localization.GetString("RuleParamUserDefinedArbitraryEventListTitle");
         // A fixed dialog border without minimize or maximize boxes keeps the computed layout from
         // being resized.
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.MinimizeBox = false;
         this.MaximizeBox = false;
      }


      private void
      OnRadioButtonsChanged_(object sender, EventArgs e)
      {
         // Ties the list's usability to the select button, whichever radio button changed.
         m_pNamesListView.Enabled = m_selectButton.Checked;
      }

      /// <summary>
      /// These controls are readonly, so they are assigned once at construction; InitUIComponents_
      /// only configures them.
      /// </summary>
      private readonly RadioButton m_anyButton;
      private readonly RadioButton m_selectButton;
      private FlickerFreeListView m_pNamesListView;
      private readonly Button m_okButton;
      private readonly Button m_cancelButton;

      private ClusterGid m_pClusterGid;
      private IReadOnlyDirectoryView m_pDirectoryView;
      /// <summary>
      /// The names selected when the dialog opens. Its Count decides which radio button starts
      /// checked.
      /// </summary>
      private HashSet<string> m_initialSelection;
      private HashSet<string> m_options;
      private string m_scatteredDeviceDirectorySetupPath;
      private string m_userDefinedArbitraryEventDirectoryPath;
   }
}
