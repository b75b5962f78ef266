/*
 * SiteView is a SiteObjectGroup that also carries a SiteViewGid. The first SiteView constructed
 * registers the type with the ProtoBuf Serializer, using SiteViewProtoConvert. Clone uses the copy
 * constructor, which shares children with the source. DeepCopy instead builds a new tree of fresh
 * nodes, choosing each node's type from the runtime type of the original.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Reflection;

using GuiClr.Containers;
using ProtoBuf;
using System.Threading;

namespace GuiClr.App
{
	[DefaultMember("Item")]
	public class SiteView : SiteObjectGroup
	{
		/* construction */
		public SiteView(SiteView other) : base(other)
		{
			bool bInit = false;

			try
			{
				m_siteViewId = other.SiteViewId;
				InitPb_();
				bInit = true;
			}
			finally
			{
				if (!bInit)
				{ Dispose(true); }
			}
		}
		public SiteView(SiteViewGid pId, string pName) :
			base(pId, pName)
		{
			m_siteViewId = pId;
			bool bInit = false;

			try
			{
				InitPb_();
				bInit = true;
			}
			finally
			{
				if (!bInit)
				{ Dispose(true); }
			}
		}
		/// <summary>
		/// With a null id the base classifies the view as Map, and m_siteViewId stays null.
		/// </summary>
		public SiteView() :
			base(null, null)
		{
			bool bInit = false;

			try
			{
				InitPb_();
				bInit = true;
			}
			finally
			{
				if (!bInit)
				{ Dispose(true); }
			}
		}

		public override SiteObject Clone()
		{
			return new SiteView(this);
		}
		private SiteObject DeepCopy(SiteObject obj)
		{
			SiteObject pCopy;
			SiteView pView;
			SiteObjectGroup pGroup;

			// SiteView must be tested before SiteObjectGroup because it derives from it; in the
			// other order, views would be copied as plain groups. A view's IsExpanded is not
			// copied: the new view starts expanded through the base constructor chain.
			if(obj is SiteView)
			{
				pView = obj as SiteView;
				pCopy = new SiteView(pView.SiteViewId, pView.Name);
			}
			else if(obj is SiteObjectGroup)
			{
				pGroup = obj as SiteObjectGroup;
				pCopy = new SiteObjectGroup(pGroup.Id, pGroup.Name, pGroup.IsExpanded);
			}
			else if(obj != null)
			{
				pCopy = new SiteObject(obj.Id, obj.Name);
			}
			else
			{ return null; }

			// copy children
			if (obj.Children != null && obj.Children.Count != 0)
			{
				// Children that are not SiteObjects are skipped.
				foreach (IHierarchicalObject pChildObj in obj.Children)
				{
					// children should always be SiteObject but just to be safe cast
					SiteObject pChild = pChildObj as SiteObject;

					if (pChild != null)
					{
						// copy child
						SiteObject pChildCopy = DeepCopy(pChild);
						
						if(pChildCopy != null)
						{
							// set copy as child
							pCopy.Children.Add(pChildCopy);

							// set parent
							pChildCopy.Parent = pCopy;
						}
					}
				}

				// The copy's children are new objects whose Parent points into the copy. The copy
				// root's Parent is null.
				return pCopy;
			}
			else
			{ return pCopy; }
		}
		public SiteObject DeepCopy()
		{
			return DeepCopy(this);
		}
		public SiteView op_Assign(SiteView other)
		{
			base.op_Assign(other);
			return this;
		}

		public SiteViewGid SiteViewId
		{
			get { return m_siteViewId; }
		}
		public ClusterGid Cluster
		{
			// The cluster is obtained by casting the stored id through SiteViewGidBridge.
			get { return ((SiteViewGidBridge)m_siteViewId).ToClusterGid; }
		}

		static void InitPb_()
		{
			if (!ms_bPbInitialized)
			{
				ms_initMutex.WaitOne();
				try
				{
					// This second check is needed because another thread may have registered the
					// type while this one waited on the semaphore.
					if (!ms_bPbInitialized)
					{
						// The semaphore is released on every path; the flag is set before the
						// release.
						Serializer.AddType(typeof(SiteView), false, typeof(SiteViewProtoConvert));
						ms_bPbInitialized = true;
					}
				}
				finally
				{
					ms_initMutex.Release();
				}
			}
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

		private SiteViewGid m_siteViewId;

		/// <summary>
		/// A Semaphore(1,1) acts as a lock shared by all SiteView instances in this process.
		/// </summary>
		static Semaphore ms_initMutex = new Semaphore(1, 1);
		static bool ms_bPbInitialized = false;
	};
}
