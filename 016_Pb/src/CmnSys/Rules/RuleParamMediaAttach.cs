/*
 * Sets which media a rule attaches: image and video-clip flags, a video quality and an
 * analytics-rendering mode, as optional protobuf-net fields 1 to 4. Each is backed by a nullable,
 * so an unset field differs from its default. The getters hide that by returning false or the
 * UNKNOWN enum member, while each Specified property and its ShouldSerialize and Reset methods act
 * on the null state itself. Setters raise PropertyChanged on every assignment, even of an equal
 * value.
 */
using ProtoBuf;
using System;
using Pb.CmnSys.Rules;
using System.ComponentModel;
using System.Xml.Serialization;
using Pb.Media;

namespace Pb.CmnSys.Rules
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleParamMediaAttach")]
    public class RuleParamMediaAttach : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public RuleParamMediaAttach() {}
        
        /// <summary>
        /// Null until set or read. Then has_image reads false, but has_imageSpecified is false and
        /// field 1 is not written.
        /// </summary>
        private bool? _has_image = default(bool?);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"has_image", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool has_image
        {
            get { return _has_image ?? false; }
            set { _has_image = value; OnPropertyChanged("has_image"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool has_imageSpecified
        {
            get { return _has_image != null; }
            // Example: with _has_image null, setting true stores false and marks it present. With
            // _has_image true, setting false resets it to null. Calls that match the current state
            // do nothing.
            set { if (value == (_has_image == null)) _has_image = value ? has_image : (bool?)null; }
        }
        /// <summary>
        /// Looked up by naming convention through reflection. It returns false while field 1 is
        /// unset, so nothing is written for it.
        /// </summary>
        private bool ShouldSerializehas_image() { return has_imageSpecified; }
        private void Resethas_image() { has_imageSpecified = false; }

        /// <summary>
        /// Uses the same nullable scheme as has_image, for field 2.
        /// </summary>
        private bool? _has_video_clip = default(bool?);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"has_video_clip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool has_video_clip
        {
            get { return _has_video_clip ?? false; }
            set { _has_video_clip = value; OnPropertyChanged("has_video_clip"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool has_video_clipSpecified
        {
            get { return _has_video_clip != null; }
            set { if (value == (_has_video_clip == null)) _has_video_clip = value ? has_video_clip : (bool?)null; }
        }
        private bool ShouldSerializehas_video_clip() { return has_video_clipSpecified; }
        private void Resethas_video_clip() { has_video_clipSpecified = false; }

        /// <summary>
        /// When unset, this reads as VIDEO_QUALITY_UNKNOWN yet is not written. An explicit
        /// assignment of VIDEO_QUALITY_UNKNOWN is written, because presence follows the nullable
        /// rather than the value.
        /// </summary>
        private global::Pb.Media.VideoQuality? _video_quality = default(global::Pb.Media.VideoQuality?);
        /// <summary>
        /// TwosComplement writes the enum's integer value as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"video_quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::Pb.Media.VideoQuality video_quality
        {
            get { return _video_quality ?? global::Pb.Media.VideoQuality.VIDEO_QUALITY_UNKNOWN; }
            set { _video_quality = value; OnPropertyChanged("video_quality"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool video_qualitySpecified
        {
            get { return _video_quality != null; }
            // Setting true while unset pins the getter's fallback, VIDEO_QUALITY_UNKNOWN, as an
            // explicit value.
            set { if (value == (_video_quality == null)) _video_quality = value ? video_quality : (global::Pb.Media.VideoQuality?)null; }
        }
        private bool ShouldSerializevideo_quality() { return video_qualitySpecified; }
        private void Resetvideo_quality() { video_qualitySpecified = false; }

        private global::Pb.Media.RenderAnalyticsActivityType? _render_analytics_activity = default(global::Pb.Media.RenderAnalyticsActivityType?);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"render_analytics_activity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::Pb.Media.RenderAnalyticsActivityType render_analytics_activity
        {
            // Falls back to RENDER_ANALYTICS_ACTIVITY_TYPE_UNKNOWN while unset, and
            // render_analytics_activitySpecified tells that apart from a value that was actually
            // sent.
            get { return _render_analytics_activity ?? global::Pb.Media.RenderAnalyticsActivityType.RENDER_ANALYTICS_ACTIVITY_TYPE_UNKNOWN; }
            set { _render_analytics_activity = value; OnPropertyChanged("render_analytics_activity"); }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool render_analytics_activitySpecified
        {
            get { return _render_analytics_activity != null; }
            set { if (value == (_render_analytics_activity == null)) _render_analytics_activity = value ? render_analytics_activity : (global::Pb.Media.RenderAnalyticsActivityType?)null; }
        }
        private bool ShouldSerializerender_analytics_activity() { return render_analytics_activitySpecified; }
        /// <summary>
        /// Returns field 4 to unset through the Specified setter, which raises no PropertyChanged.
        /// </summary>
        private void Resetrender_analytics_activity() { render_analytics_activitySpecified = false; }

        /// <summary>
        /// Lazily created store for fields this contract does not define, so they are kept across a
        /// read and a rewrite.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event PropertyChangedEventHandler PropertyChanged;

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
