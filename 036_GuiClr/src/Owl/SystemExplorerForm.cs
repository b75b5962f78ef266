/*
 * Runs handlers on a control's UI thread while keeping a ModelControlBase alive through its
 * reference count, and defines the system explorer tree and its context menu. ViewRefInvokerBase
 * raises the count in its constructor, queues Invoke_ with Control.BeginInvoke, and lowers the
 * count again when it is disposed after DoInvoke_ has run. It drops the invoker without running it
 * if the count check, the control or the window handle rules it out. VoidHandlerInvoker supplies a
 * parameterless handler as the action. SystemExplorerForm switches its context menu with the view,
 * opens double-clicked leaf nodes in the focused view panel, and unsubscribes from
 * ActivePanelTracker during disposal. SystemExplorerFormContext puts an edit-sites item ahead of
 * the base menu items.
 */
using System;
using System.Windows.Forms;
using GuiClr.App;
using Eagle;

namespace Owl
{
internal abstract class ViewRefInvokerBase : IDisposable
{
    /// <summary>
    /// pRefClass must not be null, or the constructor throws before any count is changed.
    /// </summary>
    public ViewRefInvokerBase(ModelControlBase pRefClass, Control pSynchronizationObject)
    {
        m_pRefClass = pRefClass;
        m_pSynchronzationObject = pSynchronizationObject;

        // increase ref count, if the event loop is already quitting, this delegate will be destroyed immediately
        ModelControlBase pClass = m_pRefClass;
        if ( pClass is null ) {
            throw new Exception("NULL Ref Class");
        }
        // If the returned count is 1 or less, m_pRefClass is cleared, so BeginInvoke throws the
        // invoker away without running it and Dispose skips DecreaseRefCount.
        if ( pClass.IncreaseRefCount() <= 1 )
        {
            m_pRefClass = null;
        }
    }

    public void BeginInvoke()
    {
        Control pControl = m_pSynchronzationObject;
        if ( pControl is null )
        {
            this.Dispose(); // destroyed immediately
            return;
        }
        
        ModelControlBase pClass = m_pRefClass;
        if ( pClass is null )
        {
            this.Dispose(); // destroyed immediately
            return;
        }

        // determine in which thread we should run
        if (! pControl.InvokeRequired && !m_pSynchronzationObject.IsHandleCreated)
        {
            this.Dispose(); // destroyed immediately
            return;
        }
        
        // The queued delegate keeps this object reachable until Invoke_ runs on the control's
        // thread and disposes it.
        m_pSynchronzationObject.BeginInvoke(new MethodInvoker(Invoke_));
    }

    /// <summary>
    /// Called only from Invoke_, on the control's thread, before the reference count is lowered.
    /// </summary>
    protected abstract void DoInvoke_();

    // PRIVATE functions
    
    // this function is done in the main event loop thread
    private void Invoke_()
    {
        // execute the action
        DoInvoke_();

        // we are done with this function, destroy the ref counting object too!
        this.Dispose();
    }

// destructor

    private void Destruct_()
    {
        // can use member variables
        ModelControlBase pClass = m_pRefClass;
        if ( pClass != null )
        {
            pClass.DecreaseRefCount();
        }
    }
    
    /// <summary>
    /// Both branches do the same decrement when a reference is held; if DoInvoke_ throws, Invoke_
    /// never reaches Dispose, and the finalizer does the decrement later.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing) {
            // can use member variables
            ModelControlBase pClass = m_pRefClass;
            if ( pClass != null )
            {
                pClass.DecreaseRefCount();
            }
        }
        else {
            this.Destruct_();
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
    /// Runs only if Dispose was never called, since Dispose suppresses finalization.
    /// </summary>
    ~ViewRefInvokerBase()
    {
        this.Dispose(false);
    }
    
    // PRIVATE MEMBER VARIABLES
    private Control m_pSynchronzationObject;
    // PROTECTED MEMBER VARIABLES
    protected ModelControlBase m_pRefClass;
}

internal sealed class VoidHandlerInvoker: ViewRefInvokerBase
{
    /// <summary>
    /// The delegate is only stored here; it runs when the queued Invoke_ executes.
    /// </summary>
    public VoidHandlerInvoker(ModelControlBase pRefClass, GuiClr.VoidHandler pDelegate, Control pSynchronizationObject) 
    : base(pRefClass, pSynchronizationObject)
    {
        m_pDelegate = pDelegate;
    }

    protected override sealed void DoInvoke_()
    {
        m_pDelegate();
    }

    private void Destruct_()
    {
        m_pDelegate = null;
    }

    /// <summary>
    /// The delegate is cleared first, and the finally block makes sure the base decrement still
    /// happens.
    /// </summary>
    protected override sealed void Dispose(bool disposing)
    {
        if (disposing) {
            try {
                m_pDelegate = null;
            }
            finally {
                base.Dispose(true);
            }
        }
        else {
            try {
                m_pDelegate = null;
            }
            finally {
                base.Dispose(false);
            }
        }
    }

    // PRIVATE MEMBER VARIABLES
    private GuiClr.VoidHandler m_pDelegate;
}
}

namespace GuiClr.DeviceTree
{
public partial class SystemExplorerForm : DeviceTree
{
    /// <summary>
    /// If Construct_ throws, Dispose(true) releases whatever was already set up, and then the
    /// exception carries on up to the caller.
    /// </summary>
    public SystemExplorerForm()
    {
        bool bSuccess = false;
        try
        {
            Construct_();
            bSuccess = true;
        }
        finally {
            if ( !bSuccess ) {
                this.Dispose(true);
            }
        }
    }

// PROTECTED FUNCTIONS

    protected override void OnViewChanged_()
    {
        base.OnViewChanged_();

        // In edit view the tree shows the site-view menu; every other view gets the default menu.
        if ( View == App.DeviceTreeView._edit ) {
            m_pTreeView.ContextMenuStrip = m_pSiteViewContextMenu;
        }
        else {
            m_pTreeView.ContextMenuStrip = m_defaultContextMenuStrip;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if ( disposing )
        {
            try {
                // Runs before base disposal, so handlers are removed while the form is still
                // intact; the finalizer path skips it because it touches other managed objects.
                Destruct_();
            }
            finally {
                base.Dispose(true);
            }
        }
        else {
            base.Dispose(false);
        }
    }

// PRIVATE FUNCTION

    private unsafe void Destruct_()
    {
        // The tracker is a shared instance, so without these removals its events would keep this
        // form reachable and keep calling it.
        App.ActivePanelTracker.Instance.DeviceActiveChanged -= OnDevicesActiveChanged_;
        App.ActivePanelTracker.Instance.MapActiveChanged -= OnMapsActiveChanged_;
        App.ActivePanelTracker.Instance.WebLinkActiveChanged -= OnWebLinksActiveChanged_;

        if (m_pSiteViewContextMenu != null) {
            ((IDisposable)m_pSiteViewContextMenu).Dispose();
        }
        // Setting the field to null turns a second disposal into a no-op for the menu.
        m_pSiteViewContextMenu = null;
    }
    
    private void OnNodeDoubleClick_(object sender, TreeNodeMouseClickEventArgs e)
    {
        // ignore group nodes
        if (e.Node == null || e.Node.Nodes.Count > 0) {
            return;
        }

        // view this node in a viewpanel
        DeviceTreeNode pNode = e.Node as DeviceTreeNode;
        // A node whose own OnDoubleClick returns true has handled the click, so no panel is
        // opened.
        if ( pNode == null || pNode.OnDoubleClick() ) {
            return;
        }

        ClientRefObject pRef = pNode.ClientRefObjectList;
        if ( pRef != null ) {
            // If no view panel has focus, the double-click does nothing.
            App.ViewPanel pPanel = App.GuiManager.Instance.MainViewWindow.FocusedViewPanel;
            if ( pPanel != null ) {
                App.AddPanelOptions options = new App.AddPanelOptions();
                // Setting AddDuplicates to false keeps objects that are already shown in the panel
                // from being added a second time.
                options.AddDuplicates = false;
                pPanel.AddChildren(pRef, options);
            }
        }
    }

    // PRIVATE MEMBER VARIABLES
    private ContextMenuStrip m_pSiteViewContextMenu;
}

/// <summary>
/// Context menu for the system explorer tree; it adds an edit-sites entry to the items the base
/// context provides.
/// </summary>
public class SystemExplorerFormContext : DeviceTreeContext
{
    // CONSTRUCTOR / DESTRUCTOR
    public SystemExplorerFormContext(TreeView pTreeView) : base (pTreeView)
    {
    }

// PROTECTED FUNCTION

    protected override void AddItems_()
    {
        // The edit item and a separator are added first, so they appear above every base item.
        Items.Add(m_editItem);
        Items.Add(new ToolStripSeparator());
        
        base.AddItems_();
    }

// PRIVATE FUNCTION

    private void OnEditSiteViewClick_(object sender, EventArgs e)
    {
        // Delegates the work to the GuiManager singleton.
        App.GuiManager.Instance.EditSites();
    }

    /// <summary>
    /// Nothing of its own is released here; both paths simply pass through to base disposal.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if ( disposing )
        {
            try {
            }
            finally {
                base.Dispose(true);
            }
        }
        else {
            try {
            }
            finally {
                base.Dispose(false);
            }
        }
    }

    // PRIVATE MEMBER VARIABLES
    private ToolStripMenuItem m_editItem;
}
}
