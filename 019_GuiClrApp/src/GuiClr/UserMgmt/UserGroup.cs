namespace GuiClr.UserMgmt
{
	/// <summary>
	/// ProxyBase UI class representing a user or group account model including username,
	/// first and last name, its Gid and whether it is a group
	/// </summary>
	public class UserGroup : ProxyBase
	{
		/// <summary>
		/// Gid is not set by the constructor and stays at its default until assigned.
		/// </summary>
		private App.Gid m_gid;
		private string m_userName;
		private string m_firstName;
		private string m_lastName;
		private bool m_isGroup;

		/// <summary>
		/// CONSTRUCTOR
		/// 
		/// Creates the model from the username, first name and last name
		/// </summary>
		public UserGroup(string userName, string firstName, string lastName)
		{
			// Names are fixed at construction; only Gid and IsGroup can change afterwards.
			m_userName = userName;
			m_firstName = firstName;
			m_lastName = lastName;
		}

		/// <summary>
		/// PROPERTIES
		/// 
		/// Gid of the account represented by the model
		/// </summary>
		public App.Gid Gid
		{
			get
			{
				return m_gid;
			}
			set
			{
				// SetValue_ stores the value through the ref and is the member change notification
				// goes through for bound views.
				SetValue_(ref m_gid, value);
			}
		}

		/// <summary>
		/// [READ-ONLY]
		/// Username of the account
		/// </summary>
		public string UserName
		{
			get
			{
				return m_userName;
			}
		}

		/// <summary>
		/// First name of the account
		/// </summary>
		public string FirstName
		{
			get
			{
				return m_firstName;
			}
		}

		/// <summary>
		/// Last name of the account
		/// </summary>
		public string LastName
		{
			get
			{
				return m_lastName;
			}
		}

		/// <summary>
		/// [READ/WRITE]
		/// Whether it is a group
		/// </summary>
		public bool IsGroup
		{
			get
			{
				return m_isGroup;
			}
			set
			{
				// As with Gid, changes go through SetValue_ so bindings see updates.
				SetValue_(ref m_isGroup, value);
			}
		}
	}
}
