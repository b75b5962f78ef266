/*
 * Lists analytics activity types as a repeated protobuf-net enum field. The list is allocated once
 * and filled in place by the deserializer or by callers. Its contents are never reported through
 * PropertyChanged, since no member here raises the event. Unknown wire fields are kept in the
 * extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using Pb.CmnSys.Analytics;
using System.ComponentModel;
using Pb.CmnSys.Rules;

namespace Pb.CmnSys.Rules
{       
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuleParamAnalyticsActivityList")]
    public class RuleParamAnalyticsActivityList : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        public RuleParamAnalyticsActivityList() {}
        
        /// <summary>
        /// Each element is written as the enum's integer value in varint form, because of
        /// TwosComplement. It is one entry per element, as IsPacked is not set.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::Pb.CmnSys.Analytics.ActivityType> _analytics_activities = new global::System.Collections.Generic.List<global::Pb.CmnSys.Analytics.ActivityType>();
        [global::ProtoBuf.ProtoMember(1, Name=@"analytics_activities", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<global::Pb.CmnSys.Analytics.ActivityType> analytics_activities
        {
            get { return _analytics_activities; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the handler first keeps a racing unsubscribe from turning the invocation into a
        /// null reference.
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
