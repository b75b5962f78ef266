using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using NodaTime;
using System.Text.Json.Serialization;

namespace Tranquility.Net {
    /// <summary>
    /// Defines endpoint and subscription info for notifications. Name "protocol"
    /// is used instead of something like "type" because SignalR has a long enough
    /// history to be considered a protocol rather than a type/vendor specific
    /// interface.
    /// </summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqNotificationChannel : TqResource, IEquatable<TqNotificationChannel> {
        #region Constructors

        /// <summary>
        /// Initializes a new default instance of the <see cref="TqNotificationChannel"/> class.
        /// </summary>
        public TqNotificationChannel()
        {
            _Type = RESOURCE_TYPE;
            Protocol = TqNotificationProtocol.Signalr;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TqNotificationChannel"/> class
        /// with the given resource type.
        /// </summary>
        /// <param name="_type">The resource type</param>
        [Newtonsoft.Json.JsonConstructor]
        [System.Text.Json.Serialization.JsonConstructor]
        public TqNotificationChannel(string _type)
        {
            _Type = _type;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="TqNotificationChannel"/> class from
        /// a new notification channel.
        /// </summary>
        /// <remarks>
        /// The new notification channel is used to initialize the nonspecified fields.
        /// </remarks>
        /// <param name="tqNewNotificationChannel">The notification channel to initialize all unspecified fields</param>
        public static TqNotificationChannel FromNewNotificationChannel(TqNewNotificationChannel tqNewNotificationChannel) 
        {
            return new TqNotificationChannel() {
                Id = Guid.NewGuid().ToString(),
                Protocol = tqNewNotificationChannel.Protocol.GetValueOrDefault(),
                RateLimit = tqNewNotificationChannel.RateLimit,
                RateWindow = tqNewNotificationChannel.RateWindow
            };
        }
        #endregion

        /// <summary>
        /// A static instance that refers to the resource type
        /// "NotificationChannel"
        /// </summary>
        public const string RESOURCE_TYPE = "NotificationChannel";

        #region Fields

        /// <summary>
        /// Where notifications for this channel are sent/received.
        /// </summary>
        [JsonProperty(PropertyName = "endpoint")]
        [JsonPropertyName("endpoint")]
        public string Endpoint { get; set; }

        /// <summary>
        /// Channel identifier.
        /// </summary>
        [JsonProperty(PropertyName = "id", Required = Required.Always, NullValueHandling = NullValueHandling.Include)]
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Notification protocol or implementation. Ex: SignalR.
        /// </summary>
        [DefaultValue(TqNotificationProtocol.Signalr)]
        [JsonProperty(PropertyName = "protocol")]
        [JsonPropertyName("protocol")]
        public TqNotificationProtocol Protocol { get; set; }

        /// <summary>
        /// Maximum number of publications that are allowed within 'rate_window'.
        /// </summary>
        [JsonProperty(PropertyName = "rate_limit")]
        [JsonPropertyName("rate_limit")]
        public long? RateLimit { get; set; }

        /// <summary>
        /// Shortest amount of time (SECONDS) between eligible publications.
        /// Publications that are sent when the window is already filled will be
        /// delayed, not dropped.
        /// </summary>
        [JsonProperty(PropertyName = "rate_window")]
        [JsonPropertyName("rate_window")]
        public long? RateWindow { get; set; }

        /// <summary>
        /// List of subscriptions to notifications sent to this channel.
        /// </summary>
        [JsonProperty(PropertyName = "subscriptions")]
        [JsonPropertyName("subscriptions")]
        public List<TqNotificationSubscription> Subscriptions { get; set; }

        #endregion

        /// <summary>
        /// Default values for defaultable fields.
        /// </summary>
        public static class Defaults 
        {
            /// <summary>
            /// Notification protocol or implementation. Ex: SignalR.
            /// </summary>
            public const TqNotificationProtocol Protocol = TqNotificationProtocol.Signalr;
        }

        /// <summary>
        /// Additional field filters.
        /// </summary>
        public static class FieldFilters 
        {
            /// <summary>
            /// Filter field for where notifications for this channel are
            /// sent/received.
            /// </summary>
            public const string Endpoint = "endpoint";
            /// <summary>
            /// Filter field for maximum number of publications that are allowed
            /// within 'rate_window'.
            /// </summary>
            public const string RateLimit = "rate_limit";
            /// <summary>
            /// Filter field for shortest amount of time (SECONDS) between
            /// eligible publications.
            /// Publications that are sent when the window is already filled will
            /// be delayed, not dropped.
            /// </summary>
            public const string RateWindow = "rate_window";
            /// <summary>
            /// Filter field for list of subscriptions to notifications sent to this
            /// channel.
            /// </summary>
            public const string Subscriptions = "subscriptions";
        }

        /// <summary>
        /// This resource's relationships.
        /// </summary>
        public static class Rels 
        {
            /// <summary>
            /// Delete this Notification Channel.
            /// </summary>
            public const string Delete = "rel/delete";
            /// <summary>
            /// Update this Notification Channel.
            /// </summary>
            public const string Edit = "rel/edit";
            /// <summary>
            /// Fetch this Notification Channel.
            /// </summary>
            public const string Self = "rel/self";
        }

        #region Field requirements

        private string[] RequiredFields = new string[] {"_type", "id", "protocol"};

        /// <summary>
        /// Returns true if the specified field is required.
        /// </summary>
        /// <returns><c>true</c>, if the specified field is required, <c>false</c>
        /// otherwise.</returns>
        /// <param name="propertyName">The Pascal-cased property name of the field to check.</param>
        public override bool IsFieldRequired(string propertyName)
        {
            return RequiredFields.Contains(propertyName);
        }
        #endregion

        #region unique ID

        /// <summary>
        /// Gets the unique identifier for this resource.
        /// </summary>
        /// <returns>A string that uniquely identifies this resource, or null if not
        /// yet assigned.</returns>
        public override string GetUniqueId()
        {
            return Id;
        }
        #endregion

        #region Embedded resources

        public class EmbeddableResources
        {
        }
        
        [JsonProperty(PropertyName = "_embedded")]
        [JsonPropertyName("_embedded")]
        public EmbeddableResources Embedded { get; set; }
        #endregion

        #region Patch 
        public class Patch: PatchBase {
            /// <summary>
            /// Maximum number of publications that are allowed within 'rate_window'.
            /// </summary>
            [JsonProperty(PropertyName = "rate_limit")]
            [JsonPropertyName("rate_limit")]
            public long? RateLimit {
                get => _rate_limit;
                set => Set(ref _rate_limit, value);
            }
            private long? _rate_limit;

            /// <summary>
            /// Shortest amount of time (SECONDS) between eligible publications.
            /// Publications that are sent when the window is already filled will
            /// be delayed, not dropped.
            /// </summary>
            [JsonProperty(PropertyName = "rate_window")]
            [JsonPropertyName("rate_window")]
            public long? RateWindow {
                get => _rate_window;
                set => Set(ref _rate_window, value);
            }
            private long? _rate_window;
        }

        /// <summary>
        /// Creates a a patch object corresponding to changes between this object
        /// and the original.
        /// </summary>
        /// <param name="original">The original TqNotificationChannel object</param>
        /// <returns>A patch object containing the changed fields</returns>
        public Patch CreatePatch(TqNotificationChannel original)
        {
            Patch patch = new Patch();

            if (RateLimit != original.RateLimit)
                patch.RateLimit = RateLimit;

            if (RateWindow != original.RateWindow)
                patch.RateWindow = RateWindow;

            return patch;
        }

        /// <summary>
        /// Applies the specified patch to this instance.
        /// </summary>
        /// <param name="patch">The pathc to apply</param>
        /// <returns>This object with the patch applied</returns>
        public TqNotificationChannel ApplyPatch(Patch patch)
        {
            if (patch.IsFieldSet("RateLimit") && RateLimit != patch.RateLimit)
                RateLimit = patch.RateLimit;

            if (patch.IsFieldSet("RateWindow") && RateWindow != patch.RateWindow)
                RateWindow = patch.RateWindow;

            return this;
        }
        #endregion

        #region Comparison operators 

        /// <summary>
        /// Indicates whether the current object is equal to another object of
        /// the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to
        /// the <paramref name="other">other</paramref>
        /// parameter; otherwise, false.</returns>
        public bool Equals(TqNotificationChannel other) 
        {
            return other != null &&
                base.Equals(other) &&
                Endpoint == other.Endpoint &&
                Id == other.Id &&
                Protocol == other.Protocol &&
                RateLimit == other.RateLimit &&
                RateWindow == other.RateWindow &&
                Subscriptions.NullHandlingSequenceEqual(other.Subscriptions);
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to the current
        /// <see cref="object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to compare with the current <see cref="object"/>.</param>
        /// <returns><c>true</c> if the specified <see cref="object"/> is equal to the current
        /// <see cref="object"/>; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj) => Equals(obj as TqNotificationChannel);

        /// <summary>
        /// Serves as a hash function for a <see cref="TqNotificationChannel"/> object.
        /// </summary>
        /// <returns>A hash code for this instance that is suitable for use in
        ///  hashing algorithms and data structures such as a hash table.</returns>
        public override int GetHashCode() => Id.GetHashCodeOrdinal();

        #endregion

        #region ICloneable

        #pragma warning disable CS1591
        public override object Clone()
        {
            return TranquilitySerializer.DeserializeResource<TqNotificationChannel>(
                TranquilitySerializer.Serialize(this), Context);
        }
        #pragma warning restore CS1591
        #endregion

        #region Validation method

        internal override void Validate()
        {
            if (_Type != RESOURCE_TYPE)
            {
                throw new SerializationException("Invalid resource type -- expected NotificationChannel got " + _Type);
            }
        }
        #endregion

    }
}
