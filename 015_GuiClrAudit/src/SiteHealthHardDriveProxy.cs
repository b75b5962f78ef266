/*
 * Carries the identifying and status text for one hard drive so a view can bind to it. The drive
 * number given at construction becomes both the base class's unit index and the read-only
 * DiskNumber, so the two always hold the same text. Every other property is a plain string that,
 * when set, is stored and then reported through RaisePropertyChanged_ under its own name.
 */
using System;

namespace GuiClr.Audit
{
    public class SiteHealthHardDriveProxy : SiteHealthHardwareProxy
    {
        private String m_diskName;
        private String m_diskProductId;
        private String m_diskSerialNo;
        private String m_diskState;
        private String m_diskRollUpStatus;
        private String m_diskSmartAlertIndication;

        /// <summary>
        /// Calling ToString on the string argument yields the same text, but a null diskNum throws
        /// NullReferenceException here before the base constructor runs.
        /// </summary>
        public SiteHealthHardDriveProxy(String diskNum)
        : base( diskNum.ToString() )
        {
            this.DiskNumber = diskNum;
        }


        /// <summary>
        /// Get-only, so it can be assigned only in the constructor and never changes afterwards.
        /// </summary>
        public String DiskNumber
        {
            get;
        }

        public String DiskName
        {
            get { return m_diskName; }
            set
            {
                m_diskName = value;
                RaisePropertyChanged_( "DiskName" );
            }
        }
        public String DiskProductId
        {
            get { return m_diskProductId; }
            set
            {
                m_diskProductId = value;
                RaisePropertyChanged_("DiskProductId");
            }
        }
        public String DiskSerialNo
        {
            get { return m_diskSerialNo; }
            set
            {
                m_diskSerialNo = value;
                RaisePropertyChanged_("DiskSerialNo");
            }
        }
        public String DiskState
        {
            get { return m_diskState; }
            set
            {
                m_diskState = value;
                RaisePropertyChanged_("DiskState");
            }
        }
        public String DiskRollUpStatus
        {
            get { return m_diskRollUpStatus; }
            set
            {
                m_diskRollUpStatus = value;
                RaisePropertyChanged_("DiskRollUpStatus");
            }
        }
        public String DiskSmartAlertIndication
        {
            get { return m_diskSmartAlertIndication; }
            set
            {
                m_diskSmartAlertIndication = value;
                RaisePropertyChanged_("DiskSmartAlertIndication");
            }
        }
    }
}
