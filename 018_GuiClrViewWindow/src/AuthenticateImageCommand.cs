/*
 * A shared command that opens the authentication form. It is offered only when the user has the
 * matching capability, and enabled only while the system catalog lists at least one data store.
 * Enabled is computed once in the constructor and again each time the catalog reports data stores
 * added or removed.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Forms;
using GuiClr.Player;
using GuiClr.Res;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.ViewWindow
{
    internal class AuthenticateImageCommand : SingletonCommand<AuthenticateImageCommand>
    {
        /// <summary>
        /// Catalog taken when the command is created; its list-changed event keeps Enabled current.
        /// </summary>
        private ISystemCatalog m_catalog = GuiManager.Instance.SystemCatalog;

        public AuthenticateImageCommand()
        {
            Text = Localization.GetString("ShowAuthenticationFormCommandText");
            Image = ResourceLoader.GetImageSource("GalrarelLogo");
            ToolTip =
                Localization.GetString("ShowAuthenticationFormCommandToolTip");
            Available =
                GuiManager.Instance.HasCap(AppCaps_t.VideoAuthenticationFormAccess);
            if (GuiManager.Instance.SystemCatalog.DataStores.Count() > 0)
            {
                Enabled = true;
            }
            else
            {
                Enabled = false;
            }

            // connect to store notification events
            m_catalog.DataStoreInfoListChanged += OnDataStoreInfoListChanged_;
        } // end constructor

        protected override void Execute_()
        {
            SingletonMainWindowChildForm<AveAuthenticationForm>.ShowInstance();
        } // end Execute

        /// <summary>
        /// Ignores both lists it is given and recounts all data stores instead. Enabled becomes
        /// true if one or more remain and false if none do.
        /// </summary>
        private void OnDataStoreInfoListChanged_(
            IEnumerable<DataStoreInfo> addedDataStores, IEnumerable<DataStoreGid> removeDataStores)
        {
            if (GuiManager.Instance.SystemCatalog.DataStores.Count() > 0)
            {
                Enabled = true;
            }
            else
            {
                Enabled = false;
            }
        }
    } // end class AuthenticateImageCommand
} // end namespace GuiClr.ViewWindow
