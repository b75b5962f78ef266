/*
 * Code-behind for an export view that combines an export queue tree view with a Telerik diagram
 * used as an annotation surface. Tree view drag events are passed to an ExportDragDropHandler,
 * which decides whether preview items can go onto exports or clips. Toolbox shapes are dragged or
 * picked onto the diagram, and text shapes take their font size and brush from the view model's
 * DrawingToolViewModel. Shape geometry is written under the "MyGeometry" key when serialized and
 * rebuilt when deserialized. Resizing the diagram scales every shape with it, and changing the
 * queue selection asks before annotations are cleared.
 */
using EagleClr;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.ViewWindow.Export.DrawingTool;
using GuiClr.ViewWindow.Export.Items;
using GuiClr.SystemTree;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.TreeView;
using Telerik.Windows.DragDrop;
using Telerik.Windows.Media.Imaging;
using System;
using System.Collections.Generic;

using System.IO;

using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Diagrams.Core;
using DragEventArgs = Telerik.Windows.DragDrop.DragEventArgs;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow.Export
{
    /// <summary>
    /// Interaction logic for ExportView.xaml
    /// </summary>
    public partial class ExportView : UserControl, IDisposable
    {
        /// <summary>
        /// Created once in the constructor and shared by the tree view's drag-initialize, drag-over
        /// and drop handlers, so any state it keeps between those phases belongs to this view.
        /// </summary>
        private ExportDragDropHandler m_dragAndDropHandler;


        public ExportView()
        {
            InitializeComponent();
            m_dragAndDropHandler = new ExportDragDropHandler();

            // Tree view handlers are registered in the constructor and removed again in Dispose;
            // the diagram and toolbox handlers are not removed there.
            DragDropManager.AddPreviewDragOverHandler(ExportQueueTreeView, Exports_PreviewDragOver_);
            DragDropManager.AddPreviewDropHandler(ExportQueueTreeView, ExportDrop_);

            DragDropManager.AddDragInitializeHandler(toolbox, OnDragInitialize_);
            DragDropManager.AddPreviewDragOverHandler(diagram, OnDragEnter_);

            // The true argument (handledEventsToo) lets the drag start even when a tree view item
            // has already marked the event handled.
            DragDropManager.AddDragInitializeHandler(ExportQueueTreeView, DragInitializedHandler_, true);

            // SerializationService.Default is a shared static instance, so this subscription keeps
            // the view reachable until ExampleUnloaded removes it.
            SerializationService.Default.ItemSerializing += DefaultSerializationService_ItemSerializing;
            diagram.PreviewAdditionalContentActivated += Diagram_PreviewAdditionalContentActivated;

        }

        /// <summary>
        /// Attaches edit and property handlers to every text shape among the context items each
        /// time additional content is activated; a null ContextItems collection is ignored.
        /// </summary>
        private void Diagram_PreviewAdditionalContentActivated(object sender, AdditionalContentActivatedEventArgs e)
        {
            if (e.ContextItems != null)
            {
                foreach (var item in e.ContextItems)
                {
                    if (item is RadDiagramTextShape shape)
                    {
                        shape.EndEdit += TextShape_EndEdit;
                        shape.BeginEdit += TextShape_BeginEdit;
                        shape.PropertyChanged += TextShape_PropertyChanged;
                    }
                }
            }
        }

        /// <summary>
        /// Each time editing starts, the shape takes the current font size and brush, so text
        /// follows whatever the drawing tool shows at that moment.
        /// </summary>
        private void TextShape_BeginEdit(object sender, RadRoutedEventArgs e)
        {
            if (this.DataContext is ExportViewModel viewModel)
            {
                if (sender is RadDiagramTextShape shape)
                {
                    shape.FontSize = viewModel.DrawingToolViewModel.SelectedFontSize;
                    shape.Foreground = viewModel.DrawingToolViewModel.CurrentBrushModel.CustomBrush;
                }
            }
        }

        /// <summary>
        /// Applies the same settings whenever any property of the shape changes, so its font and
        /// colour stay in step with the drawing tool after editing too.
        /// </summary>
        private void TextShape_PropertyChanged(object sender, PropertyEventArgs e)
        {
            if (this.DataContext is ExportViewModel viewModel)
            {
                if (sender is RadDiagramTextShape shape)
                {
                    shape.FontSize = viewModel.DrawingToolViewModel.SelectedFontSize;
                    shape.Foreground = viewModel.DrawingToolViewModel.CurrentBrushModel.CustomBrush;
                }
            }
        }

        private void TextShape_EndEdit(object sender, RadRoutedEditEventArgs e)
        {
            var shape = sender as RadDiagramTextShape;
            if (shape != null)
            {
                // Content that is null makes the ?. chain yield null, which is not equal to 0, so
                // only a shape whose text is empty is removed.
                if (shape.Content?.ToString().Length == 0)
                {
                    (shape.Parent as DiagramSurface)?.Children.Remove(shape);
                }
            }
        }


        /// <summary>
        /// Marks every preview drag-over on the diagram as handled without inspecting the payload.
        /// </summary>
        private void OnDragEnter_(object sender, DragEventArgs e)
        {
            e.Handled = true;
        }

        private void DragInitializedHandler_(object sender, DragInitializeEventArgs dragInitializeEventArgs)
        {
            m_dragAndDropHandler.InitializeHandler(dragInitializeEventArgs);
        }

        /// <summary>
        /// Builds the payload for a drag from the toolbox: a serialized copy of the shape inside
        /// the list item, its size, and a bitmap snapshot to use as the drag visual.
        /// </summary>
        private void OnDragInitialize_(object sender, DragInitializeEventArgs args)
        {
            args.AllowedEffects = DragDropEffects.All;
           
            // An exact type comparison, so a subclass of RadListBoxItem does not qualify.
            if (args.OriginalSource.GetType() == typeof(Telerik.Windows.Controls.RadListBoxItem))
            {
                var dragSource = (args.OriginalSource as RadListBoxItem).ChildrenOfType<RadDiagramShapeBase>().FirstOrDefault();
                if (dragSource != null)
                {
                    var originalSize = new Size(dragSource.ActualWidth, dragSource.ActualHeight);
                    // A shape that has not been laid out has zero size; no data is set then, and
                    // the drag carries nothing the diagram can drop.
                    if (originalSize.Width > 0 && originalSize.Height > 0)
                    {
                        args.Data = new DiagramDropInfo(originalSize,
                        SerializationService.Default.SerializeItems(new List<IDiagramItem>() { dragSource }));
                        // Centres the visual on the pointer. For example, a start point of (30,
                        // 20) on a 100×60 shape gives an offset of (-20, -10).
                        args.DragVisualOffset = new Point(args.RelativeStartPoint.X - originalSize.Width / 2.0, args.RelativeStartPoint.Y - originalSize.Height / 2.0);
                        args.DragVisual = new Image()
                        {
                            Source = new RadBitmap(dragSource).Bitmap,
                            Width = originalSize.Width,
                            Height = originalSize.Height
                        };
                    }
                }
            }
        }

        /// <summary>
        /// Resolves a tree view drop from the DataContext of the element under the pointer. A clip
        /// whose export is an indexed container is tried first, then any IDragDropContainer. If
        /// neither matches, the drop is cancelled.
        /// </summary>
        private void ExportDrop_(object sender, DragEventArgs e)
        {
            var handled = false;
            TreeViewDragDropOptions options = DragDropPayloadManager.GetDataFromObject(e.Data, TreeViewDragDropOptions.Key) as TreeViewDragDropOptions;
            if (options != null)
            {
                var previewItem = (options.DragSourceItem as FrameworkElement).DataContext as GuiClr.App.Export.IPreviewItem;
                if (previewItem != null)
                {
                    var elem = e.OriginalSource as FrameworkElement;
                    if (elem != null)
                    {
                        if (elem.DataContext is GuiClr.App.Clips.IExportClip clip)
                        {
                            if (clip.Export is GuiClr.Containers.IDragDropContainerIndexed dropContainerIndexed)
                            {
                                if (clip.Export is MultiClipExport multiClip)
                                {
                                    // Inserts at the target clip's position within a multi-clip
                                    // export; IndexOf returns -1 when the clip is not in Clips,
                                    // and that value is passed on unchanged.
                                    var dropIndex = multiClip.Clips.IndexOf(clip);
                                    m_dragAndDropHandler.ExportDrop(dropContainerIndexed, previewItem, options, dropIndex);
                                }
                                else
                                {
                                    m_dragAndDropHandler.ExportDrop(dropContainerIndexed, previewItem, options);
                                }
                                handled = true;
                            }
                            
                        }

                        // Reached when the target is not a clip, or when the clip's export is not
                        // indexed.
                        if (!handled && elem.DataContext is GuiClr.Containers.IDragDropContainer container)
                        {
                            m_dragAndDropHandler.ExportDrop(container, previewItem, options);
                            handled = true;
                        }
                    }
                }
                if(!handled)
                {
                    // With DropAction.None, the tree view does not apply its own drop, so
                    // unsupported targets leave the queue unchanged.
                    options.DropAction = DropAction.None;
                }
            }
        }

        /// <summary>
        /// Asks the handler to judge a drag only when the element under the pointer is bound to an
        /// IExport; other targets are left to the tree view's default behaviour.
        /// </summary>
        private void Exports_PreviewDragOver_(object sender, DragEventArgs e)
        {
            TreeViewDragDropOptions options = DragDropPayloadManager.GetDataFromObject(e.Data, TreeViewDragDropOptions.Key) as TreeViewDragDropOptions;
            if (options != null)
            {
                var previewItem = (options.DragSourceItem as FrameworkElement).DataContext as GuiClr.App.Export.IPreviewItem;
                if(previewItem != null)
                {
                    var elem = e.OriginalSource as FrameworkElement;
                    if (elem != null)
                    {
                        if (elem.DataContext is GuiClr.App.Export.IExport item)
                        {
                            m_dragAndDropHandler.Exports_PreviewDragOver(options, item, previewItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Despite its name, renders the diagram to a fixed 1920×1080 PNG and writes it to
        /// "image.png", relative to the process's current directory, replacing any existing file.
        /// </summary>
        private void ImportImageButtonClick(object sender, RoutedEventArgs e)
        {
            byte[] buffer;
            using (var stream = new System.IO.MemoryStream())
            {
                var width = 1920;
                var height = 1080;
                // At 96 DPI, one pixel equals one device-independent unit, so the diagram is drawn
                // at its layout size. Any part outside 1920×1080 is cut off.
                var tb = new RenderTargetBitmap(width, height, 96d, 96d, PixelFormats.Default);
                tb.Render(diagram);
                var frame = BitmapFrame.Create(tb);
                var encoder = new PngBitmapEncoder();


                encoder.Frames.Add(frame);
                encoder.Save(stream);
                // The encoder has written the whole PNG into the memory stream by this point, so
                // the bytes are copied out before the stream is disposed.
                buffer = stream.ToArray();
            }

            File.WriteAllBytes("image.png", buffer);
        }

        private void PointerToolButtonClick(object sender, RoutedEventArgs e)
        {
            diagram.ActiveTool = Telerik.Windows.Diagrams.Core.MouseTool.PointerTool;


        }

        private void PathToolButtonClick(object sender, RoutedEventArgs e)
        {
            this.diagram.ActiveTool = MouseTool.PathTool;
        }

        private void PencilToolButtonClick(object sender, RoutedEventArgs e)
        {
            this.diagram.ActiveTool = MouseTool.PencilTool;
        }

        /// <summary>
        /// Switches the diagram to the text tool and moves the current brush off the first entry of
        /// BrushesModels, which requires at least two entries.
        /// </summary>
        private void TextToolButtonClicked(object sender, RoutedEventArgs e)
        {
            this.diagram.ActiveTool = MouseTool.TextTool;
            if (this.DataContext is ExportViewModel viewModel)
            {
                if(viewModel.DrawingToolViewModel.CurrentBrushModel == viewModel.DrawingToolViewModel.BrushesModels[0])
                {
                    viewModel.DrawingToolViewModel.CurrentBrushModel = viewModel.DrawingToolViewModel.BrushesModels[1];
                }
            }
        }

        /// <summary>
        /// Closes the stroke colour drop-down as soon as a colour is clicked.
        /// </summary>
        private void StrokeBrushesGalleryMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            strokeButton.IsOpen = false;
        }

        private void FillBrushesGalleryMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            fillButton.IsOpen = false;
        }

        private void StrokeThicknessListBoxMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            strokeThicknessButton.IsOpen = false;
        }

        /// <summary>
        /// The fill-rule list sits under the fill button, so that button is the one closed here.
        /// </summary>
        private void FillRuleListBoxMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            fillButton.IsOpen = false;
        }

        /// <summary>
        /// Deselects any diagram item whenever the export button gains focus.
        /// </summary>
        private void ExportButtonGotFocus(object sender, RoutedEventArgs e)
        {
            diagram.SelectedItem = null;
        }

        /// <summary>
        /// Restores a shape pasted or dropped onto the diagram. The geometry comes from
        /// "MyGeometry", written by DefaultSerializationService_ItemSerializing, and the brushes
        /// come from the current drawing tool rather than from the serialized values. The pointer
        /// tool is reselected for every deserialized shape, of any type.
        /// </summary>
        private void DiagramShapeDeserialized(object sender, ShapeSerializationRoutedEventArgs e)
        {
            if (e.Shape is RadDiagramShape shape)
            {
               
                    var viewModel = this.DataContext as ExportViewModel;
                    var geom = e.SerializationInfo["MyGeometry"];
                    if (geom != null)
                    {
                        shape.Geometry = GeometryParser.GetGeometry(geom.ToString());
                        shape.Background = viewModel.DrawingToolViewModel.CurrentBrushModel.CustomBrush;
                        shape.Stroke = viewModel.DrawingToolViewModel.CurrentStrokeModel.CustomBrush;
                        shape.StrokeThickness = 0.5;
                    }
            }

            diagram.ActiveTool = MouseTool.PointerTool;
            pointerToolButton.IsChecked = true;
        }

        /// <summary>
        /// Stores shape geometry as invariant-culture text, so the parser reads "1.5" regardless of
        /// the locale's decimal separator.
        /// </summary>
        private void DefaultSerializationService_ItemSerializing(object sender, SerializationEventArgs<IDiagramItem> e)
        {
            if (e.Entity is RadDiagramShape)
            {
                var shape = e.Entity as RadDiagramShape;
                if (shape != null && shape.Geometry != null)
                {
                    string result = (e.Entity as RadDiagramShape).Geometry.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    e.SerializationInfo["MyGeometry"] = result;
                }
            }
        }

        /// <summary>
        /// Removes the handler from the shared static service so that it stops firing for this view
        /// after unloading.
        /// </summary>
        private void ExampleUnloaded(object sender, RoutedEventArgs e)
        {
            SerializationService.Default.ItemSerializing -= DefaultSerializationService_ItemSerializing;
        }

        /// <summary>
        /// Each change to an ExportViewModel gives the view model a new proxy wrapping this same
        /// diagram.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if(this.DataContext is ExportViewModel viewModel)
            {
                var diagramProxy = new RadDiagramProxy(diagram);
                viewModel.AddDiagram(diagramProxy);
            }
        }

        /// <summary>
        /// Scales every shape by the ratio of new size to old size. For example, going from 800×600
        /// to 1000×600 gives deltaX 1.25, so a shape at X 100 that is 80 wide moves to X 125 and
        /// becomes 100 wide. The first layout has a previous size of zero and is skipped, which
        /// avoids dividing by zero.
        /// </summary>
        private void RadDiagram_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var oldSize = e.PreviousSize;
            if (e.PreviousSize.Width != 0 && e.PreviousSize.Height != 0)
            {
                var deltaX = (e.NewSize.Width) / (e.PreviousSize.Width);
                var deltaY = (e.NewSize.Height) / (e.PreviousSize.Height);

                // ToList takes a snapshot, so the loop does not iterate the live collection while
                // it changes the shapes.
                diagram.Shapes.ToList().ForEach(x =>
                {
                    x.Position = new Point(x.Position.X * deltaX, x.Position.Y * deltaY);
                    x.Width = x.ActualBounds.Width * deltaX;
                    x.Height = x.ActualBounds.Height * deltaY;
                });
            }
        }

        /// <summary>
        /// Adds a 180×100 shape for the picked gallery item, using the current fill and stroke
        /// brushes. The top-left corner is the centre minus the full width and height, so on a
        /// 1000×600 diagram it lands at (320, 200) and its bottom-right corner sits at the centre.
        /// </summary>
        private void Toolbox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is RadListBox listBox)
            {
                if (listBox.SelectedItem is ShapeGalleryItemViewModel shapeItem)
                {
                    if (this.DataContext is ExportViewModel viewModel)
                    {
                        var diagramShape = new RadDiagramShape() { Width = 180, Height = 100,
                            Position = new Point() { X = (diagram.ActualWidth / 2) - 180, Y = ((diagram.ActualHeight / 2) - 100) },
                            Content = "",
                            Geometry = shapeItem.CustomGeometry,
                            Background = viewModel.DrawingToolViewModel.CurrentBrushModel.CustomBrush,
                            Stroke = viewModel.DrawingToolViewModel.CurrentStrokeModel.CustomBrush,
                            StrokeThickness = 0.5
                        };

                        diagram.Items.Add(diagramShape);
                        diagram.ActiveTool = MouseTool.PointerTool;
                        pointerToolButton.IsChecked = true;
                        // Clearing the selection lets the same gallery item be picked again,
                        // because picking it again raises SelectionChanged once more.
                        listBox.SelectedItem = null;
                        shapesButton.IsOpen = false;
                    }
                }
            }
        }

        /// <summary>
        /// Before the queue selection changes, a visible diagram that holds annotations needs
        /// confirmation. Answering No cancels the change by marking the event handled; answering
        /// Yes clears the diagram and lets the change proceed.
        /// </summary>
        private void ExportQueueTreeView_PreviewSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(diagram.Visibility == Visibility.Visible && diagram?.Items.Count > 0)
            {
                if (!DialogManager.ShowModalMessageBox(Localization.GetString("ExportAnnotateWarningMessage"), Localization.GetString("ExportAnnotateWarningHeader"), GuiClr.Controls.DialogManager.Buttons.YesNo, GuiClr.Controls.DialogManager.Icon.Warning))
                {
                    e.Handled = true;
                    return;
                }
                else
                {
                    diagram.Visibility = Visibility.Visible;
                    diagram.Clear();
                }
            }
        }

        #region IDisposable

        /// <summary>
        /// Disposes the preview panels, removes the three tree view drag handlers added in the
        /// constructor, and drops the DataContext binding.
        /// </summary>
        public void Dispose()
        {
            m_systemTreeObjectPicker?.Dispose();
            m_multiDeviceImagePanelPreview?.Dispose();
            m_previewImagePanel?.Dispose();
            ExportPlaybackImagePanel?.Dispose();

            // Remove event handlers
            DragDropManager.RemovePreviewDragOverHandler(ExportQueueTreeView, Exports_PreviewDragOver_);
            DragDropManager.RemovePreviewDropHandler(ExportQueueTreeView, ExportDrop_);
            DragDropManager.RemoveDragInitializeHandler(ExportQueueTreeView, DragInitializedHandler_);

            this.DataContext = null;
        }
        #endregion
    }
}
