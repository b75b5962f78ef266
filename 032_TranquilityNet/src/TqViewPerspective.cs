namespace Tranquility.Net {
    using System.Runtime.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("codegen.py", "1.0")]
    [Newtonsoft.Json.JsonConverterAttribute(typeof(AdvStringEnumConverter), 0)]
    public enum TqViewPerspective {
        /// <summary>
        /// A stream from a camera mounted on the ceiling or upper area of a wall.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value="ceiling")]
        Ceiling = 0,
        /// <summary>
        /// A stream from a camera mounted on the ground, pole, or column.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value="floor")]
        Floor = 1,
        /// <summary>
        /// A stream from a camera mounted on the wall.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute(Value="wall")]
        Wall = 2,
    }
}
