/*
 * RankProxy builds a parallel tree over a SiteObjectGroup hierarchy so ranks can be edited.
 * WrapRankHierarchy walks the groups and moves each group child out of its original group into a
 * new proxy. UnwrapRankHierarchy reverses this: it unwraps each proxy child bottom-up and moves
 * the result back under the proxy's wrapped group. FindNode searches the proxy tree by Gid, and
 * ToList flattens it for editing.
 */
using System;
using System.Collections.Generic;

using GuiClr.Containers;
using EagleClr;
using GuiClr.App;

namespace GuiClr.App
{
	public class RankProxy : ProxyBase, IHierarchicalObject, IDisposable
	{
		/// <summary>
		/// New proxies start editable and allow child edits; they have no parent or children until
		/// those are set.
		/// </summary>
		public RankProxy(SiteObjectGroup wrappedObj)
		{
			m_wrappedObj = wrappedObj;
			m_bIsEditable = true;
			m_bCanEditChildren = true;
		}
		/// <summary>
		/// The children are re-parented to this proxy but stay in other's Children list too, so
		/// both lists share the same objects.
		/// </summary>
		public RankProxy op_Assign(RankProxy other)
		{
			IsEditable = other.IsEditable;
			CanEditChildren = other.CanEditChildren;
			m_wrappedObj = other.WrappedSiteObject;

			Children.Clear();
			foreach (IHierarchicalObject pObj in other.Children)
			{
				Children.Add(pObj);
				pObj.Parent = this;
			}

			return this;
		}
		/// <summary>
		/// Depth-first pre-order search that returns the first match. A non-RankProxy child is
		/// skipped together with its subtree, and a proxy with no wrapped object ends the search of
		/// its subtree.
		/// </summary>
		public static RankProxy FindNode(RankProxy root, Gid gid)
		{
			if (root == null)
			{ return null; }

			// check root
			if(root.WrappedSiteObject == null)
			{ return null; }
			if (root.WrappedSiteObject.Id.Equals(gid))
			{ return root; }

			// check children
			RankProxy pNode = null;
			foreach(IHierarchicalObject pChild in root.Children)
			{
				RankProxy pChildProxy = pChild as RankProxy;
				if (pChildProxy == null)
				{ continue; }

				pNode = FindNode(pChildProxy, gid);
				if (pNode != null)
				{ return pNode; }
			}

			// not found
			return null;
		}
		public static SiteObjectGroup UnwrapRankHierarchy(IHierarchicalObject hierarchy)
		{
			RankProxy pProxy = hierarchy as RankProxy;
			if(pProxy != null && pProxy.Children != null)
			{
				// Input that is not a RankProxy yields null. The proxy's children are emptied as
				// they are moved into the wrapped group.
				SiteObjectGroup pUnwrapped = pProxy.WrappedSiteObject;

				// add children
				// iterate backwards to preserve index for insertion using IsertAt and prevent reversing order
				for (int i = pProxy.Children.Count - 1; i >= 0; --i)
				{
					SiteObjectGroup pChild = UnwrapRankHierarchy(pProxy.Children[i]);
					IHierarchicalObjectOps.RemoveObject(pProxy.Children[i]);
					IHierarchicalObjectOps.AddObject(pChild, pUnwrapped);
				}

				if(pUnwrapped is SiteView)
				{ return (pUnwrapped as SiteView); }
				else
				{ return pUnwrapped; }
			}
			else
			{ return null; }
		}
		/// <summary>
		/// Replaces each group's group children with proxies, so those are moved out of the original
		/// tree as it is wrapped. Leaf objects stay in their original group.
		/// </summary>
		public static RankProxy WrapRankHierarchy(IHierarchicalObject hierarchy)
		{
			SiteObjectGroup pGroup = hierarchy as SiteObjectGroup;
			if(pGroup != null && pGroup.Children != null)
			{
				RankProxy pProxy = new RankProxy(pGroup);

				// add children
				// iterate backwards to preserve index for insertion using IsertAt and prevent reversing order
				for (int i = hierarchy.Children.Count - 1; i >= 0; --i)
				{
					// A null result means the child is a leaf, which is not removed from the
					// original group.
					RankProxy pChild = WrapRankHierarchy(hierarchy.Children[i]);
					if (pChild == null)
					{ continue; }
					// The group child is detached from its original group before its proxy is
					// attached under pProxy.
					IHierarchicalObjectOps.RemoveObject(hierarchy.Children[i]);
					IHierarchicalObjectOps.AddObject(pChild, pProxy);
				}

				return pProxy;
			}
			else
			{ return null; }
		}
		/// <summary>
		/// Pre-order flattening. A non-editable node is left out, but its descendants are still
		/// visited. For example, an editable root whose child A is not editable, where A has an
		/// editable child B, gives [root, B]. Non-proxy children become null and add nothing.
		/// </summary>
		public static IList<RankProxy> ToList(RankProxy root)
		{
			List<RankProxy> pList = new List<RankProxy>();

			if(root == null)
			{ return pList; }

			if(root.IsEditable)
			{ pList.Add(root); }

			if(root.Children == null)
			{ return pList; }

			foreach (IHierarchicalObject childObj in root.Children)
			{
				RankProxy pChild = childObj as RankProxy;
				pList.AddRange(ToList(pChild));
			}

			// return root + all of its descendants
			return pList;
		}

		public virtual bool AllowDrop(IHierarchicalObject obj)
		{
			return true;
		}

		public virtual bool AllowChildren
		{
			get { return true; }
		}

		public virtual IHierarchicalObject Parent
		{
			get { return m_parent; }
			set { m_parent = value; }
		}

		public virtual IList<IHierarchicalObject> Children
		{
			get
			{
				// Created lazily, so Children never returns null; the null checks in the callers
				// above always pass.
				if (m_children == null)
				{
					m_children = new System.Collections.ObjectModel.ObservableCollection<IHierarchicalObject>();
				}

				return m_children;
			}

			set
			{
				// The setter copies value into a new collection. An override of AllowChildren
				// returning false would make assignments here be ignored.
				if (AllowChildren)
				{
					m_children = new System.Collections.ObjectModel.ObservableCollection<IHierarchicalObject>(value);
				}
			}
		}

		public bool IsEditable
		{
			get { return m_bIsEditable; }
			set { m_bIsEditable = value; }
		}
		public bool CanEditChildren
		{
			get { return m_bCanEditChildren; }
			set { m_bCanEditChildren = value; }
		}
		public SiteObjectGroup WrappedSiteObject
		{
			get { return m_wrappedObj; }
		}

		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				OnDispose_();
			}
		}

		private void OnDispose_()
		{


		}
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private SiteObjectGroup m_wrappedObj;
		private IHierarchicalObject m_parent;
		private System.Collections.ObjectModel.ObservableCollection<IHierarchicalObject> m_children;
		private bool m_bIsEditable;
		private bool m_bCanEditChildren;
	};
}
