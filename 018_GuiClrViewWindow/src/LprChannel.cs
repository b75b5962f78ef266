using GuiClr.App;
using GuiClr.Iotas;
using ProtoBuf;
using DataFormat = ProtoBuf.DataFormat;
using System.ComponentModel;
using System.Windows;
using EagleClr;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow
{
    /// <summary>
    ///     Represents the Eagle API for license plate recognition standard channels.
    /// </summary>
    [ProtoContract]
    public class LprChannel : ProxyBase
    {
        #region Public Interface (Properties)

        /// <summary>
        ///     Returns the <see cref="Gid"/> of the current <see cref="LprChannel"/>.
        /// </summary>
        [ProtoMember(1)]
        public Gid Gid
        {
            // SetValue_ is expected to raise change notification for the named property; the
            // protobuf member numbers on these properties are the wire contract and must not be
            // renumbered.
            get => m_gid;
            set => SetValue_(ref m_gid, value, () => Gid);
        }

        /// <summary>
        ///     Returns the name of the current <see cref="LprChannel"/>.
        /// </summary>
        [ProtoMember(2)]
        public string Name
        {
            get => m_name;
            set => SetValue_(ref m_name, value, () => Name);
        }

        [ProtoMember(3)]
        public bool Enabled
        {
            get => m_enabled;
            set => SetValue_(ref m_enabled, value, () => Enabled);
        }

        /// <summary>
        ///     Returns the <see cref="Device"/> of the current <see cref="LprChannel"/>.
        /// </summary>
        [ProtoMember(4)]
        public DeviceGid Device
        {
            get => m_device;
            set => SetValue_(ref m_device, value, () => Device);
        }

        /// <summary>
        ///     Returns the <see cref="Rect"/> of the current <see cref="LprChannel"/>.
        /// </summary>
        [ProtoMember(5)]
        public Rect Rect
        {
            get => m_rect;
            set => SetValue_(ref m_rect, value, () => Rect);
        }

        /// <summary>
        ///     The region code of the current <see cref="LprChannel"/>.
        /// </summary>
        [ProtoMember(7)]
        public string Context
        {
            get => m_context;
            set
            {
                // TranslatedContext is derived from m_context, so its change is raised together
                // with Context.
                SetValue_(ref m_context, value, () => Context);
                RaisePropertyChanged_(() => TranslatedContext);
            }
        }

        [ProtoMember(8)]
        [DefaultValue(0.8f)]
        public float MinimumConfidence
        {
            get => m_minimumConfidence;
            set => SetValue_(ref m_minimumConfidence, value, () => MinimumConfidence);
        }

        [ProtoMember(9)]
        public int Height
        {
            get => m_height;
            set => SetValue_(ref m_height, value, () => Height);
        }

        /// <summary>
        /// FixedSize writes the long as 8 bytes instead of a varint; the reader must use the same
        /// encoding.
        /// </summary>
        [ProtoMember(10, DataFormat = DataFormat.FixedSize)]
        public long PreRecordTime
        {
            get => m_preRecordTime;
            set => SetValue_(ref m_preRecordTime, value, () => PreRecordTime);
        }

        [ProtoMember(11, DataFormat = DataFormat.FixedSize)]
        public long PostRecordTime
        {
            get => m_postRecordTime;
            set => SetValue_(ref m_postRecordTime, value, () => PostRecordTime);
        }


        [ProtoMember(12)]
        public int Number
        {
            get => m_number;
            set => SetValue_(ref m_number, value, () => Number);
        }

        /// <summary>
        /// This property represents the maximum frame rate, as an integer, that the server should 
        /// send frames to <see cref="LprChannel"/> for analysis. 
        /// </summary>
        [ProtoMember(13)]
        public int MaxImageAnalysisRate
        {
            get => m_maxImageAnalysisRate;
            set => SetValue_(ref m_maxImageAnalysisRate, value, () => MaxImageAnalysisRate);
        }

        /// <summary>
        /// Path and Constraints have no ProtoMember and are never serialized.
        /// </summary>
        public string Path
        {
            get => m_path;
            set => SetValue_(ref m_path, value, () => Path);
        }

        public RoiConstraints Constraints
        {
            get => m_constraints;

            set => SetValue_(ref m_constraints, value);
        }

        public string TranslatedContext
        {
            // Reads go through ContextTranslator, and setting a translated name stores its region
            // code back in Context.
            get => ContextTranslator.ToLocalizedString(m_context, true);
            set => Context = ContextTranslator.ToRegionCode(value);
        }

        public LprContextTranslator ContextTranslator { get; set; } = new LprContextTranslator();

        #endregion

        #region Members

        /// <summary>
        /// Every instance starts with default constraints over a 1034 by 1034 region.
        /// </summary>
        private RoiConstraints m_constraints = new RoiConstraints(new Rect(0, 0, 1034, 1034));
        private Gid m_gid;
        private string m_name;
        private bool m_enabled;
        private DeviceGid m_device;
        private Rect m_rect;
        private string m_context;
        private float m_minimumConfidence = 0.8f;
        private int m_height;
        private long m_preRecordTime;
        private long m_postRecordTime;
        private int m_maxImageAnalysisRate;
        private int m_number;
        private string m_path;
        #endregion
    }
}
