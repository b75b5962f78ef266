/*
 * Records how an image panel in a saved view was set up: the device, the stream mode, the region
 * of interest, the calibration bytes, the gamma, black, white and microphone levels, and whether
 * auto contrast was on. The constructor fixes every value, and afterwards they are only read,
 * apart from the inherited id and position.
 */
namespace GuiClr.SavedViews
{
    using System;
    using System.Drawing;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using App;
    using EagleClr;
    using NativeLayouts;
    
    public class ImagePanel : ChildPanel
    {
        // Fields
        private DeviceGid m_device;
        private StreamMode m_streamMode;
        private PanelRoi m_roi;
        private byte[] m_roiCalibration;
        /// <summary>
        /// These levels, like the mic level, are stored with no range check.
        /// </summary>
        private float m_gammaLevel;
        private float m_blackLevel;
        private float m_whiteLevel;
        private float m_micLevel;
        private bool m_bAutoContrast;
        
        // Methods
        public ImagePanel(DeviceGid device, StreamMode streamMode, PanelRoi roi, byte[] m_roiCalibration, float gammaLevel, float blackLevel, float whiteLevel, [MarshalAs(UnmanagedType.U1)] bool bAutoContrast, float micLevel, Uuid id, uint position) : base(id, position)
        {
            this.m_device = device;
            this.m_streamMode = streamMode;
            this.m_roi = roi;
            this.m_gammaLevel = gammaLevel;
            this.m_blackLevel = blackLevel;
            this.m_whiteLevel = whiteLevel;
            this.m_micLevel = micLevel;
            this.m_bAutoContrast = bAutoContrast;
            // The parameter has the same name as the field, m_roiCalibration, so the field is
            // reached through this. and the bare name means the argument.
            if (m_roiCalibration != null)
            {
                // Cloning keeps the panel's bytes apart from the caller's array. A null argument
                // leaves the field null, not an empty array.
                this.m_roiCalibration = (byte[]) m_roiCalibration.Clone();
            }
        }
        
        public override unsafe ChildPanelType Type
        {
            get
            {
                return ChildPanelType.Image;
            }
        }
        
        public DeviceGid Device
        {
            get
            {
                return this.m_device;
            }
        }
        
        public StreamMode StreamMode
        {
            get
            {
                return this.m_streamMode;
            }
        }
        
        public PanelRoi Roi
        {
            get
            {
                return this.m_roi;
            }
        }
        
        public byte[] RoiCalibration
        {
            get
            {
                // Returns the stored array itself, not a copy, so writing into it changes the
                // panel's calibration bytes.
                return this.m_roiCalibration;
            }
        }
        
        public float GammaLevel
        {
            get
            {
                return this.m_gammaLevel;
            }
        }
        
        public float BlackLevel
        {
            get
            {
                return this.m_blackLevel;
            }
        }
        
        public float WhiteLevel
        {
            get
            {
                return this.m_whiteLevel;
            }
        }
        
        public float MicLevel
        {
            get
            {
                return this.m_micLevel;
            }
        }
        
        public bool AutoContrast
        {
            // MarshalAs U1 makes the bool cross interop as one byte, as it does on the
            // constructor's bAutoContrast.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bAutoContrast;
            }
        }
    }
}
