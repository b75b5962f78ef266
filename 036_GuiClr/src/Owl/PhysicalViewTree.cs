/*
 * Wraps a native physical-view tree implementation in an owner object and keeps the physical
 * device tree in step with site changes. PhysicalViewTreeNativeOwner holds the native pointer and
 * its deleter and frees both through Module1.ReleaseOwned, whether from Dispose or from the
 * finalizer. PhysicalViewTree reads that pointer through PhysNativeImpl when it fetches device
 * data. Site-change events and site lists feed each unfiltered item to ProcessSiteObject_, and
 * device processing then sets the enabled state of the matching device nodes. Disposal unhooks the
 * site tree first, then runs base disposal, and last disposes the native owner.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Eagle;
using GuiClr.App;

namespace Owl
{
internal partial class PhysicalViewTreeNativeOwner : IDisposable
{
    public unsafe GuiClr.DeviceTree.PhysicalViewTreeNativeImpl * GetRef()
    {
        // Returns the raw pointer without any ownership transfer, so callers must not keep it past
        // Dispose, because Clear hands it to ReleaseOwned.
        return pNative;
    }

    /// <summary>
    /// Both branches call Clear, so explicit disposal and finalization free the native object the
    /// same way; this owner has no managed members to release on the disposing path.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing) {
            Clear();
        }
        else {
            Clear();
        }
    }

    public void Dispose()
    {
        // call the function above
        this.Dispose(true);
        
        // The GC no longer needs to call finalize for this object
        GC.SuppressFinalize( this );
    }

    /// <summary>
    /// Runs only when Dispose was never called, because Dispose suppresses finalization.
    /// </summary>
    ~PhysicalViewTreeNativeOwner()
    {
        this.Dispose(false);
    }

    private unsafe GuiClr.DeviceTree.PhysicalViewTreeNativeImpl * pNative;
    private unsafe IAutoNativePtrDeleter * m_pDeleter;

    /// <summary>
    /// Frees the held native object and its deleter once; later calls find nothing to free.
    /// </summary>
    private unsafe void Clear()
    {
        Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
    }
}
}

namespace GuiClr.DeviceTree
{
public partial class PhysicalViewTree : DeviceTree
{
    private unsafe void Disconnect_()
    {
        if ( m_pSiteTree != null )
        {
            // Removing the handler means the site tree's event no longer holds this tree through
            // the delegate; when no site tree is set, this step is skipped.
            m_pSiteTree.SiteObjectChanged -= OnSiteObjectChanged_;
        }
    }

    private void Finalize_()
    {
        // Routes to the public Dispose, which runs Dispose(true) and then GC.SuppressFinalize.
        this.Dispose();
    }

// PRIVATE FUNCTION
    private unsafe void OnSiteObjectChanged_(boost.SiteItem* pSiteObj, bool bAdded)
    {
        ProcessSiteObject_(pSiteObj, bAdded);
    }

    private unsafe void ProcessSiteList_(boost.SiteList* pSiteList, bool bAdded)
    {
        ulong iPos = 0;
        // The count is read again on every pass and the index is a ulong to match GetCount; an
        // empty list runs no passes.
        for (; iPos < NativeInterop.GetCount(NativeInterop.GetConstItems(pSiteList)); ++iPos)
        {
            boost.SiteItem *pSiteObj = NativeInterop.GetAt(NativeInterop.GetItems(pSiteList), iPos);
            // Filtered site items are skipped and never reach ProcessSiteObject_.
            if (!NativeInterop.IsFilteredSiteItem(pSiteObj))
            {
                ProcessSiteObject_(pSiteObj, bAdded);
            }
        }
    }

    private unsafe void ProcessSiteObjDevice_(boost.DeviceObject* pDevice, bool bAdded)
    {
        // Because of short-circuiting, fetchDeviceData_ runs only for unfiltered devices, and
        // nodes change only when it returns true.
        if (!NativeInterop.IsFilteredDevice(pDevice) && fetchDeviceData_(NativeInterop.GetAppFile(NativeInterop.GetApp(pDevice)), (std.PhysicalTreeTarget*)PhysNativeImpl, bAdded))
        {
            List<DeviceTreeDeviceNode> nodeList = new List<DeviceTreeDeviceNode>();
            GetDeviceNodes_(NativeInterop.GetAppFile(NativeInterop.GetApp(pDevice)), nodeList);
            foreach (DeviceTreeDeviceNode node in nodeList)
            {
                // Nodes are enabled only on removal: an added device (bAdded true) gives false,
                // which disables its nodes, and a removed one gives true.
                bool bEnabled = !bAdded;
                m_pTreeView.SetEnabled(node, bEnabled);
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if ( disposing )
        {
            // The nested finally blocks fix the order as disconnect, then base disposal, then the
            // native owner, and the later steps still run if an earlier one throws.
            try {
                try {
                    this.Disconnect_(); // special disconnect code
                }
                finally {
                    base.Dispose(true);
                }
            }
            finally {
                // this smart pointer isn't automatically cleaned up because its pointer isn't static
                m_pPhysNativeImpl.Dispose();
            }
        }
        else {
            try {
                this.Finalize_();
            }
            finally {
                base.Dispose(false);
            }
        }
    }

// PRIVATE PROPERTIES
    private unsafe PhysicalViewTreeNativeImpl * PhysNativeImpl
    { 
        get
        { 
            // Yields whatever the owner currently holds; it is used as the target passed to
            // fetchDeviceData_.
            return m_pPhysNativeImpl.GetRef();
        }
    }

// PRIVATE MEMBER VARIABLES
    private SiteEditorTree m_pSiteTree;
    private readonly Owl.PhysicalViewTreeNativeOwner m_pPhysNativeImpl; // pointer to native implementation
}
}
