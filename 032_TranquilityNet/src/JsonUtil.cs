using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Linq;
using System.Reflection;

namespace Tranquility.Net
{
    /// <summary>
    /// These lookups read only System.Text.Json JsonPropertyName attributes, not Newtonsoft ones.
    /// </summary>
    public static class JsonUtil
    {
        /// <summary>
        /// Gets the C# property name from JSON attribute on an object.
        ///
        /// Example:
        ///
        /// <code>
        /// public class MyClass { [JsonPropertyName("value_label")] public string ValueLabel { get; set; } }
        /// string propertyName = JsonUtil.GetPropertyName(myClass, "value_label");
        /// </code>
        ///
        /// propertyName = "ValueLabel"
        /// </summary>
        /// <returns>The C# property name, null if none found.</returns>
        public static string GetPropertyName(object o, string attributeName)
        {
            // Returns the first property whose attribute name matches, in the order reflection
            // lists them.
            PropertyInfo[] propertyInfos = o.GetType().GetProperties();

            foreach (PropertyInfo propertyInfo in propertyInfos)
            {
                JsonPropertyNameAttribute customAttribute =
                    propertyInfo.GetCustomAttribute<JsonPropertyNameAttribute>();

                if (customAttribute != null)
                {
                    if (customAttribute.Name == attributeName)
                    {
                        return propertyInfo.Name;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the attribute name of a property in an object.
        ///
        /// Example:
        ///
        /// <code>
        /// class MyClass { [JsonPropertyName("value_label")] public string ValueLabel { get; set; } }
        /// string attributeName = JsonUtil.GetAttributeName(myClass, "ValueLabel");
        /// </code>
        ///
        /// attributeName = "value_label"
        /// </summary>
        /// <param name="o">Instance of an annotated class.</param>
        /// <param name="propertyName">String representation of a property to find.</param>
        /// <returns>The attribute name for the specified property, or null if
        /// the property is not annotated or the property cannot be found.</returns>
        public static string GetAttributeName(object o, string propertyName)
        {
            // The lookup is case-sensitive and only finds public properties. If the name is
            // ambiguous across overloads or hidden members, GetProperty throws.
            PropertyInfo propertyInfo = o.GetType().GetProperty(propertyName);

            if (propertyInfo != null)
            {
                
                JsonPropertyNameAttribute customAttribute =
                    propertyInfo.GetCustomAttribute<JsonPropertyNameAttribute>();

                if (customAttribute != null)
                {
                    return customAttribute.Name;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the value of a property from the type by querying the 
        /// JSON attribute name.
        ///
        /// Example:
        ///
        /// <code>
        /// public class MyClass { [JsonPropertyName("value_label")] public string ValueLabel { get; set; } }
        /// string value = JsonUtil.GetPropertyValue(myClass, "value_label");
        /// </code>
        ///
        /// value = myClass.ValueLabel
        /// </summary>
        public static object GetPropertyValue(object o, string attributeName)
        {
            // A property that is missing and a property whose value is null both return null, so
            // callers cannot tell the two cases apart.
            PropertyInfo[] propertyInfos = o.GetType().GetProperties();

            foreach (PropertyInfo propertyInfo in propertyInfos)
            {
                JsonPropertyNameAttribute customAttribute =
                    propertyInfo.GetCustomAttribute<JsonPropertyNameAttribute>();

                if (customAttribute != null)
                {
                    if (customAttribute.Name == attributeName)
                    {
                        return propertyInfo.GetValue(o);
                    }
                }
            }
            return null;
        }
    }
}
