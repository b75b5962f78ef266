using GuiClr.App;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Iotas;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using EagleClr;
using GuiClr.Utils;
using IReadOnlyDirectoryView = GuiClr.App.IReadOnlyDirectoryView;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow
{
    /// <summary>
    ///     A manager class providing access to `Setup/Lpr/Local/Channels/*` on a eagle instance. 
    /// </summary>
    /// <remarks>
    ///     This class wraps a <see cref="IReadOnlyDirectoryView"/> in most cases unless if an 
    ///     <see cref="IReadOnlyDirectoryView"/> is provided explicitly as a parameter to the constructor.
    /// </remarks>
    public class LprChannelManager : ILprChannelManager, IDisposable
    {
        #region Static Constructor

        /// <summary>
        /// Registers the Rect surrogate once per process, before any LprChannel with a Rect is
        /// deserialized.
        /// </summary>
        static LprChannelManager()
        {
            SerializerOps.SafeSetSurrogateSerializer(typeof(Rect), typeof(RectProtoConvert));
        }

        #endregion

        #region Public Interface

            #region Life Cycle

        /// <summary>
        ///     Constructs a new instance of <see cref="LprChannelManager"/> with the specified 
        ///     <paramref name="serverGid"/>. Optionally takes a <paramref name="directoryView"/> and
        ///     a <paramref name="dialogService"/>
        /// </summary>
        /// <param name="serverGid">The specified 
        ///     <see cref="ServerGid"/> of an Eagle instance.
        /// </param>
        /// <param name="directoryView">(Optional) The specified 
        ///     <see cref="IReadOnlyDirectoryView"/> of the Eagle instance.
        /// </param>
        /// <param name="dialogService">
        ///     The <see cref="IDialogService"/> used to show dialogs regarding errors.
        /// </param>
        /// <remarks>
        ///     If this class creates an <see cref="IReadOnlyDirectoryView"/> then its data types 
        ///     will follow the pattern `Setup/Lpr/Local/Channels`, which are read as 
        ///     <see cref="LprChannel"/>.
        /// </remarks>
        public LprChannelManager(ServerGid serverGid, IReadOnlyDirectoryView directoryView = null, IDialogService dialogService = null)
        {
            m_dialogService = dialogService;

            m_server = serverGid;

            // Local doesn't have Ars enabled
            if (GuiManager.Instance.ApplicationType == ApplicationType.Local)
            {
                OnViewOpened_(nameof(LprChannelManager), Error.ARS_PROPERTIES_DISABLED);
                return;
            }

            // The view is owned by this manager and disposed with it, even when it was passed in.
            m_directoryView = directoryView ?? new ReadOnlyDirectoryView(serverGid);
            m_directoryView.ValueChanged += OnValueChanged_;
            m_directoryView.Open(new List<string> { k_channelsPath + "/*" }, OnViewOpened_);
        }

            #endregion

            #region Helpers

        /// <summary>
        ///     Returns whether there exists an enabled <see cref="LprChannel"/> associated with 
        ///     <paramref name="device"/> via its <see cref="DeviceGid"/>
        /// </summary>
        /// <param name="device">
        ///     The <see cref="DeviceGid"/> of the current camera in focus in the 
        ///     <see cref="ViewWindow"/>.
        /// </param>
        public bool HasEnabledLprChannel(DeviceGid device) => 
            m_enabledLprChannels?.Any(channel => (Gid)channel.Value.Device == (Gid)device) ?? true;

                #endregion

                #region Event Handling

        /// <summary>
        ///     This method is called when a value in the given view is changed. 
        ///     It then tracks the changed <see cref="LprChannel"/> if it is enabled, 
        ///     and stops tracking it otherwise.
        /// </summary>
        /// <param name="path">
        ///     The  path of the value changed.
        /// </param>
        /// <param name="value">
        ///     The <see cref="Iota"/> representation of the changed value.
        /// </param>
        private void OnValueChanged_(string path, Iota value, bool bIsLastChange)
        {
            // Only extended iotas carry serialized channel data; any other value is ignored.
            if (!(value is IotaExtended iotaData))
            {
                return;
            }
            var lprChannel = Serializer.Deserialize<LprChannel>(iotaData.Value, new SerializationContext(m_server));
            if (lprChannel == null)
            {
                return;
            }

            if (lprChannel.Enabled)
            {
                // Keyed by channel Gid, so a repeated update replaces the entry, and disabling a
                // channel that was never tracked is a no-op.
                m_enabledLprChannels[lprChannel.Gid] = lprChannel;
            }
            else
            {
                m_enabledLprChannels.Remove(lprChannel.Gid);
            }
        }

                #endregion

        #endregion

            #region Life Cycles

        /// <summary>
        ///     Disposes the underlying <see cref="IReadOnlyDirectoryView"/>.
        /// </summary>
        public void Dispose()
        {
            m_directoryView?.Dispose();
        }

        #endregion

        #region Event Handling

        /// <summary>
        ///     Called when the <see cref="IReadOnlyDirectoryView"/> is opened.
        /// </summary>
        /// <param name="source">The source of this event.</param>
        /// <param name="error">The potential error.</param>
        private void OnViewOpened_(object source, Error error)
        {
            // The dialog appears only on failure, and only when a dialog service was supplied.
            if (!error.IsFailure())
            {
                return;
            }

            m_dialogService?.ShowModalMessageBox(Localization.GetString("SetupPageLoadingFailedText"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.Ok, DialogManager.Icon.Warning);
        }

        #endregion

        #region Members

        // Keeps track of all the enabled LprChannels.
        private readonly Dictionary<Gid, LprChannel> m_enabledLprChannels = new Dictionary<Gid, LprChannel>();
        private readonly ServerGid m_server;
        private readonly IReadOnlyDirectoryView m_directoryView;
        private readonly IDialogService m_dialogService;

        /// <summary>
        ///     The path to the channel directory.
        /// </summary>
        private const string k_channelsPath = "/Setup/Lpr/Local/Channels";

        #endregion
    }
}
