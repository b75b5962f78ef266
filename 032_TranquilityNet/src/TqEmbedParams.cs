#pragma warning disable CS0105
using System;
using System.CodeDom.Compiler;
using Microsoft.Extensions.Caching.Memory;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using Ardalis.GuardClauses;
using NodaTime;

namespace Tranquility.Net
{
    /// <summary>A class for encoding parameters to re-pack on device</summary>
    [GeneratedCode("codegen.py", "1.0")]
    public class TqEmbedParams : IEquatable<TqEmbedParams> {
        public bool Equals(TqEmbedParams other) => other != null;
        public override bool Equals(object obj) => Equals(obj as TqEmbedParams);
        public static bool operator == (TqEmbedParams lhs, TqEmbedParams rhs) {
            if ((object) lhs == null) return (object) rhs == null;
            return lhs.Equals(rhs);
        }
        public static bool operator != (TqEmbedParams lhs, TqEmbedParams rhs) => !(lhs == rhs);
        public override int GetHashCode() => 0;
    }
}
