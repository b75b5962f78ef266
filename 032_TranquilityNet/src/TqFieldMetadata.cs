#pragma warning disable CS0105
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Microsoft.Extensions.Caching.Memory;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using Ardalis.GuardClauses;
using NodaTime;

namespace Tranquility.Net
{
    /// <summary>A class that defines constraints user can input for a field</summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqFieldMetadata : IEquatable<TqFieldMetadata> {
        /// <summary>Value to use as the default</summary>
        [JsonProperty(PropertyName = "default_bool")]
        [JsonPropertyName("default_bool")]
        public bool DefaultBool {get; set;}

        /// <summary>Value to use as the default</summary>
        [JsonProperty(PropertyName = "default_number")]
        [JsonPropertyName("default_number")]
        public double DefaultNumber {get; set;}

        /// <summary>Value to use as the default</summary>
        [JsonProperty(PropertyName = "default_string")]
        [JsonPropertyName("default_string")]
        public string DefaultString {get; set;}

        /// <summary>Explicit options the user should be limited to</summary>
        [JsonProperty(PropertyName = "options_number")]
        [JsonPropertyName("options_number")]
        public List<double> OptionsNumber {get; set;}

        /// <summary>Explicit options the user should be limited to</summary>
        [JsonProperty(PropertyName = "options_string")]
        [JsonPropertyName("options_string")]
        public List<string> OptionsString {get; set;}

        /// <summary>Indicates that a property should not be modifiable by a user - default false</summary>
        [JsonProperty(PropertyName = "read_only")]
        [JsonPropertyName("read_only")]
        public bool ReadOnly {get; set;}

        /// <summary>Inclusive maximum this value may take</summary>
        [JsonProperty(PropertyName = "max")]
        [JsonPropertyName("max")]
        public double Max {get; set;}

        /// <summary>Maximum number of items. Only applies to list</summary>
        [JsonProperty(PropertyName = "max_items")]
        [JsonPropertyName("max_items")]
        public long MaxItems {get; set;}

        /// <summary>Maximum number of characters. Only applies to string</summary>
        [JsonProperty(PropertyName = "max_length")]
        [JsonPropertyName("max_length")]
        public long MaxLength {get; set;}

        /// <summary>Inclusive minimum this value may take</summary>
        [JsonProperty(PropertyName = "min")]
        [JsonPropertyName("min")]
        public double Min {get; set;}

        /// <summary>Minimum number of items. Only applies to list</summary>
        [JsonProperty(PropertyName = "min_items")]
        [JsonPropertyName("min_items")]
        public long MinItems {get; set;}

        /// <summary>Minimum number of characters. Only applies to string</summary>
        [JsonProperty(PropertyName = "min_length")]
        [JsonPropertyName("min_length")]
        public long MinLength {get; set;}

        public bool Equals(TqFieldMetadata other) => other != null &&
            DefaultBool == other.DefaultBool &&
            DefaultNumber == other.DefaultNumber &&
            DefaultString == other.DefaultString &&
            OptionsNumber.NullHandlingSequenceEqual(other.OptionsNumber) &&
            OptionsString.NullHandlingSequenceEqual(other.OptionsString) &&
            ReadOnly == other.ReadOnly &&
            Max == other.Max &&
            MaxItems == other.MaxItems &&
            MaxLength == other.MaxLength &&
            Min == other.Min &&
            MinItems == other.MinItems &&
            MinLength == other.MinLength;
        public override bool Equals(object obj) => Equals(obj as TqFieldMetadata);
        public static bool operator == (TqFieldMetadata lhs, TqFieldMetadata rhs) {
            if ((object) lhs == null) return (object) rhs == null;
            return lhs.Equals(rhs);
        }
        public static bool operator != (TqFieldMetadata lhs, TqFieldMetadata rhs) => !(lhs == rhs);
        public override int GetHashCode() => (DefaultBool, DefaultNumber, DefaultString, OptionsNumber?.Count, OptionsString?.Count, ReadOnly, Max, (MaxItems, MaxLength, Min, MinItems, MinLength)).GetHashCode();
    }
}
