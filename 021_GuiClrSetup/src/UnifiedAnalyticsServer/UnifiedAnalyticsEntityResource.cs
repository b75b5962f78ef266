/*
 * Stores one resource string and an over-capacity flag for an analytics entity. Both property
 * writes go through the inherited SetValue_ helper, together with a lambda that names the
 * property. Instances sort by the resource string.
 */
#pragma warning disable CA1001
#pragma warning disable CA1307
#pragma warning disable CA1724
#pragma warning disable CA1725

using System;
using GuiClr.Setup.UnifiedAnalyticsServer.Helpers;
using GuiClr.Setup.UnifiedAnalyticsServer.Interfaces;
using GuiClr.App;
using EagleClr;

namespace GuiClr.Setup.UnifiedAnalyticsServer
{
	public class UnifiedAnalyticsEntityResource : ProxyBase, IUnifiedAnalyticsEntityResource, IComparable
	{
		private String m_resourceValue;
		private Boolean m_isOverCapacity;

		public UnifiedAnalyticsEntityResource(String resourceValue, Boolean isOverCapacity)
		{
			ResourceValue = resourceValue;
			IsOverCapacity = isOverCapacity;
		}
		
		public String ResourceValue
		{
			get { return m_resourceValue; }
			set { SetValue_(ref m_resourceValue, value, () => ResourceValue); }
		}

		public Boolean IsOverCapacity
		{
			get { return m_isOverCapacity; }
			set { SetValue_(ref m_isOverCapacity, value, () => IsOverCapacity); }
		}

		public int CompareTo(object obj)
		{
			// The argument must implement IUnifiedAnalyticsEntityResource, since the cast throws
			// otherwise; ordering uses a culture-sensitive string comparison of ResourceValue.
			return ResourceValue.CompareTo(((IUnifiedAnalyticsEntityResource) obj).ResourceValue);
		}
	}
}
