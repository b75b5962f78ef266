/*
 * Covers the image panel with one hidden, paint-disabled child control per monitor, and at least
 * one when the monitor count is zero. Each child forwards its mouse, keyboard and drag events to
 * this control, so callers handle input in one place. Mouse coordinates are shifted by the child's
 * Left and Top into this control's client space. The children are added to Controls and also kept
 * in a list that ChildWindows returns directly.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GuiClr.Common.Forms;




namespace GuiClr.ImagePanel
{
  public class ImagePanelWindows : PaintFreeUserControl
  {
    public ImagePanelWindows( )
    {
      m_controls = new List<Control>( );
      // A failure while building the children disposes the base and rethrows, so no partly built
      // control is left behind.
      try { Construct_( ); } catch { base.Dispose( true ); throw; }
    }

    public List<Control>     ChildWindows
    {
      get { return m_controls; }
    }

    /// <summary>
    /// The loop counts down from the monitor count, clamped to at least 1, creating one child on
    /// each pass; with two monitors it runs for i = 2 and i = 1.
    /// </summary>
    private void    Construct_()
    {
      // controls allocated based on number of screens
      for( uint i = Math.Max( (uint)GetSystemMetrics( SM_CMONITORS ), 1u ); i > 0; --i )
      {
        PaintFreeUserControl c = new PaintFreeUserControl();

              c.DisablePaint();

              c.MouseEnter  += new EventHandler     ( OnMouseEnter_ );
              c.MouseLeave  += new EventHandler     ( OnMouseLeave_ );

              c.MouseUp     += new MouseEventHandler( OnMouseUp_ );
              c.MouseDown   += new MouseEventHandler( OnMouseDown_ );
              c.MouseMove   += new MouseEventHandler( OnMouseMove_ );
              c.MouseWheel  += new MouseEventHandler( OnMouseWheel_ );
              c.MouseClick  += new MouseEventHandler( OnMouseClick_ );
              c.MouseDoubleClick += new MouseEventHandler( OnMouseDoubleClick_ );

              c.KeyDown     += new KeyEventHandler  ( OnKeyDown_ );
              c.KeyUp       += new KeyEventHandler  ( OnKeyUp_ );

              c.DragEnter   += new DragEventHandler ( OnDragEnter_ );
              c.DragOver    += new DragEventHandler ( OnDragOver_ );
              c.DragDrop    += new DragEventHandler ( OnDragDrop_ );

        // Children start hidden; ChildWindows gives callers the list they use to position and show
        // them.
        c.Visible = false;

        Controls.Add( c );
        m_controls.Add( c );
      }
    }
    private void    Destruct_()
    {
    }

    private void    OnMouseEnter_ ( object sender, EventArgs e )  { OnMouseEnter(e); }
    private void    OnMouseLeave_ ( object sender, EventArgs e )  { OnMouseLeave(e); }
    
    /// <summary>
    /// A child at Left 1920 and Top 0 reporting (10,20) is forwarded as (1930,20).
    /// </summary>
    private void    OnMouseUp_    ( object sender, MouseEventArgs e )
    {
      Control     c = sender as Control; if( c == null ) return;
      MouseEventArgs e2 = new MouseEventArgs(e.Button,e.Clicks,c.Left+e.X,c.Top+e.Y,e.Delta);
      OnMouseUp(e2);
    }
    /// <summary>
    /// Mouse down calls the base implementation directly, so overrides of OnMouseDown in this class
    /// are bypassed; wheel events below are handled the same way.
    /// </summary>
    private void    OnMouseDown_  ( object sender, MouseEventArgs e )
    {
      Control     c = sender as Control; if( c == null ) return;
      MouseEventArgs e2 = new MouseEventArgs(e.Button,e.Clicks,c.Left+e.X,c.Top+e.Y,e.Delta);
      base.OnMouseDown(e2);
    }
    private void    OnMouseMove_  ( object sender, MouseEventArgs e )
    {
      Control     c = sender as Control; if( c == null ) return;
      MouseEventArgs e2 = new MouseEventArgs(e.Button,e.Clicks,c.Left+e.X,c.Top+e.Y,e.Delta);
      OnMouseMove(e2);
    }
    private void    OnMouseWheel_ ( object sender, MouseEventArgs e )
    {
      Control     c = sender as Control; if( c == null ) return;
      MouseEventArgs e2 = new MouseEventArgs(e.Button,e.Clicks,c.Left+e.X,c.Top+e.Y,e.Delta);
      base.OnMouseWheel(e2);
    }
    private void    OnMouseClick_ ( object sender, MouseEventArgs e )
    {
      Control     c = sender as Control; if( c == null ) return;
      MouseEventArgs e2 = new MouseEventArgs(e.Button,e.Clicks,c.Left+e.X,c.Top+e.Y,e.Delta);
      OnMouseClick(e2);
    }
    private void    OnMouseDoubleClick_ ( object sender, MouseEventArgs e )
    {
      Control     c = sender as Control; if( c == null ) return;
      MouseEventArgs e2 = new MouseEventArgs(e.Button,e.Clicks,c.Left+e.X,c.Top+e.Y,e.Delta);
      OnMouseDoubleClick(e2);
      }
    
    /// <summary>
    /// Key and drag events carry no coordinates, so they are forwarded unchanged.
    /// </summary>
    private void    OnKeyDown_    ( object sender, KeyEventArgs e ) { OnKeyDown(e); }
    private void    OnKeyUp_      ( object sender, KeyEventArgs e ) { OnKeyUp(e); }
    
    private void    OnDragEnter_  ( object sender, DragEventArgs e ) { OnDragEnter(e); }
    private void    OnDragOver_   ( object sender, DragEventArgs e ) { OnDragOver(e); }
    private void    OnDragDrop_   ( object sender, DragEventArgs e )  { OnDragDrop(e); }

    /// <summary>
    /// GetSystemMetrics with SM_CMONITORS returns the number of display monitors on the desktop.
    /// </summary>
    [DllImport( "user32.dll" )]
    private static extern int GetSystemMetrics( int index );

    private const int          SM_CMONITORS = 80;
    
    private readonly List<Control>      m_controls;
  }
}
