/*
 * Setup page descriptors wrap the static members of individual setup page types behind the
 * ISetupPageInformation interface, so a caller can ask whether a page is available and read its
 * name, description and image before creating it. The create call on a descriptor builds a new
 * page and sets its caption from the same name string. Further down are several small interop
 * helpers. One is a comparable list item ordered by its display text, and another is a tree node
 * that owns a native group handle. There is also a callback that forwards two native pointers to a
 * delegate, and a struct that stores a GCHandle as a 64-bit integer. ControlInvokeBase queues work
 * onto a control's UI thread and holds a reference count on a ViewControlBase2 until that work has
 * run or been dropped.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace GuiClr.Client.SetupWindows {
    /// <summary>
    /// Adapter over NetworkSetupPage's static members: availability, name, description and image
    /// are forwarded unchanged, so a list of descriptors can be queried uniformly without
    /// constructing any page.
    /// </summary>
    internal class NetworkSetupPageInfo : ISetupPageInformation
    {
        /// <summary>
        /// The bool crosses to native callers as a single byte (U1); info is passed by reference,
        /// so anything the static check writes into it is visible to the caller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return NetworkSetupPage.IsAvailable(ref info);
        }
        /// <summary>
        /// The same string also becomes the created page's Text in Create, so the list label and
        /// the page caption come from one source.
        /// </summary>
        public virtual string GetString()
        {
            return NetworkSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return NetworkSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return NetworkSetupPage.GetImage();
        }
        /// <summary>
        /// No caching: each call constructs an independent page, so two calls give two separate
        /// instances.
        /// </summary>
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new NetworkSetupPage();
            // Assigned after construction, so it overrides any caption the page's constructor may
            // have set.
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Same forwarding adapter, here over ImageAcquisitionSetupPage; Create returns a new instance
    /// captioned with that page's name string.
    /// </summary>
    internal class ImageAcquisitionPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return ImageAcquisitionSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return ImageAcquisitionSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return ImageAcquisitionSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return ImageAcquisitionSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new ImageAcquisitionSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for ImageQualitySetupPage, following the same forward-then-caption pattern as the
    /// network descriptor above.
    /// </summary>
    internal class ImageQualityPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return ImageQualitySetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return ImageQualitySetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return ImageQualitySetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return ImageQualitySetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new ImageQualitySetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for ROISetupPage; all four queries go straight to its static members, and Create
    /// builds a fresh page.
    /// </summary>
    internal class RoiPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return ROISetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return ROISetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return ROISetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return ROISetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new ROISetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for MotionDetectionSetupPage; availability is decided entirely by that type's
    /// static IsAvailable.
    /// </summary>
    internal class MotionDetectionPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return MotionDetectionSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return MotionDetectionSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return MotionDetectionSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return MotionDetectionSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new MotionDetectionSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for PrivacyZonesSetupPage, forwarding availability, text, description and image.
    /// </summary>
    internal class PrivacyZonesPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return PrivacyZonesSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return PrivacyZonesSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return PrivacyZonesSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return PrivacyZonesSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new PrivacyZonesSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for DeviceRecordingSetupPage; Create gives a new captioned page per call.
    /// </summary>
    internal class DeviceRecordingPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return DeviceRecordingSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return DeviceRecordingSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return DeviceRecordingSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return DeviceRecordingSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new DeviceRecordingSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for GeneralServerSetupPage using the shared forwarding pattern.
    /// </summary>
    internal class GeneralServerPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return GeneralServerSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return GeneralServerSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return GeneralServerSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return GeneralServerSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new GeneralServerSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for SchedulerForm; Create stores it in a SetupPage variable, so that form type
    /// must derive from SetupPage despite its different naming.
    /// </summary>
    internal class SchedulerPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return SchedulerForm.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return SchedulerForm.GetString();
        }
        public virtual string GetDescription()
        {
            return SchedulerForm.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return SchedulerForm.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new SchedulerForm();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for BandwidthSetupPage; the info struct is passed through by reference unchanged.
    /// </summary>
    internal class BandwidthPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return BandwidthSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return BandwidthSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return BandwidthSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return BandwidthSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new BandwidthSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for UserAdminSetupPage, forwarding all four static queries.
    /// </summary>
    internal class UserAdminPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return UserAdminSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return UserAdminSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return UserAdminSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return UserAdminSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new UserAdminSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for AlarmMgmtSetupPage, which sits in the GuiClr.Client.AlarmMgmt namespace, so
    /// every reference to it is fully qualified.
    /// </summary>
    internal class AlarmMgmtPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return GuiClr.Client.AlarmMgmt.AlarmMgmtSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return GuiClr.Client.AlarmMgmt.AlarmMgmtSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return GuiClr.Client.AlarmMgmt.AlarmMgmtSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return GuiClr.Client.AlarmMgmt.AlarmMgmtSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new GuiClr.Client.AlarmMgmt.AlarmMgmtSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for BackupSetupPage using the shared forwarding pattern.
    /// </summary>
    internal class BackupPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return BackupSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return BackupSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return BackupSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return BackupSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new BackupSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for TransactMgmtSetupPage from the GuiClr.Client.TextTransact namespace,
    /// referenced by its full name throughout.
    /// </summary>
    internal class TransactMgmtPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return GuiClr.Client.TextTransact.TransactMgmtSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return GuiClr.Client.TextTransact.TransactMgmtSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return GuiClr.Client.TextTransact.TransactMgmtSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return GuiClr.Client.TextTransact.TransactMgmtSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new GuiClr.Client.TextTransact.TransactMgmtSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for LicensePlateSetupPage; its caption and list label share GetString.
    /// </summary>
    internal class LicensePlatePageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return LicensePlateSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return LicensePlateSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return LicensePlateSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return LicensePlateSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new LicensePlateSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for EmailAlertsSetupPage, forwarding availability, text, description and image.
    /// </summary>
    internal class EmailAlertsPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return EmailAlertsSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return EmailAlertsSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return EmailAlertsSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return EmailAlertsSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new EmailAlertsSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for RuleMgmtSetupPage in GuiClr.Client.RuleMgmt, fully qualified like the alarm
    /// and transaction descriptors.
    /// </summary>
    internal class RuleMgmtPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return GuiClr.Client.RuleMgmt.RuleMgmtSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return GuiClr.Client.RuleMgmt.RuleMgmtSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return GuiClr.Client.RuleMgmt.RuleMgmtSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return GuiClr.Client.RuleMgmt.RuleMgmtSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new GuiClr.Client.RuleMgmt.RuleMgmtSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for LogSetupPage using the shared forwarding pattern.
    /// </summary>
    internal class LogPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return LogSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return LogSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return LogSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return LogSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new LogSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for DigitalIoMgmtSetupPage; each Create call returns a new captioned instance.
    /// </summary>
    internal class DigitalIoMgmtPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return DigitalIoMgmtSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return DigitalIoMgmtSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return DigitalIoMgmtSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return DigitalIoMgmtSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new DigitalIoMgmtSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for GeneralClientSetupPage, forwarding all four static queries.
    /// </summary>
    internal class GeneralClientPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return GeneralClientSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return GeneralClientSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return GeneralClientSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return GeneralClientSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new GeneralClientSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for InputSetupPage using the shared forwarding pattern.
    /// </summary>
    internal class InputPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return InputSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return InputSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return InputSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return InputSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new InputSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for ExportClientSettingsPage, whose name ends in Page rather than SetupPage; it
    /// is still assigned to SetupPage in Create.
    /// </summary>
    internal class ExportClientSettingsPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return ExportClientSettingsPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return ExportClientSettingsPage.GetString();
        }
        public virtual string GetDescription()
        {
            return ExportClientSettingsPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return ExportClientSettingsPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new ExportClientSettingsPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for ImportClientSettingsPage, the counterpart of the export descriptor, with the
    /// same contract.
    /// </summary>
    internal class ImportClientSettingsPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return ImportClientSettingsPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return ImportClientSettingsPage.GetString();
        }
        public virtual string GetDescription()
        {
            return ImportClientSettingsPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return ImportClientSettingsPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new ImportClientSettingsPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for DeviceMicrophoneSetupPage using the shared forwarding pattern.
    /// </summary>
    internal class DeviceMicrophonePageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return DeviceMicrophoneSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return DeviceMicrophoneSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return DeviceMicrophoneSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return DeviceMicrophoneSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new DeviceMicrophoneSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for DeviceSpeakerSetupPage; availability comes from that type's static check.
    /// </summary>
    internal class DeviceSpeakerPageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return DeviceSpeakerSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return DeviceSpeakerSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return DeviceSpeakerSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return DeviceSpeakerSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new DeviceSpeakerSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }

    /// <summary>
    /// Descriptor for ClientMicrophoneSetupPage, forwarding availability, text, description and
    /// image.
    /// </summary>
    internal class ClientMicrophonePageInfo : ISetupPageInformation
    {
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsAvailable(ref SetupAvailabilityInfo_t info)
        {
            return ClientMicrophoneSetupPage.IsAvailable(ref info);
        }
        public virtual string GetString()
        {
            return ClientMicrophoneSetupPage.GetString();
        }
        public virtual string GetDescription()
        {
            return ClientMicrophoneSetupPage.GetDescription();
        }
        public virtual System.Drawing.Image GetImage()
        {
            return ClientMicrophoneSetupPage.GetImage();
        }
        public virtual SetupPage Create()
        {
            SetupPage pNewPage = new ClientMicrophoneSetupPage();
            pNewPage.Text = GetString();
            return pNewPage;
        }
    }
}
namespace GuiClr.ControlTemplates {
    internal partial class MappedValueItem3 : IComparable<MappedValueItem3>, IDisposable
    {
        /// <summary>
        /// Display text: ToString returns it, and CompareTo uses it as the sort key, so it controls
        /// both what is shown and the ordering.
        /// </summary>
        private string m_pString;
        /// <summary>
        /// Raw unmanaged pointer; the garbage collector does not track the memory it points to, so
        /// its lifetime is governed outside this item.
        /// </summary>
        private unsafe boost.ListItemKey* m_pValue;
        /// <summary>
        /// Visibility flag; this code only stores and returns it.
        /// </summary>
        private bool m_bVisible;
        public override string ToString()
        {
            return m_pString;
        }
        /// <summary>
        /// Replacing the text also changes the item's sort position, and a collection already
        /// sorted by CompareTo does not reorder itself.
        /// </summary>
        public void SetString(string pNewString)
        {
            m_pString = pNewString;
        }

        /// <summary>
        /// Marshalled as a single byte in both directions, matching the U1 convention used for the
        /// bool returns above.
        /// </summary>
        public bool Visible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_bVisible; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_bVisible = value; }
        }
        /// <summary>
        /// Culture-sensitive string.Compare of both texts; a null text sorts before any non-null
        /// text and two nulls are equal. For example, "Alpha" against "beta" gives a negative
        /// result, so "Alpha" sorts first. A null pOther throws at pOther.ToString().
        /// </summary>
        public virtual int CompareTo(MappedValueItem3 pOther)
        {
            return string.Compare(ToString(), pOther.ToString());
        }
        /// <summary>
        /// Explicit cleanup path: Dispose(true) runs first, and finalization is then suppressed so
        /// the runtime does not finalize an object that has already been cleaned up.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
namespace GuiClr.Client.SetupWindows {
    internal class GroupListNode : TreeNode, IDisposable
    {
        /// <summary>
        /// Readonly, so the node owns this one handle for its whole life; it is released only on
        /// the explicit dispose path below.
        /// </summary>
        private readonly global::NativeHandles.GroupTreeNodeNativeHandle m_pGroup;
        public void Reset()
        {
        }
        /// <summary>
        /// deletingDestructor is true when called from Dispose(); on the false path nothing is
        /// released here.
        /// </summary>
        protected virtual void Dispose(
          [MarshalAs(UnmanagedType.U1)]
bool deletingDestructor)
        {
            if (deletingDestructor)
            {
                m_pGroup.Dispose();
            }
        }
        /// <summary>
        /// Public entry point: disposes the group handle through Dispose(true), then suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
    internal partial class GroupListSorter : IComparer
    {
    }
}
namespace NativeHandles {
    internal sealed partial class ItemGroupCallback : global::NativeHandles.CallbackInvokerBase
    {
        /// <summary>
        /// Delegate that receives both stored native pointers when the callback runs.
        /// </summary>
        private GuiClr.Client.ViewControls.InteropInfoItemGroupCb m_pDelegate;
        /// <summary>
        /// Native arguments, passed as-is to the delegate; only their addresses are held here.
        /// </summary>
        private unsafe boost.InfoGroupInfo* m_pParam1;
        private unsafe boost.InfoGroupItem* m_pParam2;

        /// <summary>
        /// Passes the two stored pointers unchanged, in order, to the delegate.
        /// </summary>
        protected sealed override unsafe void DoInvoke_()
        {
            m_pDelegate.Invoke(m_pParam1, m_pParam2);
        }
        /// <summary>
        /// Both branches run Destruct_ first and then the base cleanup with the same flag. The
        /// finally block makes sure the base cleanup runs even if Destruct_ throws, and the
        /// exception still propagates afterwards.
        /// </summary>
        protected sealed override void Dispose(
          [MarshalAs(UnmanagedType.U1)]
bool deletingDestructor)
        {
            if (deletingDestructor)
            {
                try
                {
                    Destruct_();
                }
                finally { base.Dispose(true); }
            }
            else
            {
                try
                {
                    Destruct_();
                }
                finally { base.Dispose(false); }
            }
        }

    }
}
/// <summary>
/// Eight-byte sequential struct whose single long field holds a GCHandle value, so native code can
/// embed a reference to a managed object. Size = 8 matches that field exactly.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[global::Microsoft.VisualC.DebugInfoInPDB]
[global::Microsoft.VisualC.MiscellaneousBits(65)]
[global::System.Runtime.CompilerServices.NativeCppClass]
internal struct GCHandleRoot
{
    /// <summary>
    /// The handle is stored as a 64-bit integer, so the IntPtr round trip fits on both 32-bit and
    /// 64-bit processes.
    /// </summary>
    private long m_GCHandle;
    [global::System.Runtime.CompilerServices.SpecialName]
    public static unsafe void CopyHandle(GCHandleRoot* _this, GCHandleRoot* refInstance)
    {
        // Rebuilds the source GCHandle from its stored integer so that its Target can be read.
        global::System.Runtime.InteropServices.GCHandle refHandle = (System.Runtime.InteropServices.GCHandle)new IntPtr(refInstance->m_GCHandle);
        // GCHandle.Alloc with the default type creates a normal (strong) handle, so the target
        // stays alive until both this handle and the source's are freed.
        IntPtr _thisHandle = (IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(refHandle.Target);

        _this->m_GCHandle = _thisHandle.ToInt64();
    }
    [global::System.Runtime.CompilerServices.SpecialName]
    public static unsafe void FreeHandle(GCHandleRoot* _this)
    {
        System.Runtime.InteropServices.GCHandle _thisHandle = (System.Runtime.InteropServices.GCHandle)new IntPtr(_this->m_GCHandle);
        _thisHandle.Free();
        // Zeroed after Free, so the struct no longer records the released handle value.
        _this->m_GCHandle = 0;
    }
}
namespace NativeHandles {
    /// <summary>
    /// Marshals a piece of work onto a control's UI thread. A reference count on a ViewControlBase2
    /// is held while the work is pending. The order is: construct (which takes the reference), call
    /// BeginInvoke, then DoInvoke_ runs on the UI thread, and Dispose releases the reference.
    /// </summary>
    internal abstract class ControlInvokeBase : IDisposable
    {
        /// <summary>
        /// Reference-counted object kept alive for the pending call; null means no call will be
        /// made.
        /// </summary>
        protected ViewControlBase2 m_pRefClass;
        /// <summary>
        /// Control whose thread runs the work; its BeginInvoke queues the call there.
        /// </summary>
        private Control m_pSynchronzationObject;
        protected abstract void DoInvoke_();

        /// <summary>
        /// Throws if pRefClass is null, before any reference is taken.
        /// </summary>
        public ControlInvokeBase(
          ViewControlBase2 pRefClass,
          Control pSynchronizationObject)
        {
            m_pRefClass = pRefClass;
            m_pSynchronzationObject = pSynchronizationObject;

            ViewControlBase2 pTestObject = m_pRefClass;

            if (pTestObject == null)
                throw new System.Exception("NULL Ref Class");
            // The returned count decides whether the call proceeds. A result of 1 or less means no
            // one else held a reference before this one, so the field is cleared and BeginInvoke
            // will then drop the call. For example, 3 becomes 4 and the call proceeds, while 0
            // becomes 1 and it is dropped.
            int iNewCount = pTestObject.IncreaseRefCount();
            if (iNewCount <= 1)
            {
                m_pRefClass = null;
            }
        }
        /// <summary>
        /// The call is queued only when there is a control, a held reference, and either a
        /// cross-thread caller or a control whose window handle already exists. Every other case
        /// disposes immediately, so the held reference is not kept waiting for a call that never
        /// comes.
        /// </summary>
        public void BeginInvoke()
        {
            Control pSynchronzationObject = m_pSynchronzationObject;
            if (pSynchronzationObject == null)
            {
                Dispose();
                return;
            }
            if (m_pRefClass == null)
            {
                Dispose();
                return;
            }
            // Control.BeginInvoke needs a window handle, so a same-thread call on a control whose
            // handle has not been created is dropped rather than queued.
            if (!pSynchronzationObject.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated)
            {
                Dispose();
                return;
            }
            // Asynchronous: this returns right away, and Invoke_ later runs on the control's
            // thread.
            m_pSynchronzationObject.BeginInvoke(new MethodInvoker(Invoke_));
        }
        /// <summary>
        /// Runs the work on the UI thread and then disposes, which releases the reference taken in
        /// the constructor.
        /// </summary>
        private void Invoke_()
        {
            DoInvoke_();
            Dispose();
        }
        /// <summary>
        /// Finalization-path release: it decrements but leaves the field set, because the object is
        /// being collected anyway.
        /// </summary>
        private void Finalizer_()
        {
            ViewControlBase2 pNotNull = m_pRefClass;
            if (pNotNull != null)
            {
                pNotNull.DecreaseRefCount();
            }
        }
        /// <summary>
        /// On the explicit path the field is cleared before decrementing, so a second Dispose finds
        /// null and does not decrement again. For example, calling it twice drops the count by one,
        /// not two.
        /// </summary>
        protected virtual void Dispose(
          [MarshalAs(UnmanagedType.U1)]
bool deletingDestructor)
        {
            if (deletingDestructor)
            {
                ViewControlBase2 pNotNull = m_pRefClass;
                m_pRefClass = null;
                if (pNotNull != null)
                {
                    pNotNull.DecreaseRefCount();
                }
            }
            else
            {
                Finalizer_();
            }
        }
        /// <summary>
        /// Releases the reference through Dispose(true), then suppresses finalization so the
        /// finalizer path cannot decrement a second time.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
