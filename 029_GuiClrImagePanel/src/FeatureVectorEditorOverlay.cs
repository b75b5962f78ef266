/*
 * Draws an editable mask over an image panel and lets the left mouse button change it cell by cell
 * or by rectangle. The panel's metadata feeds UpdateBounds_, which derives the grid size in cells
 * from the source ROI and the vector's scale, either in the direct mask way or, when
 * UseStreamGeometry is set, from the panel's motion feature vector. UpdateFeatureVectorVisual_
 * then builds a bitmap with one pixel per cell, and UpdateBitmap_ refills it after each edit.
 * OnRender stretches that bitmap over the control and draws the hover cell or drag rectangle on
 * top. Editing and zooming exclude each other: a non-None Mode forces the zoom state to NO_ZOOM,
 * any other zoom state resets Mode to None, and the mouse handlers do nothing while zoomed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using GuiClr.App;

namespace GuiClr.ImagePanel
{
/* 
 *==============================================================
 * 
 * : FeatureVectorEditor
 * 
 *==============================================================
 */ 
public class FeatureVectorEditorOverlay : FrameworkElement
{
    //
    //==============================================================
    public static readonly DependencyProperty UseStreamGeometryProperty = DependencyProperty.Register(
                                            "UseStreamGeometry",
                                            typeof(bool),
                                            typeof(FeatureVectorEditorOverlay),
                                            new UIPropertyMetadata(false));
    public static readonly DependencyProperty ModeProperty = DependencyProperty.Register(
                                            "Mode",
                                            typeof(FeatureVectorEditorMode),
                                            typeof(FeatureVectorEditorOverlay),
                                            new UIPropertyMetadata(
                                                FeatureVectorEditorMode.None,
                                                ModeChangedCallback_));
    public static readonly DependencyProperty FeatureVectorProperty = DependencyProperty.Register(
                                            "FeatureVector",
                                            typeof(FeatureVector),
                                            typeof(FeatureVectorEditorOverlay), 
                                            new UIPropertyMetadata(null, FeatureVectorPropertyChangedCallback));
    //
    //==============================================================
    public bool UseStreamGeometry
    {
        get { return (bool)GetValue(UseStreamGeometryProperty); }
        set { SetValue(UseStreamGeometryProperty, value); }
    }

    //
    //==============================================================
    public FeatureVectorEditorMode Mode
    {
        get { return (FeatureVectorEditorMode)GetValue(ModeProperty); }
        set { SetValue(ModeProperty, value); }
    }
    //
    //==============================================================
    private static void ModeChangedCallback_(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
    {
        if (!(dependencyObject is FeatureVectorEditorOverlay)) return;
        // Any editing mode switches zooming off, so mouse input reaches the editor rather than the
        // zoom handling.
        if ((FeatureVectorEditorMode)dependencyPropertyChangedEventArgs.NewValue != FeatureVectorEditorMode.None)
            GuiManager.Instance.GetStateManager().SetZoomState(ZoomState_t.NO_ZOOM);
    }

    public ICommand ModeSetRectangleCommand
    {
        // Each access builds a new command object bound to this overlay and to one mode.
        get { return(new FeatureVectorEditorModeCommand(FeatureVectorEditorMode.SetRectangle, this, Res.ResourceLoader.GetSvgSource("SvgIconsPixelToolsSetArea"))); }
    }

    public ICommand ModeClearRectangleCommand
    {
        get { return(new FeatureVectorEditorModeCommand(FeatureVectorEditorMode.ClearRectangle, this, Res.ResourceLoader.GetSvgSource("SvgIconsPixelToolsClearArea"))); }
    }

    public ICommand ModeSetPixelCommand
    {
        get { return (new FeatureVectorEditorModeCommand(FeatureVectorEditorMode.SetPixel, this, Res.ResourceLoader.GetSvgSource("SvgIconsPixelToolsDraw"))); }
    }

    public ICommand ModeClearAllCommand
    {
        // Fill-all and clear-all act at once on the whole vector instead of switching to a mouse
        // mode.
        get { return (new GuiClr.Command(() => { Fill_(false); }, null, null, null, null, null, Res.ResourceLoader.GetSvgSource("SvgIconsPixelToolsClearAll"))); }
    }

    public ICommand ModeSetAllCommand
    {
        get { return (new GuiClr.Command(() => { Fill_(true); }, null, null, null, null, null, Res.ResourceLoader.GetSvgSource("SvgIconsPixelToolsSetAll"))); }
    }

    private void Fill_(bool bFill)
    {
        if (FeatureVector == null) return;
        FeatureVector.Fill(bFill);
        // The bitmap is a separate copy of the vector's state, so every change to the vector must
        // be written into it again.
        UpdateBitmap_();
    }

    /// <summary>
    /// A grid coordinate in cells, also used as a width and height pair. A negative component marks
    /// it as invalid, and that is what "no cell under the mouse" means.
    /// </summary>
    private struct Block
    {
        public Block(int x, int y)
        {
            this = default(Block);
            X = x;
            Y = y;
        }
        public int X { get; set; }
        public int Y { get; set; }
        public bool IsValid { get { return X>=0 && Y>=0; } }
        public static Block Invalid { get { return new Block(-1, -1); } }
        public static bool operator ==(Block lhs, Block rhs) {
            return (lhs.X == rhs.X) && (lhs.Y == rhs.Y);
        }
        public static bool operator !=(Block lhs, Block rhs) {
            return !(lhs == rhs);
        }
        public override bool Equals(Object obj) {
            if (!(obj is Block)) return (false);
            Block b = (Block)obj;
            return (X == b.X) && (Y == b.Y);
        }
        public override int GetHashCode() {
            // The hash starts at 91 and then gives 91 + X, multiplied by 7, plus Y. For (2, 3)
            // that is 93 * 7 + 3 = 654.
            int hash = unchecked(13 * 7);
            hash = hash + X.GetHashCode();
            hash = hash * 7 + Y.GetHashCode();
            return(hash);
        }
    };

    //==============================================================
    public FeatureVectorEditorOverlay()
        : base()
    {
        Loaded += OnLoaded_;
        Unloaded += OnUnloaded_;
        // Nearest-neighbour scaling keeps each one-pixel cell a sharp square when OnRender
        // stretches the bitmap to the control size.
        RenderOptions.SetBitmapScalingMode(this, BitmapScalingMode.NearestNeighbor);
    }

    //==============================================================
	private void OnZoomStateChanged_(ZoomState_t oldState, ZoomState_t newState) 
    {
        if (newState == ZoomState_t.NO_ZOOM) return;
        // SetCurrentValue changes the effective value without removing any binding on Mode.
        SetCurrentValue(ModeProperty, FeatureVectorEditorMode.None);
	}

    //==============================================================
    private void OnLoaded_(object sender, RoutedEventArgs e)
    {
        var stateManager = GuiManager.Instance.GetStateManager();
        // Removing the handler before adding it keeps repeated Loaded events from subscribing
        // twice.
        stateManager.ZoomStateChanged -= OnZoomStateChanged_;
        stateManager.ZoomStateChanged += OnZoomStateChanged_;
        // Syncs Mode with the zoom state that already holds at load time, because no change event
        // will report it.
        OnZoomStateChanged_(ZoomState_t.NO_ZOOM, stateManager.GetZoomState());
        if (m_imagePanel != null)
            return; // Only called once
        // If no image panel is found, m_imagePanel stays null and the lookup is tried again on the
        // next Loaded.
        m_imagePanel = ImagePanel.GetImagePanel(this);
        if (m_imagePanel == null) return;
        m_imagePanel.MetadataChanged += UpdateBounds_;
        // Asks the panel to supply the motion feature vector, which the stream-geometry bounds
        // calculation reads.
        m_imagePanel.SendMotionFeatureVectors = true;
    }

    //==============================================================
    private void OnUnloaded_(object sender, RoutedEventArgs e)
    {
        GuiManager.Instance.GetStateManager().ZoomStateChanged -= OnZoomStateChanged_;
    }

    //==============================================================
    private void UpdateBounds_(IMetadata metadata) {
        bool bChanged = false;
        if (UseStreamGeometry)
            bChanged = UpdateBoundsStreamGeometry_(metadata);
        else
            bChanged = UpdateBoundsMotionMask_(metadata);
        // The bitmap and vector are rebuilt only when the bounds calculation reports a change, not
        // on every metadata update.
        if (bChanged) UpdateFeatureVectorVisual_();
    }

    //================================================================
	private bool UpdateBoundsMotionMask_(IMetadata metadata) {
        // If FeatureVector is null, this returns before m_rect is stored, so a later metadata
        // update with the same ROI still counts as a change.
        if (metadata.SourceRoi == m_rect) return (false);
        if (FeatureVector == null) return (false);
        // Changed
        m_rect = metadata.SourceRoi;
        m_blockSize.X = FeatureVector.ScaleX;
        m_blockSize.Y = FeatureVector.ScaleY;
        // The cell count is rounded up so that a partial cell at the right or bottom edge is
        // included. For example, a width of 1000 with 16-pixel cells gives 62.5, which becomes 63.
        m_size.X = (int)Math.Ceiling( (double)m_rect.Width / m_blockSize.X);
        m_size.Y = (int)Math.Ceiling( (double)m_rect.Height / m_blockSize.Y);
        // The offset is the ROI's top-left corner in whole cells, truncated. For example, Left =
        // 100 with 16-pixel cells gives 6. Mouse edits add this offset to map on-screen cells to
        // vector cells.
        m_offset.X = (int)(m_rect.Left / m_blockSize.X);
        m_offset.Y = (int)(m_rect.Top / m_blockSize.Y);
        return (true);
	}

    //================================================================
	private bool UpdateBoundsStreamGeometry_(IMetadata metadata) {
        // Nothing is skipped while the panel has no motion vector, because m_motionFeatureVector
        // then stays null. Every update recomputes in that case.
        if ((metadata.SourceRoi == m_rect) && (m_motionFeatureVector != null))
            return (false);
        m_motionFeatureVector = null;
        m_rect = metadata.SourceRoi;
        if (m_imagePanel.MotionFeatureVector!=null) {
            m_motionFeatureVector = m_imagePanel.MotionFeatureVector;
            Block rawBlockSizeInPixels = new Block() {
                X = m_motionFeatureVector.Width, 
                Y = m_motionFeatureVector.Height
            };
            Block scaledBlockSizeInPixels = new Block() {
                X = m_motionFeatureVector.ScaleX,
                Y = m_motionFeatureVector.ScaleY
            };
            Block regionSizeInPixels = new Block() {
                X = rawBlockSizeInPixels.X * scaledBlockSizeInPixels.X,
                Y = rawBlockSizeInPixels.Y * scaledBlockSizeInPixels.Y
            };
            // adjust for offset at right and/or bottom edge
            if (regionSizeInPixels.X > m_rect.Width) {
                // If the motion vector's width times its scale goes past the ROI, the width is
                // scaled down to fit. For example, 40 cells at a scale of 16 give 640 pixels. An
                // ROI of 608 then gives 40 * 608 / 640 = 38 cells, or 608 pixels.
                rawBlockSizeInPixels.X = (int)Math.Round(rawBlockSizeInPixels.X * m_rect.Width / (regionSizeInPixels.X));
                regionSizeInPixels.X = rawBlockSizeInPixels.X * scaledBlockSizeInPixels.X;
            }
            if (regionSizeInPixels.Y > m_rect.Height) {
                rawBlockSizeInPixels.Y = (int)Math.Round(rawBlockSizeInPixels.Y * m_rect.Height / (regionSizeInPixels.Y));
                regionSizeInPixels.Y = rawBlockSizeInPixels.Y * scaledBlockSizeInPixels.Y;
            }
            
            // Translate the rect dimensions that we get from the panel into 
            // the actual pixel counts that we need to represent on the screen
            m_size.X = (rawBlockSizeInPixels.X * scaledBlockSizeInPixels.X) / m_standardBlockSize.X; 
            // Dividing the fitted pixel extent by the standard 16-pixel cell gives the on-screen
            // grid. In the example above, 608 / 16 = 38.
            m_size.Y = (rawBlockSizeInPixels.Y * scaledBlockSizeInPixels.Y) / m_standardBlockSize.Y;
        }
        else {
            // Changed
            m_size.X = (int)Math.Ceiling((double)m_rect.Width / m_blockSize.X);
            m_size.Y = (int)Math.Ceiling((double)m_rect.Height / m_blockSize.Y);
        }
        m_offset.X = 0; // Not used in this mode
        m_offset.Y = 0; // Not used in this mode
        return (true);
	}

    //==============================================================
    protected void UpdateFeatureVectorVisual_() 
    {
        // Does nothing until a non-empty ROI and a non-zero grid exist. Otherwise the bitmap below
        // would have no pixels.
        if (m_rect.Height==0 && m_rect.Width==0)
            return;
        if (m_size.X==0 || m_size.Y==0)
            return;

        if (FeatureVector!=null) {
            if (UseStreamGeometry)
                FeatureVector.Initialize(m_size.X, m_size.Y, 0, 0, m_blockSize.X);
        } else
            SetCurrentValue(FeatureVectorProperty, new FeatureVector(m_size.X, m_size.Y, 0, 0, m_blockSize.X));
        // One Bgra32 pixel per grid cell at 96 DPI, so the bitmap's pixel size equals the cell
        // count.
        m_bitmap = new WriteableBitmap(m_size.X, m_size.Y, 96, 96, PixelFormats.Bgra32, null);
        UpdateBitmap_();
        InvalidateVisual();
    }

    //==============================================================
    private void UpdateBitmap_() {
        if (FeatureVector==null || m_bitmap==null) return;
        // Lock gives exclusive access to BackBuffer. Write fills it directly, and AddDirtyRect
        // followed by Unlock tells WPF to show the new contents.
        m_bitmap.Lock();
        if (UseStreamGeometry)
            FeatureVector.Write(m_bitmap.BackBuffer, 0, 0x4032FF32u, (ushort)m_size.X, (ushort)m_size.Y, 0, 0, m_bitmap.BackBufferStride);
        else
            FeatureVector.Write(m_bitmap.BackBuffer, 0, 0x4032FF32u, (ushort)m_size.X, (ushort)m_size.Y, (ushort)m_rect.Left, (ushort)m_rect.Top, m_bitmap.BackBufferStride);
        m_bitmap.AddDirtyRect(new Int32Rect(0, 0, m_size.X, m_size.Y));
        m_bitmap.Unlock();
    }

    //==============================================================
    protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
    {
        base.OnRenderSizeChanged(sizeInfo);
        // Cell rectangles are derived from RenderSize, so any size change needs a full redraw.
        InvalidateVisual();
    }

    //==============================================================
    protected override void OnRender(DrawingContext drawingContext)
    {
        drawingContext.DrawImage(m_bitmap, new Rect(0, 0, RenderSize.Width, RenderSize.Height));
        switch (Mode) {
         case FeatureVectorEditorMode.ClearRectangle:
         case FeatureVectorEditorMode.SetRectangle:
            Brush brush = Mode == FeatureVectorEditorMode.SetRectangle ? m_setBrush : m_clearBrush;
            Pen pen = Mode == FeatureVectorEditorMode.SetRectangle ? m_setPen : m_clearPen;
            // While dragging, the rectangle spans from the cell where the button went down to the
            // cell now under the mouse. When not dragging, only the hovered cell is outlined.
            if (m_bActive && m_currentBlock.IsValid && m_mouseDownBlock.IsValid) {
                Rect outlineRect = BlockToRect_(m_currentBlock);
                outlineRect.Union(BlockToRect_(m_mouseDownBlock));
                drawingContext.DrawRectangle(brush, pen, outlineRect);
            }
            else if (!m_bActive && m_currentBlock.IsValid) {
                drawingContext.DrawRectangle(brush, pen, BlockToRect_(m_currentBlock));
            }
            break;
         case FeatureVectorEditorMode.SetPixel:
            if (m_currentBlock.IsValid) {
                drawingContext.DrawRectangle(m_setBrush, m_setPen, BlockToRect_(m_currentBlock));
            }
            break;
         default:
            break;
        }
        base.OnRender(drawingContext);
    }

    //==============================================================
    protected override void OnMouseMove(System.Windows.Input.MouseEventArgs e) {
        base.OnMouseMove(e);
        if (GuiManager.Instance.GetStateManager().GetZoomState() != ZoomState_t.NO_ZOOM)
            return;
        bool bClip = Mode==FeatureVectorEditorMode.ClearRectangle || Mode==FeatureVectorEditorMode.SetRectangle;
        Block block = PointToBlock_(e.GetPosition(this), bClip);
        // Work is done only when the pointer enters a different cell. Moves within the same cell
        // change nothing.
        if (block == m_currentBlock) return;
        m_currentBlock = block;
        switch (Mode) {
         case FeatureVectorEditorMode.SetPixel:
            if (m_bActive) {
                // Dragging in SetPixel mode sets each cell the pointer passes through. Only cells
                // actually entered are set, so a fast move can skip cells between two events.
                if (block.IsValid) FeatureVector.SetRect(block.X + m_offset.X, block.Y + m_offset.Y, 1, 1, true);
                UpdateBitmap_();
            }
            break;
         default:
            break;
        }
        InvalidateVisual();
    }

    //==============================================================
    protected override void OnMouseLeave(System.Windows.Input.MouseEventArgs e) {
        base.OnMouseLeave(e);
        if (GuiManager.Instance.GetStateManager().GetZoomState() != ZoomState_t.NO_ZOOM)
            return;
        // During a drag the mouse is captured, so the end cell is kept even if the pointer leaves
        // the control.
        if (!m_bActive && m_currentBlock.IsValid) {
            m_currentBlock = Block.Invalid;
            InvalidateVisual();
        }
    }

    //==============================================================
    protected override void OnMouseDown(System.Windows.Input.MouseButtonEventArgs e) {
        base.OnMouseDown(e);
        if (GuiManager.Instance.GetStateManager().GetZoomState() != ZoomState_t.NO_ZOOM)
            return;
        if (e.ChangedButton != System.Windows.Input.MouseButton.Left)
            return;
        // The start cell is clipped to the control, so a press on the edge still starts at a valid
        // cell.
        m_mouseDownBlock = PointToBlock_(e.GetPosition(this), true);
        e.Handled = true;
        m_bActive = true;
        switch (Mode) {
         case FeatureVectorEditorMode.SetPixel:
            if (m_currentBlock.IsValid && FeatureVector != null)
                FeatureVector.SetRect(m_currentBlock.X + m_offset.X, m_currentBlock.Y + m_offset.Y, 1, 1, true);
            UpdateBitmap_();
            break;
         default: 
            break;
        }
        InvalidateVisual();
        // Capture keeps move and up events coming here if the drag goes outside the control.
        CaptureMouse();
    }

    //==============================================================
    protected override void OnMouseUp(System.Windows.Input.MouseButtonEventArgs e) {
        base.OnMouseUp(e);
        if (GuiManager.Instance.GetStateManager().GetZoomState() != ZoomState_t.NO_ZOOM)
            return;
        if (!m_bActive) return;
        m_bActive = false;
        switch (Mode) {
         case FeatureVectorEditorMode.SetRectangle:
         case FeatureVectorEditorMode.ClearRectangle:
            // The rectangle starts at the smaller corner, and each size is the difference plus one
            // so that both end cells are included. For example, a press at (5,2) and a release at
            // (3,4) give origin (3,2) and size 3x3, before the offset is added. The mode decides
            // between setting and clearing.
            if (FeatureVector != null)
            FeatureVector.SetRect(Math.Min(m_currentBlock.X + m_offset.X, m_mouseDownBlock.X + m_offset.X), 
                                  Math.Min(m_currentBlock.Y + m_offset.Y, m_mouseDownBlock.Y + m_offset.Y), 
                                  Math.Abs(m_currentBlock.X - m_mouseDownBlock.X) + 1,
                                  Math.Abs(m_currentBlock.Y - m_mouseDownBlock.Y) + 1, 
                                  Mode == FeatureVectorEditorMode.SetRectangle);
            UpdateBitmap_();
            break;
         default: 
            break;
        }
        InvalidateVisual();
        ReleaseMouseCapture();
    }

    //==============================================================
    private Block PointToBlock_(System.Windows.Point point, bool bClipToBounds) {
        // The on-screen size of one cell is the render size divided by the grid. For example, 640
        // pixels over 40 cells gives 16 pixels, so x = 100 falls in cell 6.
        Size blockSize = new Size(RenderSize.Width / m_size.X, RenderSize.Height / m_size.Y);
        if (bClipToBounds) {
            // Clipping keeps the point inside the control so that a drag outside it maps to an
            // edge cell instead of an invalid one.
            point.X = Math.Min(Math.Max(point.X, 0.0), RenderSize.Width - 1.0);
            point.Y = Math.Min(Math.Max(point.Y, 0.0), RenderSize.Height - 1.0);
        }
        // Without clipping, a point outside the control gives Block.Invalid, which hides the hover
        // outline.
        if (point.X < 0 || point.X > RenderSize.Width || point.Y < 0 || point.Y > RenderSize.Height)
            return (Block.Invalid);
        return (new Block((int)(point.X / blockSize.Width), (int)(point.Y / blockSize.Height)));
    }

    //==============================================================
    private Rect BlockToRect_(Block block) {
        Size blockSize = new Size(RenderSize.Width / m_size.X, RenderSize.Height / m_size.Y);
        // The inverse of PointToBlock_. It gives the on-screen rectangle covered by one grid cell.
        return (new Rect(block.X * blockSize.Width, block.Y * blockSize.Height, blockSize.Width, blockSize.Height));
    }

    //==============================================================
    public FeatureVector FeatureVector
    {
        get { return (FeatureVector)GetValue(FeatureVectorProperty); }
        set { SetValue(FeatureVectorProperty, value); }
    }
    
    //==============================================================
    private static void FeatureVectorPropertyChangedCallback(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
    {
        FeatureVectorEditorOverlay featureVectorEditor = dependencyObject as FeatureVectorEditorOverlay;
        if (featureVectorEditor == null) return;
        // Any vector assignment, including one from a binding, rebuilds the bitmap for the current
        // grid.
        featureVectorEditor.UpdateFeatureVectorVisual_();
    }

    //================================================================
    private Rect m_rect;
    /// <summary>
    /// The image panel is found on first load and reused afterwards. It supplies the metadata
    /// events and the motion feature vector.
    /// </summary>
    private ImagePanel m_imagePanel;
    /// <summary>
    /// m_size is the grid size in cells, and m_offset is the cell offset added to mouse cells
    /// before they reach the vector. Both start invalid until the first bounds update.
    /// </summary>
    private Block m_size = Block.Invalid, m_offset = Block.Invalid;

    private WriteableBitmap m_bitmap;
    /// <summary>
    /// True between a left-button press and its release. It separates dragging from hovering.
    /// </summary>
    private bool m_bActive;
    /// <summary>
    /// The cell under the pointer at the last move, or Invalid when the pointer is away from the
    /// control.
    /// </summary>
    private Block m_currentBlock = Block.Invalid;
    private Block m_mouseDownBlock = Block.Invalid;
    private Pen m_setPen = new Pen(new SolidColorBrush(Color.FromArgb(255, 50, 255, 50)), 2.0);
    private Brush m_setBrush = new SolidColorBrush(Color.FromArgb(255, 50, 255, 50));
    private Pen m_clearPen = new Pen(new SolidColorBrush(Color.FromArgb(255, 50, 50, 255)), 2.0);
    private Brush m_clearBrush = new SolidColorBrush(Color.FromArgb(255, 50, 50, 255));
    /// <summary>
    /// The fixed 16-pixel cell that divides the fitted pixel extents in stream-geometry mode.
    /// </summary>
    private Block m_standardBlockSize = new Block(16,16);
    /// <summary>
    /// The cell size used in mask mode. It starts at 16 and is replaced by the vector's scale on
    /// each bounds change.
    /// </summary>
    private Block m_blockSize = new Block(16,16);
    /// <summary>
    /// The panel's motion vector as last read. Null means the stream-geometry bounds are recomputed
    /// on the next metadata update.
    /// </summary>
    private FeatureVector m_motionFeatureVector;
}

}
