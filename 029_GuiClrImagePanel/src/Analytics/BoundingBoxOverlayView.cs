/*
 * Shows a set of detection boxes over an image as a Canvas whose DataContext is a
 * BoundingBoxOverlay. Once that context is assigned, its BoundingBoxesChanged event rebuilds one
 * wrapper per supported render info along with a child canvas of text labels, and its selection
 * event updates the cursor and redraws. OnRender paints each wrapper's BoundingBox and then the
 * shown icons directly into this canvas's own drawing, so boxes are painted rather than added as
 * children, while labels are child elements. Dispose detaches both handlers and disposes the
 * context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;


namespace GuiClr.ImagePanel.Analytics
{
    public class BoundingBoxOverlayView : Canvas, IDisposable
    {

        public BoundingBoxOverlayView() : base()
        {
            DataContextChanged += OnDataContextChanged_;
        }

        public void ShowContextMenu()
        {
            // Only a selected classified-object box gets a context menu; when nothing is selected,
            // or the box is another kind, nothing happens.
            var selectedBoundingBoxInfo = m_dataContext.SelectedBoxInfo?.GenericBoxInfo as App.ClassifiedObjectBoundingBoxInfo;
            if (selectedBoundingBoxInfo != null)
            {
                var menu = new BoundingBoxContextMenuView(m_dataContext.ContextMenu, selectedBoundingBoxInfo);
            }
        }

        public void Dispose()
        {
            // The handlers come off before the context is disposed, and clearing the field makes a
            // repeated Dispose do nothing.
            if (m_dataContext != null)
            {
                m_dataContext.BoundingBoxesChanged -= OnBoundingBoxesChanged_;
                m_dataContext.BoundingBoxSelectionChanged -= OnBoundingBoxSelectionChanged_;

                m_dataContext.Dispose();
                m_dataContext = null;
            }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            // try to avoid blur on horizontal/vertical lines
            RenderOptions.SetEdgeMode(this, EdgeMode.Aliased);

            // draw the boxes at the bottom
            foreach (var wrapper in m_wrappers)
            {
                // All boxes go down first so every icon drawn next lies above every box; the order
                // follows m_wrappers, which holds SortedBoxes reversed.
                wrapper.BoundingBox.Draw(drawingContext);
            }

            // draw the icons on the top
            var iconWrappers = m_wrappers.OfType<IBoundingBoxWrapperWithIcon>();
            foreach (var wrapper in iconWrappers)
            {
                // An icon is drawn only when its render info implements IShowIcon and reports
                // ShowIcon, which ClassifiedObjectBoundingBoxRenderInfo sets on Select and clears
                // on Unselect.
                var showIconWrapper = wrapper.GenericRenderInfo as IShowIcon;
                if (showIconWrapper != null
                    && showIconWrapper.ShowIcon)
                    wrapper.Icon.Draw(drawingContext);
            }
        }

        private void OnDataContextChanged_(object sender, DependencyPropertyChangedEventArgs args)
        {
            // A new value that is not a BoundingBoxOverlay, null included, is ignored and the
            // earlier context stays in use.
            var dataContext = args.NewValue as BoundingBoxOverlay;
            if (dataContext != null)
            {
                m_dataContext = dataContext;
                m_dataContext.BoundingBoxesChanged += OnBoundingBoxesChanged_;
                m_dataContext.BoundingBoxSelectionChanged += OnBoundingBoxSelectionChanged_;
            }
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);

            // Passes the rendered size to the view model when the DataContext is a
            // MetadataOverlay.
            var overlayViewModel = DataContext as MetadataOverlay;
            if (overlayViewModel != null)
                overlayViewModel.ViewSize = sizeInfo.NewSize;
        }

        private void OnBoundingBoxSelectionChanged_(uint? objectId)
        {
            // Mouse.OverrideCursor applies across the whole application; null hands the choice of
            // cursor back to the elements.
            Mouse.OverrideCursor = m_dataContext.ShowMouseInteractionPointer ? Cursors.Hand : null;
            InvalidateVisual();
        }

        private void OnBoundingBoxesChanged_()
        {
            // Wrappers are rebuilt from scratch on every change, and the capacity is sized to the
            // box count so the adds below do not reallocate.
            m_wrappers.Clear();
            m_wrappers.Capacity = m_dataContext.SortedBoxes.Count();

            // render from bottom to top to support clicking on overlapping boxes
            foreach (var boundingBox in m_dataContext.SortedBoxes.Reverse())
            {
                // Picks the wrapper class from the render-info type; any other type gets no
                // wrapper and is not drawn.
                IBoundingBoxWrapper wrapper = null;
                if (boundingBox is ClassifiedObjectBoundingBoxRenderInfo)
                    wrapper = new ClassifiedObjectBoundingBoxWrapper(this);
                else if (boundingBox is TemperatureBoundingBoxRenderInfo)
                    wrapper = new TemperatureBoundingBoxWrapper(this);
                else if (boundingBox is BlackBodyBoundingBoxRenderInfo)
                    wrapper = new BlackBodyBoundingBoxWrapper(this);
                else if (boundingBox is UmdBoundingBoxRenderInfo)
                    wrapper = new UmdBoundingBoxWrapper(this);
                else if (boundingBox is UmdCellBoundingBoxRenderInfo)
                    wrapper = new UmdCellBoundingBoxWrapper(this);
                else if (boundingBox is ChipBoundingBoxRenderInfo)
                    wrapper = new ChipBoundingBoxWrapper(this);
                if (wrapper != null)
                {
                    // UpdateBoundingBox stores the render info, subscribes to its changes, and
                    // builds the box and its label.
                    wrapper.UpdateBoundingBox(boundingBox);
                    m_wrappers.Add(wrapper);
                }
            }

            // add a canvas of text blocks for improved svg export (i.e. appear before any svg path)
            Children.Clear();
            // The filter runs lazily, so Text is read by both Any and the loop; the list does not
            // change in between.
            var textWrappers = m_wrappers.Where(wrapper => wrapper.Text != null);
            if (textWrappers.Any())
            {
                var textCanvas = new Canvas();
                // All labels share one drop-shadow effect set on their parent canvas; FindResource
                // throws when the key is missing, so the null check only covers a resource that is
                // not an Effect.
                var effect = FindResource(k_dropShadowEffect) as Effect;
                if (effect != null)
                    textCanvas.Effect = effect;
                foreach (var wrapper in textWrappers)
                {
                    textCanvas.Children.Add(wrapper.Text);
                }
                // Children was cleared above, so labels from the previous rebuild do not remain.
                Children.Add(textCanvas);
            }

            // make sure to redraw things
            InvalidateVisual();
        }

        private BoundingBoxOverlay m_dataContext;
        /// <summary>
        /// Wrappers in draw order, rebuilt by OnBoundingBoxesChanged_.
        /// </summary>
        private List<IBoundingBoxWrapper> m_wrappers = new List<IBoundingBoxWrapper>();
        private static readonly string k_dropShadowEffect = "DropShadowEffect";
    }
}
