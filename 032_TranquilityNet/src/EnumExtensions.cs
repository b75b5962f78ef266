/*
 * Reads attributes on enum members through reflection, finding each member's field by the name
 * ToString returns. GetDescription and ToEnumMemberValue both go through GetAttribute.
 * GetEnumFromStringValue works the other way, mapping an EnumMember value back to the enum.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Tranquility.Net
{
	public static class EnumExtensions
	{
		public static string GetDescription(this Enum value)
		{
			return value.GetAttribute<DescriptionAttribute>()?.Description;
		}

		public static TAttribute GetAttribute<TAttribute>(this Enum value) where TAttribute : Attribute
		{
			if (value == null)
			{
				throw new ArgumentNullException(nameof(value));
			}

			// A value with no member of its own name, such as an undefined number, finds no field,
			// so the result is null.
			return value.GetType()
				.GetField(value.ToString())?
				.GetCustomAttribute<TAttribute>();
		}

		public static T GetEnumFromStringValue<T>(this string enumValue, T defaultValue) where T : Enum
		{
			if (enumValue == null)
			{
				throw new ArgumentNullException(nameof(enumValue));
			}

			// The match ignores case, and fields without an EnumMember attribute never match.
			var value = typeof(T).GetFields().FirstOrDefault(field => field.GetCustomAttribute<EnumMemberAttribute>()?.Value?.Equals(enumValue, StringComparison.OrdinalIgnoreCase) ?? false)?.GetValue(null);
			return value != null ? (T)value : defaultValue;

		}

		public static string ToEnumMemberValue(this Enum value)
		{
			EnumMemberAttribute enumMemberAttribute = value.GetAttribute<EnumMemberAttribute>();
			if (enumMemberAttribute == null)
			{
				throw new InvalidOperationException($"No EnumMember attribute found for {value}");
			}
			
			return enumMemberAttribute.Value ?? throw new InvalidOperationException($"No value in EnumMember attribute for {value}"); 
		}
	}
}
