/*
 * Three maps from user or group ids to change-handler entries. Reading through an indexer creates
 * and stores a default entry for an unknown id, so reading never fails for a new id. GetDelegate
 * looks up without inserting and returns null for an unknown id. Keys are matched by the Gid
 * types' Equals and GetHashCode.
 */
using System.Collections.Generic;

using GuiClr.UserMgmt;

namespace GuiClr.ControlTemplates
{
	public class UserDelegateMap
	{
		// indexer
		public UserChangedEntry this[App.UserGid index]
		{
			get
			{
				// Merely reading map[id] grows the dictionary. A null index throws
				// ArgumentNullException from Dictionary.
				if(!m_delegates.ContainsKey(index))
				{ m_delegates[index] = new UserChangedEntry(); }

				return m_delegates[index];
			}

			// Assigning replaces any existing entry for the id.
			set { m_delegates[index] = value; }
		}
		public UserChangedHandler GetDelegate(App.UserGid index)
		{
			// Unlike the indexer, this never adds an entry.
			if(!m_delegates.ContainsKey(index))
			{ return null; }

			return m_delegates[index].pDelegate;
		}
		// map of user ids to delegates
		private readonly Dictionary<App.UserGid, UserChangedEntry> m_delegates = new Dictionary<App.UserGid, UserChangedEntry>();
	};

	public class GroupDelegateMap
	{
		// indexer
		public GroupChangedEntry this[App.GroupGid index]
		{
			get
			{
				// Same insert-on-read behavior as the user map.
				if(!m_delegates.ContainsKey(index))
				{ m_delegates[index] = new GroupChangedEntry(); }

				return m_delegates[index];
			}

			set { m_delegates[index] = value; }
		}
		public GroupChangedHandler GetDelegate(App.GroupGid index)
		{
			if(!m_delegates.ContainsKey(index))
			{ return null; }

			return m_delegates[index].pDelegate;
		}
		// map of group ids to delegates
		private readonly Dictionary<App.GroupGid, GroupChangedEntry> m_delegates = new Dictionary<App.GroupGid, GroupChangedEntry>();
	};

	public class GroupPrivilegesDelegateMap
	{
		// indexer
		public GroupPrivilegesChangedEntry this[App.GroupGid index]
		{
			get
			{
				// Same insert-on-read behavior as the other maps.
				if(!m_delegates.ContainsKey(index))
				{ m_delegates[index] = new GroupPrivilegesChangedEntry(); }

				return m_delegates[index];
			}

			set { m_delegates[index] = value; }
		}

		public GroupPrivilegesChangedHandler GetDelegate(App.GroupGid index)
		{
			if(!m_delegates.ContainsKey(index))
			{ return null; }

			return m_delegates[index].pDelegate;
		}
		// map of group ids to delegates
		private readonly Dictionary<App.GroupGid, GroupPrivilegesChangedEntry> m_delegates = new Dictionary<App.GroupGid, GroupPrivilegesChangedEntry>();
	};
}
