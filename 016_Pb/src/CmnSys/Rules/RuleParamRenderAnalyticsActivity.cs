/*
 * Holds one optional analytics-rendering mode for a rule as protobuf-net field 1. The nullable
 * backing field records whether a value was set. The getter hides that by returning the UNKNOWN
 * member, while render_analytics_activitySpecified and its ShouldSerialize/Reset pair expose it.
 */
using ProtoBuf;
using System;
using Pb.CmnSys.Rules;
using System.ComponentModel;
using System.Xml.Serialization;
using Pb.Media;

namespace Pb.CmnSys.Rules
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleParamRenderAnalyticsActivity")]
    public class RuleParamRenderAnalyticsActivity : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public RuleParamRenderAnalyticsActivity() {}
        
        /// <summary>
        /// Null means unset. An explicitly assigned RENDER_ANALYTICS_ACTIVITY_TYPE_UNKNOWN is still
        /// stored and written, unlike the unset state.
        /// </summary>
        private global::Pb.Media.RenderAnalyticsActivityType? _render_analytics_activity = default(global::Pb.Media.RenderAnalyticsActivityType?);
        /// <summary>
        /// Written as the enum's integer value in varint form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"render_analytics_activity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::Pb.Media.RenderAnalyticsActivityType render_analytics_activity
        {
            get { return _render_analytics_activity ?? global::Pb.Media.RenderAnalyticsActivityType.RENDER_ANALYTICS_ACTIVITY_TYPE_UNKNOWN; }
            set { _render_analytics_activity = value; OnPropertyChanged("render_analytics_activity"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool render_analytics_activitySpecified
        {
            get { return _render_analytics_activity != null; }
            // Example: when unset, Specified = true stores RENDER_ANALYTICS_ACTIVITY_TYPE_UNKNOWN
            // explicitly, and when set, Specified = false returns it to null. Neither path raises
            // PropertyChanged.
            set { if (value == (_render_analytics_activity == null)) _render_analytics_activity = value ? render_analytics_activity : (global::Pb.Media.RenderAnalyticsActivityType?)null; }
        }
        private bool ShouldSerializerender_analytics_activity() { return render_analytics_activitySpecified; }
        private void Resetrender_analytics_activity() { render_analytics_activitySpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The local copy keeps a racing unsubscribe from leaving a null delegate to invoke.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
