/*
 * Code-behind for a drawing surface built on a Telerik RadDiagram, driven by the
 * DrawingToolViewModel of a LiveSnapshotViewModel data context. Toolbox items are dragged in as
 * serialized shapes. Their geometry is written under a "MyGeometry" key while serializing and read
 * back on deserializing, where the current brushes are applied. Text shapes take their font size
 * and brush from the view model whenever they are edited or change. Other handlers switch the
 * active mouse tool, close dropdowns after a pick, scale shapes when the diagram resizes, add a
 * shape when a gallery item is chosen and render the diagram to a PNG file.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Controls.Diagrams.Extensions;
using Telerik.Windows.Diagrams.Core;
using Telerik.Windows.DragDrop;
using Telerik.Windows.Media.Imaging;
using Image = System.Windows.Controls.Image;
using Path = System.Windows.Shapes.Path;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using DragEventArgs = Telerik.Windows.DragDrop.DragEventArgs;

namespace GuiClr.ViewWindow.Export.LiveSnapshot
{
    /// <summary>
    /// Interaction logic for LiveSnapshotView.xaml
    /// </summary>
    public partial class LiveSnapshotView
    {
        public LiveSnapshotView()
        {
            InitializeComponent();
            DragDropManager.AddDragInitializeHandler(toolbox, OnDragInitialize_);
            DragDropManager.AddPreviewDragOverHandler(diagram, OnDragEnter_);
            // The default serialization service is shared, so this handler is removed again in
            // ExampleUnloaded.
            SerializationService.Default.ItemSerializing += DefaultSerializationService_ItemSerializing;
            diagram.PreviewAdditionalContentActivated += Diagram_PreviewAdditionalContentActivated;
        }

        /// <summary>
        /// Hooks edit and property handlers onto each text shape in the activated context items, so
        /// shapes gain the handlers only once they are activated.
        /// </summary>
        private void Diagram_PreviewAdditionalContentActivated(object sender, AdditionalContentActivatedEventArgs e)
        {
            foreach (var contextItem in e.ContextItems)
            {
                if (contextItem is RadDiagramTextShape textShape)
                {
                    textShape.EndEdit += TextShape_EndEdit;
                    textShape.BeginEdit += TextShape_BeginEdit;
                    textShape.PropertyChanged += TextShape_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Applies the toolbar's font size and brush as editing starts, so text typed into the
        /// shape matches the current settings.
        /// </summary>
        private void TextShape_BeginEdit(object sender, RadRoutedEventArgs e)
        {
            if (DataContext is LiveSnapshotViewModel liveSnapshotViewModel)
            {
                if (sender is RadDiagramTextShape textShape)
                {
                    textShape.FontSize = liveSnapshotViewModel.DrawingToolViewModel.SelectedFontSize;
                    textShape.Foreground = liveSnapshotViewModel.DrawingToolViewModel.CurrentBrushModel.CustomBrush;
                }
            }
        }

        /// <summary>
        /// Re-applies the same font size and brush on every property change. This keeps a text
        /// shape's look tied to the view model rather than to values set on the shape itself.
        /// </summary>
        private void TextShape_PropertyChanged(object sender, Telerik.Windows.Diagrams.Core.PropertyEventArgs e)
        {
            if (DataContext is LiveSnapshotViewModel liveSnapshotViewModel)
            {
                if (sender is RadDiagramTextShape textShape)
                {
                    textShape.FontSize = liveSnapshotViewModel.DrawingToolViewModel.SelectedFontSize;
                    textShape.Foreground = liveSnapshotViewModel.DrawingToolViewModel.CurrentBrushModel.CustomBrush;
                }
            }
        }

        private void TextShape_EndEdit(object sender, RadRoutedEditEventArgs e)
        {
            if (sender is RadDiagramTextShape textShape)
            {
                // A shape left with empty text is removed from its surface. Null content yields a
                // null length, which is not equal to 0, so such a shape stays.
                if (textShape.Content?.ToString().Length == 0)
                {
                    var parent = textShape.Parent as DiagramSurface;
                    parent?.Children.Remove(textShape);
                }
            }
        }

        private void OnDragEnter_(object sender, DragEventArgs e)
        {
            // Marks the preview drag-over as handled so the event goes no further along its route.
            e.Handled = true;
        }

        private void OnDragInitialize_(object sender, DragInitializeEventArgs args)
        {
            args.AllowedEffects = System.Windows.DragDropEffects.All;
            // Uses an exact type check, so subclasses of RadListBoxItem start no drag data.
            if (args.OriginalSource.GetType() == typeof(RadListBoxItem))
            {
                RadDiagramShapeBase itemToDrag =
                    (args.OriginalSource as RadListBoxItem).ChildrenOfType<RadDiagramShapeBase>().FirstOrDefault();
                if (itemToDrag != null)
                {
                    Size s = new Size(itemToDrag.ActualWidth, itemToDrag.ActualHeight);
                    // A shape not yet laid out has zero size and produces no drag payload.
                    if (s.Width > 0 && s.Height > 0)
                    {
                        // The item passes through SerializationService.Default, so
                        // DefaultSerializationService_ItemSerializing adds its geometry to the
                        // payload.
                        args.Data = new DiagramDropInfo(s, SerializationService.Default.SerializeItems(
                            new List<IDiagramItem>
                            {
                                itemToDrag
                            }));

                        // Centres the drag image on the pointer. Example: a start point of (100,
                        // 40) on a 180x100 shape gives an offset of (10, -10).
                        args.DragVisualOffset = new Point(args.RelativeStartPoint.X - (s.Width/2),
                            args.RelativeStartPoint.Y - (s.Height/2));

                        args.DragVisual = new Image()
                        {
                            Source = new RadBitmap(itemToDrag).Bitmap,
                            Width = s.Width,
                            Height = s.Height
                        };
                    }
                }
            }
        }

        /// <summary>
        /// Renders the diagram at a fixed 1920x1080 at 96 dpi, whatever its on-screen size,
        /// PNG-encodes it and writes it to a relative path in the current directory.
        /// </summary>
        private void ImportImageButtonClick(object sender, RoutedEventArgs e)
        {
            byte[] result;
            using (var ms = new MemoryStream())
            {
                RenderTargetBitmap rtb =
                    new RenderTargetBitmap(1920, 1080, 96.0, 96.0, PixelFormats.Default);
                rtb.Render(this.diagram);

                PngBitmapEncoder encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(rtb));

                encoder.Save(ms);
                // Copies the encoded bytes out before the stream is disposed.
                result = ms.ToArray();
            }

            // Overwrites any existing file of that name.
            File.WriteAllBytes("image.png", result);
        }

        private void PointerToolButtonClick(object sender, RoutedEventArgs e)
        {
            this.diagram.ActiveTool = MouseTool.PointerTool;
        }

        private void PathToolButtonClick(object sender, RoutedEventArgs e)
        {
            this.diagram.ActiveTool = MouseTool.PathTool;
        }

        private void PencilToolButtonClick(object sender, RoutedEventArgs e)
        {
            this.diagram.ActiveTool = MouseTool.PencilTool;
        }

        private void TextToolButtonClicked(object sender, RoutedEventArgs e)
        {
            this.diagram.ActiveTool = MouseTool.TextTool;
            if (DataContext is LiveSnapshotViewModel liveSnapshotViewModel)
            {
                // When the first brush is current, the second is selected for text instead.
                if (liveSnapshotViewModel.DrawingToolViewModel.CurrentBrushModel ==
                    liveSnapshotViewModel.DrawingToolViewModel.BrushesModels[0])
                {
                    liveSnapshotViewModel.DrawingToolViewModel.CurrentBrushModel =
                        liveSnapshotViewModel.DrawingToolViewModel.BrushesModels[1];
                }
            }
        }

        private void StrokeBrushesGalleryMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            (this.strokeButton as RadGeometryDropDownButton).IsOpen = false;
        }

        private void FillBrushesGalleryMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            (this.fillButton as RadGeometryDropDownButton).IsOpen = false;
        }

        private void StrokeThicknessListBoxMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            (this.strokeThicknessButton as RadGeometryDropDownButton).IsOpen = false;
        }

        private void ExportButtonGotFocus(object sender, RoutedEventArgs e)
        {
            // Clears the selection when the export button gets focus.
            this.diagram.SelectedItem = null;
        }

        private void ShapesListBoxMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            (this.shapesButton as RadGeometryDropDownButton).IsOpen = false;
        }

        private void FillRuleListBoxMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            (this.fillButton as RadGeometryDropDownButton).IsOpen = false;
        }

        private void Undo(object sender, RoutedEventArgs e)
        {
            this.diagram.Undo();
        }

        private void Redo(object sender, RoutedEventArgs e)
        {
            this.diagram.Redo();
        }

        /// <summary>
        /// Rebuilds a dropped shape from its "MyGeometry" string. Its background takes the colour
        /// of the current brush when that is a SolidColorBrush, or white otherwise, in a new brush
        /// so shapes share no brush instance. The stroke comes from the current stroke model, and
        /// the pointer tool is restored for any kind of shape.
        /// </summary>
        private void DiagramShapeDeserialized(object sender, ShapeSerializationRoutedEventArgs e)
        {
            if (e.Shape is RadDiagramShape diagramShape)
            {
                var liveSnapshotViewModel = DataContext as LiveSnapshotViewModel;
                var background = liveSnapshotViewModel?.DrawingToolViewModel.CurrentBrushModel.CustomBrush as
                    SolidColorBrush;
                if (background == null)
                {
                    background = new SolidColorBrush(Colors.White);
                }

                var serializedMyGeometry = e.SerializationInfo["MyGeometry"];
                if (serializedMyGeometry != null)
                {
                    diagramShape.Geometry = Telerik.Windows.Controls.GeometryParser.GetGeometry(serializedMyGeometry.ToString());
                    diagramShape.Background = new SolidColorBrush() {Color = background.Color};
                    if (liveSnapshotViewModel != null)
                    {
                        diagramShape.Stroke = liveSnapshotViewModel.DrawingToolViewModel.CurrentStrokeModel.CustomBrush;
                    }
                    diagramShape.StrokeThickness = 0.5;
                }
            }

            this.diagram.ActiveTool = MouseTool.PointerTool;
            this.pointerToolButton.IsChecked = true;

        }

        private void DefaultSerializationService_ItemSerializing(object sender, SerializationEventArgs<IDiagramItem> e)
        {
            if (e.Entity is RadDiagramShape)
            {
                var shape = e.Entity as RadDiagramShape;

                if (shape != null)
                {
                    if (shape.Geometry != null)
                    {
                        string serializedMyShape = string.Empty;

                        // Uses the invariant culture so that GeometryParser reads the string the
                        // same way under any locale, for example one whose decimal separator is a
                        // comma.
                        serializedMyShape = (e.Entity as RadDiagramShape).Geometry.ToString(CultureInfo.InvariantCulture);
                        e.SerializationInfo["MyGeometry"] = serializedMyShape;
                    }
                }
            }
        }

        private void ExampleUnloaded(object sender, RoutedEventArgs e)
        {
            SerializationService.Default.ItemSerializing -=
                this.DefaultSerializationService_ItemSerializing;
        }

        /// <summary>
        /// Each change to a LiveSnapshotViewModel context hands that view model a new proxy around
        /// the same diagram.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is LiveSnapshotViewModel liveSnapshotViewModel)
            {
                RadDiagramProxy proxy = new RadDiagramProxy(this.diagram);
                liveSnapshotViewModel.Add(proxy);
            }
        }

        private void RadDiagram_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A zero previous size, as on first layout, would make the ratios below infinite, so
            // scaling is skipped.
            if (e.PreviousSize.Width == 0)
            {
                return;
            }

            if (e.PreviousSize.Height == 0)
            {
                return;
            }

            // Example: a width change from 800 to 1200 gives deltaX 1.5, so a shape at X 100 with
            // width 180 moves to X 150 with width 270.
            var deltaX = e.NewSize.Width / e.PreviousSize.Width;
            var deltaY = e.NewSize.Height / e.PreviousSize.Height;

            // Iterates over a copy of the shape list while positions and sizes are changed.
            diagram.Shapes.ToList()
                .ForEach(x =>
                {
                    x.Position = new Point(x.Position.X * deltaX, x.Position.Y * deltaY);
                    x.Width = x.ActualBounds.Width * deltaX;
                    x.Height = x.ActualBounds.Height * deltaY;
                });
        }

        private void Toolbox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is RadListBox radListBox)
            {
                if (radListBox.SelectedItem is DrawingTool.ShapeGalleryItemViewModel selectedShape)
                {
                    if (DataContext is LiveSnapshotViewModel liveSnapshotViewModel)
                    {
                        // Position subtracts the full shape size from the diagram centre. Example:
                        // on a 1000x600 diagram the shape is placed at (320, 200), so its right
                        // edge is at 500 and its bottom at 300.
                        RadDiagramShape shape = new RadDiagramShape()
                        {
                            Width = 180,
                            Height = 100,
                            Position = new Point()
                            {
                                X = this.diagram.ActualWidth / 2 - 180,
                                Y = this.diagram.ActualHeight / 2 - 100
                            },
                            Content = "",
                            Geometry = selectedShape.CustomGeometry,
                            Background = liveSnapshotViewModel.DrawingToolViewModel.CurrentBrushModel.CustomBrush,
                            Stroke = liveSnapshotViewModel.DrawingToolViewModel.CurrentStrokeModel.CustomBrush,
                            StrokeThickness = 0.5,
                        };

                        this.diagram.Items.Add(shape);

                        this.diagram.ActiveTool = MouseTool.PointerTool;
                        this.pointerToolButton.IsChecked = true;
                        // Clearing the selection lets the same item be picked again. The
                        // SelectionChanged it raises has no selected item, so it fails the type
                        // check above and adds nothing.
                        radListBox.SelectedItem = null;
                        shapesButton.IsOpen = false;
                    }
                }
            }
        }
    }
}
