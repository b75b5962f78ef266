/*
 * Hosts one EventPanel as the log setup page. AddControls_ creates the panel at a default size and
 * marks the page operational, AnchorControls_ lets the panel stretch with the window, and each
 * device-and-server selection hands the chosen server to the panel. The page holds no native state
 * of its own, so disposal only forwards to the base page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GuiClr;
using GuiClr.Base;
using GuiClr.Base.Helpers;
using GuiClr.Client.Forms;
using NativeHandles;
using GuiClr.Client.Controls;


namespace GuiClr
{
    namespace Client
    {
        namespace SetupWindows
        {
            class LogSetupPage : SetupPage
            {
                
                /// <summary>
                /// EventPanel
                /// </summary>
                EventPanel m_pEventPanel;
                    
                public LogSetupPage()
                {
                }
                
                /// <summary>
                /// Destructor
                /// </summary>
                void Destructor_()
                {
                }
                                  
                /// <summary>
                /// Construct
                /// </summary>
                void Construct_()
                {
                }
                
                /// <summary>
                /// Destruct
                /// </summary>
                void Destruct_()
                {
                }
                
                /// <summary>
                /// Get the image for this page
                /// </summary>
                public static Image GetImage()
                {
                    // Loads the page icon from resources under the key "Log". The method is
                    // static, so the icon can be fetched without building a page.
                    return ResourceLoader.GetBitmap("Log");                
                }

                /// <summary>
                /// SelectDeviceAndServer
                /// </summary>
                protected override unsafe void OnSelectDeviceAndServer_()
                {
                    // Needs AddControls_ to have run first, because before that m_pEventPanel is
                    // still null.
                    m_pEventPanel.SetServer(GetSelectedServer());
                }

                /// <summary>
                /// Indicate whether this page supports resizing in horizontal dimension
                /// </summary>
                public override Boolean SupportsWindowResizing()
                {
                    // Agrees with AnchorControls_, which pins the event panel to all four edges so
                    // it grows with the window.
                    return true;
                }

                protected override void AddControls_()
                {
                    m_pEventPanel = new EventPanel();
                    
                    // The starting size comes from the Module1 default constants, and anchoring
                    // later lets the panel follow the page size.
                    Rectangle bounds = new Rectangle(0, 0, global::Module1.kEventPanelDefaultWidth, global::Module1.kEventPanelDefaultHeight);
                    m_pEventPanel.Bounds = bounds;
                    
                    this.Controls.Add(m_pEventPanel);
                    
                    // The page is marked operational as soon as the panel is added, with no
                    // further loading step in this page.
                    SetPageState_(CmnClient.SetupPageState_t.operational);
                }
                
                protected override void AnchorControls_()
                {
                    // Base anchoring runs first. The panel is then pinned left, top, right and
                    // bottom, so it stretches in both directions when the window is resized.
                    base.AnchorControls_();
                    
                    m_pEventPanel.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
                }
                
                /// <summary>
                /// Finalizer
                /// </summary>
                void Finalizer_()
                {
                }
                
                /// <summary>
                /// Dispose(bool)
                /// </summary>
                protected override void Dispose(Boolean b)
                {
                    // Both branches only pass the same flag on to the base page inside a finally,
                    // because this page releases nothing of its own.
                    if (b)
                    {
                        try
                        {
                        }
                        finally
                        {
                            base.Dispose(true);
                        }
                    }
                    else
                    {
                        try
                        {
                        }
                        finally
                        {
                            base.Dispose(false);
                        }
                    }
                }
            }       
        }
    }
}
