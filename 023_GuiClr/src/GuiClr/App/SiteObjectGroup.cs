/*
 * SiteObjectGroup is a tree node that accepts children and drops and keeps an expanded flag. It
 * gives index access to its children, and adds or removes them through IHierarchicalObjectOps. Its
 * copy constructor shares the source's children. Each constructor disposes the object if its setup
 * throws.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using GuiClr.Containers;

namespace GuiClr.App
{
	public class SiteObjectGroup : SiteObject
	{
		/* construction */
		public SiteObjectGroup(SiteObjectGroup other) : base(other.Id, other.Name)
		{
			// bInit is set only after setup succeeds. If op_Assign throws, Dispose(true) runs in
			// the finally block before the exception propagates.
			bool bInit = false;

			try
			{
				op_Assign(other);
				bInit = true;
			}
			finally
			{
				if (!bInit)
				{ Dispose(true); }
			}
		}
		/// <summary>
		/// Groups created without a flag start expanded.
		/// </summary>
		public SiteObjectGroup(Gid id, string name) :
			this(id, name, true)
		{}

		public SiteObjectGroup(Gid id, string name, [Optional] [MarshalAs(UnmanagedType.U1)] bool bIsExpanded) :
			base(id, name)
		{
			bool bInit = false;

			try
			{
				IsExpanded = bIsExpanded;
				bInit = true;
			}
			finally
			{
				if (!bInit)
				{ Dispose(true); }
			}
		}

		public int GetSize()
		{
			return Children.Count;
		}

		public override bool AllowDrop(IHierarchicalObject obj)
		{
			return true;
		}

		public override bool AllowChildren
		{
			get { return true; }
		}

		public bool IsExpanded
		{
			get { return m_bIsExpanded; }
			set { m_bIsExpanded = value; }
		}

		public SiteObject this[int idx]
		{
			get
			{
				// An out-of-range index is caught and returns null, and a child that is not a
				// SiteObject also yields null through the cast.
				try { return Children[idx] as SiteObject; }
				catch (Exception e) { return null; }
			}

			set
			{
				IHierarchicalObjectOps.AddObject(value, this, idx);
			}
		}
		public void AddObject(SiteObject @object)
		{
			// A null object is ignored without error.
			if (@object != null)
			{ IHierarchicalObjectOps.AddObject(@object, this); }
		}
		public void RemoveObject(int idx)
		{
			// An out-of-range index does nothing; for example, idx 3 with three children removes
			// nothing.
			if (idx >= 0 && idx < Children.Count)
			{
				IHierarchicalObjectOps.RemoveObject(Children[idx]);
			}
		}
		public static SiteObjectGroup FindNode(SiteObjectGroup root, Gid gid)
		{
			if(root == null)
			{ return null; }

			// root.Id must be non-null because Equals is called on it. Non-group children are not
			// searched.
			if(root.Id.Equals(gid))
			{ return root; }

			SiteObjectGroup pObj = null;
			foreach(IHierarchicalObject i in root.Children)
			{
				SiteObjectGroup pTmp = i as SiteObjectGroup;
				if(pTmp == null)
				{ continue; }

				pObj = FindNode(pTmp, gid);
				if(pObj != null)
				{ return pObj; }
			}

			return pObj;
		}
		public SiteObjectGroup op_Assign(SiteObjectGroup other)
		{
			// The Id is not copied because it has no setter. The added children keep their old
			// Parent, so they end up listed in both groups.
			Children.Clear();
			Name = other.Name;
			m_bIsExpanded = other.IsExpanded;

			foreach(IHierarchicalObject pChild in other.Children)
			{
				Children.Add(pChild);
			}

			return this;
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				try
				{
					OnDispose_();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
		private void OnDispose_()
		{

		}

		private string m_name;
		private bool m_bIsExpanded;
	};
}
