/*
 * Offers one of two menu commands for a view panel, chosen by the SaveType given at construction:
 * Save overwrites the saved view the panel came from, and SaveAs stores the panel as a new view.
 * Whether the command is shown follows the SaveView privilege and the panel's saved view creator,
 * and both are checked again when either of them changes. The Save variant starts disabled and is
 * enabled only while the panel reports its saved view as altered. The constructor subscribes to
 * three events, and Dispose must remove them.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.SavedViews;
using GuiClr.ViewLayout;
using System;
using System.Windows;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow
{
	internal class SaveViewCommand : Command, IDisposable
	{
		public SaveViewCommand(ViewPanel panel, SaveType saveType)
		{
			m_panel = panel;
			m_saveType = saveType;

			if (m_saveType == SaveType.Save)
			{
				Text = Localization.GetString("SaveMenuItemUpdateSavedViewText");
				Enabled = false;
			}
			else if (m_saveType == SaveType.SaveAs)
			{
				Text = Localization.GetString("SaveMenuItemSaveAsNewViewText");
				Enabled = true;
			}

			GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.SaveView] += OnPermissionsChanged_;
			m_panel.SavedViewCreatorChanged += SavedViewCreatorChanged_;
			m_panel.SavedViewAlteredChanged += SavedViewAlteredChanged_;

			UpdateAvailable_();
		}

		public void Dispose()
		{
			GuiManager.Instance.PermissionsManager.PrivilegeChanged[Privilege.SaveView] -= OnPermissionsChanged_;
			m_panel.SavedViewCreatorChanged -= SavedViewCreatorChanged_;
			m_panel.SavedViewAlteredChanged -= SavedViewAlteredChanged_;
		}

		protected override void Execute_()
		{
			if(m_saveType == SaveType.Save)
				m_panel.Save(true);
			else if(m_saveType == SaveType.SaveAs)
				m_panel.SaveAs();
		}

		private void OnPermissionsChanged_(bool bIsAllowed)
		{
			UpdateAvailable_();
		}

		private void SavedViewCreatorChanged_()
		{
			UpdateAvailable_();
		}

		/// <summary>
		/// "Update saved view" is offered once a view opened from a saved one is altered.
		/// </summary>
		private void SavedViewAlteredChanged_()
		{
			if (m_saveType == SaveType.Save)
				Enabled = m_panel.IsSavedViewAltered;
		}

		private void UpdateAvailable_()
		{
			// This sets only whether the command is shown, for both save types, and leaves Enabled
			// alone. For example, a view created by the server hides the command even when the
			// privilege is granted.
			Available = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SaveView) && m_panel.SavedViewCreator != Creator.Server;
		}

		private ViewPanel m_panel;
		private SaveType m_saveType;
	}
}
