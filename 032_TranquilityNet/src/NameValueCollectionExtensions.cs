/*
 * Builds a query string by joining key=value pairs with '&'. Only the values are URL-encoded; keys
 * go in as they are.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;

namespace Tranquility.Net
{
	public static class NameValueCollectionExtensions
	{
		public static string ToQueryString(this NameValueCollection nameValueCollection)
		{
			List<string> items = new List<string>();

			foreach (string key in nameValueCollection)
			{
				items.Add(key + "=" + HttpUtility.UrlEncode(nameValueCollection[key]));
			}

			return string.Join("&", items.ToArray());
		}
	}
}
