using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

// Moved out of StreamGroupVC.cs, which held them beside the stream group model: the auto-login and
// additional-site records of the client settings, the display adjustments, the access-control
// groups and identities, and the notifications.

namespace GuiClr.App
{
	/// <summary>
	/// Holds auto-login settings. The fields are public and writable, while the properties expose
	/// them read-only.
	/// </summary>
	public class AutoLoginParams_t
	{
		 public AutoLoginParams_t([MarshalAs(UnmanagedType.U1)] bool bEnabled, System.String user, System.String password)
		{
			m_bEnabled = bEnabled;
			m_user = user;
			m_password = password;
		}

		 public System.String User
		{
			get { return m_user; }
		}

		 public System.String Password
		{
			get { return m_password; }
		}

		 public bool Enabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_bEnabled; }
		}

		public System.String m_user;
		public System.String m_password;
		public bool m_bEnabled;
	}
}

namespace GuiClr.App
{
	/// <summary>
	/// Login details for one extra site, keyed by cluster gid.
	/// </summary>
	public class AdditionalSiteLogin_t
	{
		 public AdditionalSiteLogin_t(GuiClr.App.ClusterGid gid, System.String username, System.String password)
		{
			m_gid = gid;
			m_username = username;
			m_password = password;
		}

		 public GuiClr.App.ClusterGid Gid
		{
			get { return m_gid; }
		}

		 public System.String Username
		{
			get { return m_username; }
		}

		 public System.String Password
		{
			get { return m_password; }
		}

		public GuiClr.App.ClusterGid m_gid;
		public System.String m_username;
		public System.String m_password;
	}
}

namespace GuiClr.App
{
	/// <summary>
	/// Display adjustment values are stored as given. No range checks are applied to gamma or the
	/// levels.
	/// </summary>
	public class DisplayAdjustmentSettings
	{
		 public DisplayAdjustmentSettings(float gamma, float whiteLevel, float blackLevel, [MarshalAs(
		UnmanagedType.U1)] bool bAutoContrast)
		{
			m_gamma = gamma;
			m_whiteLevel = whiteLevel;
			m_blackLevel = blackLevel;
			m_bAutoContrast = bAutoContrast;
		}

		 public float Gamma
		{
			get { return m_gamma; }
			set { m_gamma = value; }
		}

		 public float WhiteLevel
		{
			get { return m_whiteLevel; }
			set { m_whiteLevel = value; }
		}

		 public float BlackLevel
		{
			get { return m_blackLevel; }
			set { m_blackLevel = value; }
		}

		 public bool EnableAutoContrast
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_bAutoContrast; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { m_bAutoContrast = value; }
		}

		private float m_gamma;
		private float m_whiteLevel;
		private float m_blackLevel;
		private bool m_bAutoContrast;
	}
}

namespace GuiClr.App
{
	public class AccessControlGroup
	{
		 public AccessControlGroup(GuiClr.App.AccessControlGid id, System.String name, [MarshalAs(
		UnmanagedType.U1)] bool bEnabled)
		{
			m_id = id;
			m_name = name;
			m_bEnabled = bEnabled;
		}

		 public GuiClr.App.AccessControlGid Id
		{
			get { return m_id; }
			set { m_id = value; }
		}

		 public System.String Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		 public bool Enabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_bEnabled; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { m_bEnabled = value; }
		}

		private GuiClr.App.AccessControlGid m_id;
		private System.String m_name;
		private bool m_bEnabled;
	}
}

namespace GuiClr.App
{
	/// <summary>
	/// A person entry in access control.
	/// </summary>
	public class AccessControlIdentity
	{
		 public AccessControlIdentity(GuiClr.App.AccessControlGid id, System.String firstName, System.String lastName)
		{
			m_id = id;
			m_firstName = firstName;
			m_lastName = lastName;
		}

		 public GuiClr.App.AccessControlGid Id
		{
			get { return m_id; }
		}

		 public System.String FirstName
		{
			get { return m_firstName; }
		}

		 public System.String LastName
		{
			get { return m_lastName; }
		}

		 public System.String Name
		{
			// Name is built as last name, comma, first name. For example, last "Lee" and first
			// "Ann" give "Lee, Ann". A null part counts as empty, so a null last name gives ",
			// Ann".
			get { return (m_lastName + ", " + m_firstName); }
		}

		private GuiClr.App.AccessControlGid m_id;
		private System.String m_firstName;
		private System.String m_lastName;
	}

	  /// <summary>
	  /// The fields are read-only from outside and nothing in this class sets them. Dispose holds
	  /// no resources here, so it only suppresses finalization.
	  /// </summary>
	  public class LicensePlateMatchNotification : System.IDisposable
	{
		 public System.DateTime TimeStamp
		{
			get { return m_timeStamp; }
		}

		 public System.String DetectedPlate
		{
			get { return m_detectedPlate; }
		}

		 public System.String MatchedPlate
		{
			get { return m_matchedPlate; }
		}

		 public System.String MatchedWatchlist
		{
			get { return m_matchedWatchlist; }
		}

		 public float Confidence
		{
			get { return m_confidence; }
		}

		 public GuiClr.App.DeviceGid DeviceGid
		{
			get { return m_deviceGid; }
		}

		  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		  public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		 private System.DateTime m_timeStamp;
		 private System.String m_detectedPlate;
		 private System.String m_matchedPlate;
		 private System.String m_matchedWatchlist;
		 private float m_confidence;
		 private GuiClr.App.DeviceGid m_deviceGid;
	}
}


namespace GuiClr.App
{
	/// <summary>
	/// Same pattern as the plate notification: read-only fields and an empty Dispose(bool).
	/// </summary>
	public class Notification : System.IDisposable
	{
		/// <summary>
		/// A message raised on this machine (018 NotificationTray), stamped with its time.
		/// </summary>
		public Notification(System.DateTime timestamp, System.String message, EagleClr.Severity severity)
		{
			m_timestamp = timestamp;
			m_message = message;
			m_severityLevel = severity;
		}

		 public System.DateTime TimeStamp
		{
			get { return m_timestamp; }
		}

		 public System.String Message
		{
			get { return m_message; }
		}

		 public EagleClr.Severity Severity
		{
			get { return m_severityLevel; }
		}

		  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		  public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		 private System.DateTime m_timestamp;
		 private System.String m_message;
		 private EagleClr.Severity m_severityLevel;
	}
}
