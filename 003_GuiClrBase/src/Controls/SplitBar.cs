/*
 * Implements a bar that slides along one axis, with its position held as a fraction Value from 0
 * to 1. UpdateLocation_ turns Value, BarSize and the control's extent into BarRect, and every
 * change to those inputs recomputes it and repaints. Moving the mouse over the bar marks it hot
 * and sets a resize cursor. A press on a hot bar starts a drag, mouse moves update Value from the
 * pointer and raise ValueChanged, and mouse up ends the drag.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GuiClr.Base.Controls{
  public class SplitBar: Control{
    private VoidHandler m_valueChanged;
    private Orientation m_orientation;
    private Rectangle   m_barRect;
    private int         m_barSize;
    private bool        m_bMovable;
    private int         m_minimum;
    private int         m_maximum;
    private float       m_value;
    private bool        m_bHot;
    private bool        m_bMoving;
    private int         m_movingOffset;

    /// <summary>
    /// Fields are set before the styles so that UpdateCursor_ and UpdateLocation_ see the defaults.
    /// The initial thickness comes from Module1.dtz.
    /// </summary>
    public SplitBar(){
      m_orientation= Orientation.Horizontal;
      m_barSize=Module1.dtz;
      m_bMovable=true;
      m_minimum=0;
      m_maximum=100;
      m_value=0.5f;
      m_bHot=false;
      m_bMoving=false;
      bool bSucceeded =false;
      try{
        // These styles buffer painting and route all of it through OnPaint, skipping a separate
        // background erase.
        SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

        SetStyle(ControlStyles.UserPaint, true);
        SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        {
          TabStop             = false;
          UpdateCursor_();
          UpdateLocation_();
        }
        bSucceeded      = true;
      }finally{
        if(!bSucceeded) Dispose(true);
      }
    }

    private void DisposeManaged_(){
    }

    private void DisposeUnmanaged_(){
    }

    /// <summary>
    /// Horizontal means the bar moves along X as a vertical strip.
    /// </summary>
    public Orientation Orientation{get {return m_orientation;} set{if(value!=m_orientation){m_orientation= value; UpdateCursor_(); UpdateLocation_(); Invalidate();}}}
    public bool Movable{
      [return: MarshalAs(UnmanagedType.U1)]
      get{
        return m_bMovable;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set{
        m_bMovable= value;
      }
    }

    public float Value{
      get{
        return m_value;
      }
      set{
        // Clamps to 0..1, so 1.5 becomes 1. Setting Value repaints but does not raise
        // ValueChanged.
        value=System.Math.Min(System.Math.Max(value, 0.0f), 1f);
        if((double)value!=(double)m_value){
          m_value= value;
          UpdateLocation_();
          {
            Invalidate();
          }
        }
      }
    }

    public event VoidHandler ValueChanged{
      // Synchronized accessors lock while combining delegates, so concurrent subscribe and
      // unsubscribe calls do not lose handlers.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add{m_valueChanged=(VoidHandler)Delegate.Combine(m_valueChanged, value);}
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove{m_valueChanged=(VoidHandler)Delegate.Remove(m_valueChanged, value);}
    }

    [SpecialName]
    protected void raise_ValueChanged(){
      m_valueChanged?.Invoke();
    }

    public int BarSize{
      get{
        return m_barSize;
      }
      set{
        int   item  = value;
        if(item!=m_barSize){
          m_barSize= item;
          UpdateLocation_();
          {
            Invalidate();
          }
        }
      }
    }

    public Rectangle BarRect{
      get{
        return m_barRect;
      }
    }

    protected override void OnPaint(PaintEventArgs e){
      PaintEventArgs  paintEventArgs= e;
      base.OnPaint(paintEventArgs);
      Color   color= SystemColors.Control;
      paintEventArgs.Graphics.Clear(color);
      Size  size=   Bounds.Size;
      paintEventArgs.Graphics.FillRectangle(SystemBrushes.ControlDarkDark,m_barRect);
    }

    protected override void OnMouseDown(MouseEventArgs e){
      MouseEventArgs  mouseEventArgs  = e;
      base.OnMouseDown(mouseEventArgs);
      // m_movingOffset records where the pointer grabbed the bar relative to its centre. With the
      // bar's left edge at 96, size 8 and pointer X at 101, it is 1.
      if(m_bHot){
        m_bMoving   = true;
        if(Horizontal_){
          m_movingOffset=mouseEventArgs.Location.X-m_barSize/2-m_barRect.Left;
        }else{
          m_movingOffset=mouseEventArgs.Location.Y-m_barSize/2-m_barRect.Top;
        }
      }
    }

    protected override void OnMouseMove(MouseEventArgs e){
      base.OnMouseMove(e);
      if(m_bMoving){
        // Removing the grab offset gives the bar centre. With min 4 and max 196, a centre of 100
        // gives t = 96 / 192 = 0.5.
        int   movingOffset=Horizontal_? e.Location.X-m_movingOffset: e.Location.Y-m_movingOffset;
        int   minimum=m_minimum;
        float t     = (float)(movingOffset-minimum)/(float)((float)m_maximum-(float)minimum);
        t           = System.Math.Min(System.Math.Max(t, 0), 1);
        if((double)t!=(double)m_value){
          m_value= t;
          UpdateLocation_();
          {
            Invalidate();
            // Update forces the repaint now, so the bar tracks the pointer during a drag.
            Update();
          }
          raise_ValueChanged();
        }
      }else{
        // Hover is tracked only while not dragging, and the cursor changes only when the hot flag
        // flips.
        bool  value   = Movable && m_barRect.Contains(e.Location);
        if(value!=m_bHot){
          m_bHot= value;
          UpdateCursor_();
        }
      }
    }

    protected override void OnMouseUp(MouseEventArgs e){
      base.OnMouseUp(e);
      m_bMoving= false;
    }

    protected override void OnSizeChanged(EventArgs e) {
      EventArgs   eventArgs = e;
      base.OnSizeChanged(eventArgs);
      UpdateLocation_();
      {
        Invalidate();
      }
    }

    protected bool Horizontal_{
      [return: MarshalAs(UnmanagedType.U1)]
      get{
        return m_orientation==Orientation.Horizontal;
      }
    }

    private void UpdateCursor_(){
      if(m_bMovable && m_bHot){
        Cursor    = Horizontal_? Cursors.SizeWE: Cursors.SizeNS;
      }else{
        Cursor            = null;
      }
    }

    /// <summary>
    /// The bar centre ranges from half its size to the extent minus half its size. For width 200,
    /// size 8 and Value 0.5, min is 4, max is 196 and offset is 192 * 0.5 = 96, giving
    /// Rectangle(96, 0, 8, Height).
    /// </summary>
    private void UpdateLocation_(){
      m_minimum         = m_barSize/2;
      int   height      = Horizontal_? Width: Height;
      int   width       = height - (m_barSize/2);
      m_maximum         = width;
      int   offset      = (int)((float)(m_maximum-m_minimum)*m_value);
      if (Horizontal_) {
        m_barRect       = new Rectangle(offset, 0, m_barSize, Height);
      } else{
        m_barRect       = new Rectangle(0, offset, Width, m_barSize);
      }
    }
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if(disposing){
        try {
          DisposeManaged_();
          return;
        }
        finally{
          base.Dispose(disposing: true);
        }
      }
      try{
        DisposeUnmanaged_();
      }
      finally{
        base.Dispose(false);
      }
    }
  }
}
