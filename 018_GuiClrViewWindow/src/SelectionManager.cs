using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;

using GuiClr;
using GuiClr.App;

namespace GuiClr.ViewWindow
{
	/// <summary>
	/// Tracks the current selection, which can be an object id (Gid), a child panel, or both, and
	/// notifies subscribers held through weak events. The Select overloads return early when
	/// nothing would change. They pass panel switches to SelectPanel_, which moves the Selected
	/// flag and the Destroyed subscription from the old panel to the new one and raises
	/// SelectedPanelChanged, and then they raise SelectionChanged. Selecting by id alone picks a
	/// panel that shows that id. If the selected panel is destroyed, the reference is dropped and
	/// reported as null.
	/// </summary>
	public class SelectionManager : ISelectionManager, IDisposable
	{
		public event VoidHandler SelectionChanged
		{
			add { m_selectionChanged.Add(value); }
			remove { m_selectionChanged.Remove(value); }
		}
		public event ChildPanelHandler SelectedPanelChanged
		{
			add { m_selectedPanelChanged.Add(value); }
			remove { m_selectedPanelChanged.Remove(value); }
		}

		public void Dispose()
		{
			SelectedObject = null;
			// Assigning SelectedObject raises nothing. SelectPanel_(null) unselects the panel,
			// detaches it and raises SelectedPanelChanged only if a panel was selected.
			SelectPanel_(null);
		}

		/// <summary>
		/// Clears the panel fields directly, so neither change event is raised; the Destroyed
		/// handler is detached.
		/// </summary>
		public void Clear()
		{
			if (IsEmpty) return;
			if (SelectedPanel != null)
			{
				SelectedPanel.Selected = false;
				SelectedPanel.Destroyed -= OnSelectedPanelDestroyed_;
				SelectedPanel = null;
			}
			SelectedObject = null;
		}

		public void Select(Gid gid)
		{
			// Returns early only when the same id is selected with no panel. If an earlier search
			// found a panel, the search runs again.
			if (SelectedObject == gid && SelectedPanel == null)
				return;

			SelectedObject = gid;
			SelectPanel_(FindFirstChildPanel_(gid));
			m_selectionChanged.Raise();
		}

		public void Select(Gid gid, IChildPanel panel)
		{
			if (SelectedObject == gid && SelectedPanel == panel)
				return;

			SelectedObject = gid;
			SelectPanel_(panel);
			m_selectionChanged.Raise();
		}

		public void Select(IChildPanel panel)
		{
			if (SelectedObject == null && SelectedPanel == panel)
				return;

			SelectedObject = null;
			SelectPanel_(panel);
			m_selectionChanged.Raise();
		}

		public Gid SelectedObject { get; private set; }
		public IChildPanel SelectedPanel { get; private set; }
		public bool IsEmpty { get { return SelectedObject == null && SelectedPanel == null; } }

		private void SelectPanel_(IChildPanel panel)
		{
			// Selecting the same panel again does nothing, so no SelectedPanelChanged is raised.
			if (panel == SelectedPanel)
				return;

			if(SelectedPanel != null)
			{
				SelectedPanel.Selected = false;
				SelectedPanel.Destroyed -= OnSelectedPanelDestroyed_;
			}

			SelectedPanel = panel;

			if (SelectedPanel != null)
			{
				SelectedPanel.Selected = true;
				SelectedPanel.Destroyed += OnSelectedPanelDestroyed_;
			}

			m_selectedPanelChanged.Raise(SelectedPanel);
		}

		private void OnSelectedPanelDestroyed_(IChildPanel panel)
		{
			// Only the reference is cleared. SelectedObject stays set, and SelectionChanged is not
			// raised.
			if (SelectedPanel != null)
			{
				SelectedPanel = null;
				m_selectedPanelChanged.Raise(null);
			}
		}

		/// <summary>
		/// Sorts the active window first and then the windows that aren't minimized. For example, a
		/// minimized active window still comes before a normal inactive one.
		/// </summary>
		private int SortWindows_(IViewWindow lhs, IViewWindow rhs)
		{
			IViewWindow active = GuiManager.Instance.ActiveWindow;

			bool l = (lhs == active);
			bool r = (rhs == active);

			if (l != r)
				return l ? -1 : 1;

			l = (lhs.WindowState != WindowState.Minimized);
			r = (rhs.WindowState != WindowState.Minimized);

			if (l != r)
				return l ? -1 : 1;

			return 0;
		}

		/// <summary>
		/// Searches the windows in sorted order, checking visible panels of focused view panels
		/// before those of the other view panels. Returns null when neither pass finds the id.
		/// </summary>
		private IChildPanel FindFirstChildPanel_(Gid gid)
		{
			var windows = GuiManager.Instance.ViewWindows.ToList();
			windows.Sort(SortWindows_);

			// First look in visible panels - if we find it then return it:
			IChildPanel panel = (from window in windows
								 where window.FocusedViewPanel != null
								 from childPanel in window.FocusedViewPanel.VisibleChildPanels
								 select new { window, childPanel }
					into a
								 where a.childPanel.Gids.Contains(gid)
								 select a.childPanel)
				.FirstOrDefault();

			if (panel != null)
				return panel;

			// Not found in visible panels, look in all panels - if we find it then return it:
			panel = (from window in windows
					 from viewPanel in window.ViewPanels
					 where viewPanel != window.FocusedViewPanel
					 from childPanel in viewPanel.VisibleChildPanels
					 select new { window, viewPanel, childPanel }
				into a
					 where a.childPanel.Gids.Contains(gid)
					 select a.childPanel)
				.FirstOrDefault();

			return panel;
		}

		//
		// Private Data
		//
		private WeakEvent<VoidHandler> m_selectionChanged = new WeakEvent<VoidHandler>();
		private WeakEvent<ChildPanelHandler, IChildPanel> m_selectedPanelChanged = new WeakEvent<ChildPanelHandler, IChildPanel>();
	}
}
