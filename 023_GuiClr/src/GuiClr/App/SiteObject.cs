/*
 * SiteObject is the base node of the site tree. It holds an id, a name, a parent and a lazily
 * created child list. At construction it derives a SiteObjectType from the Gid's type. As a plain
 * object it refuses drops and ignores assignments to Children; group subclasses override this.
 */
using System;
using System.Collections.Generic;

using GuiClr.Containers;

namespace GuiClr.App
{
	public class SiteObject : IHierarchicalObject, IDisposable
	{
		public SiteObject(Gid pId, string name)
		{
			m_pId = pId;
			m_name = name;
			m_parent = null;

			// Id is virtual, so a subclass override of Id runs here before the subclass
			// constructor body.
			SetSiteObjectType_();
		}

		/// <summary>
		/// Copies only the id and name. Children and parent are not copied, and the type is derived
		/// again from the id.
		/// </summary>
		public virtual SiteObject Clone()
		{
			return new SiteObject(Id, Name);
		}

		public virtual bool AllowDrop(IHierarchicalObject obj)
		{
			// normal object should never be a parent
			return false;
		}

		public virtual bool AllowChildren
		{
			get { return false; }
		}

		public virtual IHierarchicalObject Parent
		{
			get { return m_parent; }
			set { m_parent = value; }
		}

		public virtual IList<IHierarchicalObject> Children
		{
			// A leaf still returns an empty list here, but the setter below ignores assignments
			// because AllowChildren is false.
			get
			{
				if(m_children == null)
				{
					m_children = new System.Collections.ObjectModel.ObservableCollection<IHierarchicalObject>();
				}

				return m_children;
			}

			set
			{
				if(AllowChildren)
				{
					m_children = new System.Collections.ObjectModel.ObservableCollection<IHierarchicalObject>(value);
				}
			}
		}

		public virtual Gid Id
		{
			get { return m_pId; }
		}

		public virtual string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public SiteObjectType Type
		{
			get { return m_objectType; }
		}

		private void SetSiteObjectType_()
		{
			Gid id = Id;
			// Ids without a gid value are treated as maps, not devices.
			// Module1.HasGidValue's test (Module1.NotificationsAndRanks.cs, not built): the id is there.
			if (!ReferenceEquals(id, null))
			{
				// Any GidType not listed here is classified as Device.
				switch (Id.Type)
				{
				case GidType.SiteGroup:
					m_objectType = SiteObjectType.Group;
					break;
				case GidType.SavedView:
					m_objectType = SiteObjectType.View;
					break;
				case GidType.Map:
					m_objectType = SiteObjectType.Map;
					break;
				case GidType.MapLevel:
					m_objectType = SiteObjectType.MapLevel;
					break;
				case GidType.MapBuilding:
					m_objectType = SiteObjectType.MapBuilding;
					break;
				case GidType.WebLink:
					m_objectType = SiteObjectType.WebLink;
					break;
				default:
					m_objectType = SiteObjectType.Device;
					break;
				}
			}
			else
			{
				m_objectType = SiteObjectType.Map;
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				OnDispose_();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private void OnDispose_()
		{


		}

		/// <summary>
		/// Set once from the id at construction. Neither Type nor Id has a setter, so the
		/// classification does not change afterwards.
		/// </summary>
		private SiteObjectType m_objectType;
		private Gid m_pId;
		private string m_name;
		private int m_index;
		private IHierarchicalObject m_parent;
		private System.Collections.ObjectModel.ObservableCollection<IHierarchicalObject> m_children;
	};
}
