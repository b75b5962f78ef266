/*
 * Holds the state of one device for display. Name, IsAccessible and Load write through the
 * inherited SetValue_, passing their field by reference and a lambda naming the property; the
 * other properties store values directly.
 */
using GuiClr.App;
using System.Linq.Expressions;
using System.Windows;

namespace GuiClr.Setup
{
	// ===================================================================================
	public class DeviceInfoViewModel
		: ProxyBase
	{
		public string Name {
			get { return m_name; }
			set { SetValue_( ref m_name, value, () => Name); }
		}
		private string m_name;

		public bool IsAccessible {
			get { return m_accessible; }
			set { SetValue_( ref m_accessible, value, () => IsAccessible); }
		}
		/// <summary>
		/// Starts true, so a new instance reads as accessible until told otherwise.
		/// </summary>
		private bool m_accessible = true;

		public float Load {
			get { return m_load; }
			set { SetValue_( ref m_load, value, () => Load); }
		}
		private float m_load;

		/// <summary>
		/// Unlike the properties above, these auto-properties never call SetValue_.
		/// </summary>
		public DeviceGid Gid { get; set; }

		public LinkGid Link { get; set; }

		public bool Enabled { get; set; }

		public bool IsStreaming { get; set; }

		public DeviceInfoViewModel()
		{
		}
	}
}
