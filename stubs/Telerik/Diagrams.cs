// Stand-in for Telerik UI for WPF's diagrams (not served): the diagram surface, its shapes, tools and
// serialization events that 018's export drawing tool and focus-attention grid use. The diagram keeps its
// items in a plain collection; there is no layout or routing engine behind it. Its look is a canvas of
// its shapes, each at its Position; a shape draws its geometry's outline under its content.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.Windows.Diagrams.Core
{
    public interface IDiagramItem
    {
        object Content { get; set; }
    }

    public interface IShape : IDiagramItem
    {
        Point Position { get; set; }
        double Width { get; set; }
        double Height { get; set; }
        Rect ActualBounds { get; }
    }

    public enum MouseTool
    {
        PointerTool,
        PathTool,
        PencilTool,
        TextTool,
    }

    /// <summary>The named values that a serialized diagram item carries.</summary>
    public class SerializationInfo
    {
        private readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

        public object this[string key]
        {
            get => m_values.TryGetValue(key, out object value) ? value : null;
            set => m_values[key] = value;
        }
    }

    public class SerializationEventArgs<T> : EventArgs
    {
        public SerializationEventArgs(T entity, SerializationInfo serializationInfo)
        {
            Entity = entity;
            SerializationInfo = serializationInfo;
        }

        public T Entity { get; }
        public SerializationInfo SerializationInfo { get; }
    }

    public class PropertyEventArgs : EventArgs
    {
        public PropertyEventArgs(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; }
    }

    /// <summary>Writes diagram items to text; only the named values that ItemSerializing adds are kept.</summary>
    public class SerializationService
    {
        public static SerializationService Default { get; } = new SerializationService();

        public event EventHandler<SerializationEventArgs<IDiagramItem>> ItemSerializing;

        public string SerializeItems(IEnumerable<IDiagramItem> items)
        {
            var serialized = new List<string>();
            foreach (IDiagramItem item in items)
            {
                var info = new SerializationInfo();
                ItemSerializing?.Invoke(this, new SerializationEventArgs<IDiagramItem>(item, info));
                serialized.Add(item.GetType().Name + ":" + info["MyGeometry"]);
            }
            return string.Join(Environment.NewLine, serialized);
        }
    }
}

namespace Telerik.Windows.Controls.Diagrams
{
    // In this namespace: 018's FocusAttentionView reaches it through its Diagrams using.
    public class RadDiagramItem : ContentControl, IDiagramItem
    {
        public static readonly DependencyProperty PositionProperty =
            DependencyProperty.Register(nameof(Position), typeof(Point), typeof(RadDiagramItem));

        public Point Position
        {
            get => (Point)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        public Rect ActualBounds => new Rect(Position, new Size(ActualWidth, ActualHeight));

        public bool IsEditable { get; set; } = true;
        public bool IsDraggingEnabled { get; set; } = true;
        public bool IsResizingEnabled { get; set; } = true;
        public bool IsRotationEnabled { get; set; } = true;
        public bool AllowDelete { get; set; } = true;
        public bool AllowCopy { get; set; } = true;
        public bool AllowCut { get; set; } = true;
    }

    public enum CommonShapeType
    {
        RectangleShape,
        EllipseShape,
        HexagonShape,
        Star5Shape,
    }

    /// <summary>The outlines of the common shapes, on a unit square (shapes stretch them to their size).</summary>
    public static class ShapeFactory
    {
        public static IReadOnlyDictionary<CommonShapeType, Geometry> CommonGeometries { get; } = new Dictionary<CommonShapeType, Geometry>
        {
            [CommonShapeType.RectangleShape] = new RectangleGeometry(new Rect(0, 0, 1, 1)),
            [CommonShapeType.EllipseShape] = new EllipseGeometry(new Rect(0, 0, 1, 1)),
            [CommonShapeType.HexagonShape] = Geometry.Parse("M0.25,0 L0.75,0 1,0.5 0.75,1 0.25,1 0,0.5 Z"),
            [CommonShapeType.Star5Shape] = Geometry.Parse("M0.5,0 L0.618,0.345 0.976,0.345 0.691,0.559 0.794,0.905 0.5,0.7 0.206,0.905 0.309,0.559 0.024,0.345 0.382,0.345 Z"),
        };

        public static Geometry GetShapeGeometry(CommonShapeType shapeType) => CommonGeometries[shapeType];
    }

    public class ShapeSerializationRoutedEventArgs : RoutedEventArgs
    {
        public ShapeSerializationRoutedEventArgs(IShape shape, SerializationInfo serializationInfo)
        {
            Shape = shape;
            SerializationInfo = serializationInfo;
        }

        public IShape Shape { get; }
        public SerializationInfo SerializationInfo { get; }
    }

    public class AdditionalContentActivatedEventArgs : RoutedEventArgs
    {
        public AdditionalContentActivatedEventArgs(IEnumerable<object> contextItems)
        {
            ContextItems = contextItems;
        }

        public IEnumerable<object> ContextItems { get; }
    }

    /// <summary>What a shape dragged from a gallery carries: its size and its serialized form.</summary>
    public class DiagramDropInfo
    {
        public DiagramDropInfo(Size itemSize, string serializationInfo)
        {
            ItemSize = itemSize;
            Info = serializationInfo;
        }

        public Size ItemSize { get; }
        public string Info { get; }
    }

    /// <summary>Makes and caches the shape containers of a diagram's items.</summary>
    public class GenericContainerGenerator<T> where T : class
    {
        private readonly Dictionary<object, T> m_containers = new Dictionary<object, T>();

        internal T GetOrCreate(object item, Func<object, T> create)
        {
            if (!m_containers.TryGetValue(item, out T container))
            {
                container = create(item);
                m_containers[item] = container;
            }
            return container;
        }

        public void ClearCache()
        {
            m_containers.Clear();
        }
    }

    public static class GeometryExtensions
    {
        public static PathGeometry GetPathGeometry(string pathData) => PathGeometry.CreateFromGeometry(Geometry.Parse(pathData));

        public static Geometry Clone(Geometry geometry) => geometry?.Clone();
    }

    /// <summary>The panel that holds a diagram's shapes.</summary>
    public class DiagramSurface : Canvas
    {
    }
}

namespace Telerik.Windows.Controls
{
    public static class DiagramCursors
    {
        public static System.Windows.Input.Cursor Dragging => System.Windows.Input.Cursors.SizeAll;
    }

    public class DiagramItemCollection : ObservableCollection<object>
    {
    }

    public abstract class RadDiagramShapeBase : RadDiagramItem, IShape
    {
        public static readonly DependencyProperty StrokeProperty =
            DependencyProperty.Register(nameof(Stroke), typeof(Brush), typeof(RadDiagramShapeBase));
        public static readonly DependencyProperty StrokeThicknessProperty =
            DependencyProperty.Register(nameof(StrokeThickness), typeof(double), typeof(RadDiagramShapeBase), new PropertyMetadata(1.0));

        public Brush Stroke
        {
            get => (Brush)GetValue(StrokeProperty);
            set => SetValue(StrokeProperty, value);
        }

        public double StrokeThickness
        {
            get => (double)GetValue(StrokeThicknessProperty);
            set => SetValue(StrokeThicknessProperty, value);
        }

        public bool UseDefaultConnectors { get; set; } = true;
        public bool UseGlidingConnector { get; set; }
        public bool IsConnectorsManipulationEnabled { get; set; } = true;
    }

    public class RadDiagramShape : RadDiagramShapeBase
    {
        public RadDiagramShape()
        {
            var root = new FrameworkElementFactory(typeof(Grid));
            var outline = new FrameworkElementFactory(typeof(System.Windows.Shapes.Path));
            outline.SetValue(System.Windows.Shapes.Shape.StretchProperty, Stretch.Fill);
            outline.SetBinding(System.Windows.Shapes.Path.DataProperty, new System.Windows.Data.Binding(nameof(Geometry)) { RelativeSource = System.Windows.Data.RelativeSource.TemplatedParent });
            outline.SetBinding(System.Windows.Shapes.Shape.StrokeProperty, new System.Windows.Data.Binding(nameof(Stroke)) { RelativeSource = System.Windows.Data.RelativeSource.TemplatedParent });
            outline.SetBinding(System.Windows.Shapes.Shape.StrokeThicknessProperty, new System.Windows.Data.Binding(nameof(StrokeThickness)) { RelativeSource = System.Windows.Data.RelativeSource.TemplatedParent });
            root.AppendChild(outline);
            root.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            Template = new ControlTemplate(typeof(RadDiagramShape)) { VisualTree = root };
        }

        public static readonly DependencyProperty GeometryProperty =
            DependencyProperty.Register(nameof(Geometry), typeof(Geometry), typeof(RadDiagramShape));

        public Geometry Geometry
        {
            get => (Geometry)GetValue(GeometryProperty);
            set => SetValue(GeometryProperty, value);
        }
    }

    /// <summary>A text shape that the user edits in place.</summary>
    public class RadDiagramTextShape : RadDiagramShapeBase
    {
        public event EventHandler<RadRoutedEventArgs> BeginEdit;
        public event EventHandler<RadRoutedEditEventArgs> EndEdit;
        public new event EventHandler<PropertyEventArgs> PropertyChanged;

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            PropertyChanged?.Invoke(this, new PropertyEventArgs(nameof(Content)));
        }
    }

    /// <summary>A diagram: items, the shapes made for them, the active mouse tool and the selection.</summary>
    public class RadDiagram : Control
    {
        private readonly GenericContainerGenerator<RadDiagramItem> m_containerGenerator = new GenericContainerGenerator<RadDiagramItem>();
        private DiagramSurface m_surface;

        public RadDiagram()
        {
            Template = new ControlTemplate(typeof(RadDiagram)) { VisualTree = new FrameworkElementFactory(typeof(DiagramSurface), "PART_Surface") };
            Items.CollectionChanged += (s, e) => ShowShapes_();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            m_surface = (DiagramSurface)GetTemplateChild("PART_Surface");
            m_surface.ClipToBounds = true;
            ShowShapes_();
        }

        /// <summary>Puts the shapes of the items on the canvas, each placed by its Position.</summary>
        private void ShowShapes_()
        {
            if (m_surface == null)
                return;
            m_surface.Children.Clear();
            foreach (UIElement shape in Shapes.OfType<UIElement>())
            {
                System.Windows.Data.BindingOperations.SetBinding(shape, Canvas.LeftProperty, new System.Windows.Data.Binding("Position.X") { Source = shape });
                System.Windows.Data.BindingOperations.SetBinding(shape, Canvas.TopProperty, new System.Windows.Data.Binding("Position.Y") { Source = shape });
                m_surface.Children.Add(shape);
            }
        }

        public DiagramItemCollection Items { get; } = new DiagramItemCollection();

        public object ContainerGenerator => m_containerGenerator;

        /// <summary>The shapes of the items: an item that is its own shape, else the container made for it.</summary>
        public IEnumerable<IShape> Shapes =>
            Items.Select(item => IsItemItsOwnShapeContainerOverride(item)
                ? item as IShape
                : m_containerGenerator.GetOrCreate(item, i => GetShapeContainerForItemOverride(i) as RadDiagramItem) as IShape)
                .Where(shape => shape != null).ToList();

        public MouseTool ActiveTool { get; set; }

        public double Zoom { get; private set; } = 1;

        public Point ViewportOrigin { get; private set; }

        public object SelectedItem { get; set; }

        public event EventHandler<ShapeSerializationRoutedEventArgs> ShapeDeserialized;
        public event EventHandler<AdditionalContentActivatedEventArgs> PreviewAdditionalContentActivated;
        public event EventHandler<RadRoutedEventArgs> DiagramLayoutComplete;

        public void Clear()
        {
            Items.Clear();
            m_containerGenerator.ClearCache();
        }

        /// <summary>Takes back the last item added (the drawing tool's undo); Redo puts it back.</summary>
        public void Undo()
        {
            if (Items.Count > 0)
            {
                m_undone.Push(Items[Items.Count - 1]);
                Items.RemoveAt(Items.Count - 1);
            }
        }

        public void Redo()
        {
            if (m_undone.Count > 0)
            {
                Items.Add(m_undone.Pop());
            }
        }

        private readonly Stack<object> m_undone = new Stack<object>();

        /// <summary>Nothing is laid out here, so the layout is complete at once.</summary>
        public Task AutoFitAsync(Thickness padding, bool useAnimation)
        {
            DiagramLayoutComplete?.Invoke(this, new RadRoutedEventArgs());
            return Task.CompletedTask;
        }

        /// <summary>Scrolls the view to a point at a zoom; nothing is animated here.</summary>
        public void BringIntoView(Point point, double zoom, bool useAnimation)
        {
            ViewportOrigin = point;
            Zoom = zoom;
        }

        protected virtual bool IsItemItsOwnShapeContainerOverride(object item) => item is IShape;

        protected virtual IShape GetShapeContainerForItemOverride(object item) => new RadDiagramShape { Content = item };
    }

    /// <summary>The minimap of a diagram.</summary>
    public class RadDiagramNavigationPane : Control
    {
        public static readonly DependencyProperty DiagramProperty =
            DependencyProperty.Register(nameof(Diagram), typeof(RadDiagram), typeof(RadDiagramNavigationPane));

        public RadDiagram Diagram
        {
            get => (RadDiagram)GetValue(DiagramProperty);
            set => SetValue(DiagramProperty, value);
        }

        public bool IsExpanded { get; set; }

        public void RefreshThumbnail()
        {
            InvalidateVisual();
        }
    }
}

namespace Telerik.Windows
{
    public class RadRoutedEditEventArgs : RadRoutedEventArgs
    {
        public object OldValue { get; set; }
        public object NewValue { get; set; }
    }
}
