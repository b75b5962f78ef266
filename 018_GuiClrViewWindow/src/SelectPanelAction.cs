/*
 * Handles the numeric-keypad multiply key: it writes a number on each visible child panel of every
 * window's focused view panel, then opens a popup where the user types a number to select that
 * panel. Execute builds the map from number to panel and turns off view panel cycling on windows
 * that had it on. OnInputResult_ selects the chosen panel, or clears the selection when the number
 * is 0. It then removes the labels, turns cycling back on and drops the shared state.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

using EagleClr;
using GuiClr.App;
using GuiClr.Base.Forms;
using GuiClr.ViewLayout;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow
{
	internal class SelectPanelAction : InputAction
	{
		public SelectPanelAction()
		{
			KeyShortcut = new Shortcut(Key.Multiply);
			ActionType = InputActionType.JumpToPanel;
		}

		public override void Execute()
		{
			if (!GuiManager.Instance.HasCap(AppCaps_t.JumpToPanel))
				return;

			// Cancels a popup still open from an earlier run before the map and the cycling list
			// are replaced.
			if (m_form != null)
				m_form.ProcessInput(InputAction_t.CANCEL);

			m_childPanelMap = new Dictionary<uint, IChildPanel>();
			m_viewWindowCyclingList = new List<IViewWindow>();

			// Numbering in a window starts at index, which grows by 0x40 only after a window with
			// a focused view panel. So three panels in the first such window get 1, 2, 3, and the
			// next window's panels start at 65.
			uint index = 1;
			uint label = 0;
			foreach (IViewWindow window in GuiManager.Instance.ViewWindows)
			{
				label = index;
				if (window.CycleViewPanels)
				{
					m_viewWindowCyclingList.Add(window);
					window.CycleViewPanels = false;
				}

				if (window.FocusedViewPanel != null)
				{
					foreach (IChildPanel childPanel in window.FocusedViewPanel.VisibleChildPanels)
					{
						childPanel.LabelOverlay = label.ToString();
						m_childPanelMap[label] = childPanel;
						label++;
					}

					index += 0x40;
				}
			}

			// label ends one past the last number handed out. The digit count is
			// floor(log10(label)) + 1, so a label of 67 gives a 2-digit input field.
			m_form = new InputPopupForm((int)Math.Log10(label) + 1);
			m_form.InputResult += OnInputResult_;
			m_form.Title = Localization.GetString("JumpToPanelTitle");
			m_form.Image = ThumbnailGenerator.DefaultBitmap;
			m_form.FadeIn();
		}

		/// <summary>
		/// When the number can't be parsed or has no panel, this sets form.Error and returns false
		/// with all state kept. Every other result, including non-accepted ones, cleans up and
		/// returns true.
		/// </summary>
		private bool OnInputResult_(InputPopupForm form, InputResult_t result, string pInput)
		{
			if (m_childPanelMap == null)
				return false;

			if (result == InputResult_t.ACCEPTED)
			{
				ulong label;
				if (!ulong.TryParse(pInput, out label))
				{
					form.Error = Localization.GetString("JumpToPanelEmptyError");
					return false;
				}
				if (label == 0)
					GuiManager.Instance.SelectionManager.Clear();

				else if (label > uint.MaxValue || label < 0 || !m_childPanelMap.ContainsKey((uint)label))
				{
					form.Error = Localization.GetString("JumpToPanelNoPanelError") % pInput;
					return false;
				}
				else
				{
					IChildPanel panel = m_childPanelMap[(uint)label];
					panel.SelectPanel();
					if (panel.ParentViewPanel != null && panel.ParentViewPanel.ParentViewWindow != null)
						panel.ParentViewPanel.ParentViewWindow.ShowAndActivate();
				}
			}

			// Labels are removed by walking the current windows again, not the map.
			foreach (IViewWindow window in GuiManager.Instance.ViewWindows)
			{
				if (window.FocusedViewPanel != null)
				{
					foreach (IChildPanel childPanel in window.FocusedViewPanel.VisibleChildPanels)
						childPanel.LabelOverlay = null;
				}
			}

			if (m_viewWindowCyclingList != null)
			{
				foreach (IViewWindow window in m_viewWindowCyclingList)
					window.CycleViewPanels = true;
			}

			m_childPanelMap = null;
			m_viewWindowCyclingList = null;
			m_form = null;

			return true;
		}

		private InputPopupForm m_form = null;
		private Dictionary<uint, IChildPanel> m_childPanelMap;
		private List<IViewWindow> m_viewWindowCyclingList;
	}
}
