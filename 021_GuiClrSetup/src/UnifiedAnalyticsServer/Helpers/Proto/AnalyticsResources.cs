/*
 * Protobuf contract carrying per-resource amounts as a list of key and value pairs, which
 * ToDictionary turns into a map keyed by resource type.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace GuiClr.Setup.UnifiedAnalyticsServer.Helpers.Proto
{
    [ProtoContract]
    public class AnalyticsResources
    {
        [ProtoContract]
        public class Pair
        {
            [ProtoMember(1), DefaultValue(ResourceType.Unknown)]
            public ResourceType Key;
            [ProtoMember(2)]
            public float Val;
        }

        [ProtoMember(1)] public IEnumerable<Pair> Resources { get; set; } = new List<Pair>();

        /// <summary>
        /// Returns null when Resources is null; a repeated key, such as two Compute pairs, makes
        /// Add throw ArgumentException.
        /// </summary>
        public Dictionary<ResourceType, float> ToDictionary()
        {
            if (Resources == null)
                return null;

            var map = new Dictionary<ResourceType, float>();
            foreach (var pair in Resources)
                map.Add(pair.Key, pair.Val);
            return map;
        }
    }
}
