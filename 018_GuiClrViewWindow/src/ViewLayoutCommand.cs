using System;
using System.Windows;

using GuiClr;
using GuiClr.App;
using GuiClr.SavedViews;
using GuiClr.ViewLayout;

namespace GuiClr.ViewWindow
{
	/// <summary>
	/// A command for one saved layout slot of a view panel. Executing it turns clip playback off
	/// and applies the slot's layout. Its label and thumbnail come from SavedLayoutsManager, with a
	/// 1x1 layout when the slot is empty, and are rebuilt when that slot is updated. Selected
	/// follows the panel's LayoutChanged index and is cleared when clip playback turns on.
	/// </summary>
	internal class ViewLayoutCommand : Command, IDisposable
	{
		public ViewLayoutCommand(ViewPanel panel, byte index)
		{
			m_panel = panel;
			m_index = index;

			// The layout is applied at construction only when clip playback is neither available
			// nor on.
			UpdateInfo_(!m_panel.IsClipPlaybackAvailable && !m_panel.ClipPlaybackMode);

			if (m_panel.IsClipPlaybackAvailable)
				m_panel.ClipPlaybackModeChanged += OnClipPlaybackModeChanged_;

			m_panel.LayoutChanged += OnLayoutChanged_;

			GuiManager.Instance.SavedLayoutsManager.LayoutChanged += OnLayoutUpdated_;
		}

		public void Dispose()
		{
			if (m_panel != null)
			{
				m_panel.ClipPlaybackModeChanged -= OnClipPlaybackModeChanged_;
				m_panel.LayoutChanged -= OnLayoutChanged_;
			}

			GuiManager.Instance.SavedLayoutsManager.LayoutChanged -= OnLayoutUpdated_;
		}

		private void OnClipPlaybackModeChanged_(bool value)
		{
			if (value)
				Selected = false;
		}

		protected override void Execute_()
		{
			m_panel.ClipPlaybackMode = false;
			m_panel.SetLayoutWithIndex(m_index);
		}

		public Layout Layout
		{
			get { return m_layout; }
		}

		private void OnLayoutChanged_(byte index)
		{
			Selected = (m_index == index);
		}

		private void OnLayoutUpdated_(byte index)
		{
			if (m_index != index)
				return;

			UpdateInfo_(true);
		}

		private void UpdateInfo_(bool bSetPanelLayout)
		{
			Layout oldLayout = m_layout;
			m_layout = GuiManager.Instance.SavedLayoutsManager.GetLayout(m_index) ?? new Layout(1, 1);

			// If our saved layout used to be selected, then re-apply it
			if (m_panel.Layout.Equals(oldLayout ?? m_layout) && bSetPanelLayout)
			{
				m_panel.SetLayoutWithIndex(m_index);
				Selected = true;
			}

			Text = ThumbnailGenerator.CreateLabel(m_layout);
			Image = ThumbnailGenerator.CreateImageSource(m_layout);
		}

		private Layout m_layout;
		private ViewPanel m_panel;
		private byte m_index;
	}
}
