/*
 * Helpers that walk WPF logical and visual trees: recursive disposal, depth-first searches for
 * descendants and ancestors, and finding the owning Window across WPF and Windows Forms hosting
 * boundaries. The Window lookup alternates between two private walkers. The WPF walker climbs
 * visual parents and, at the top of a hosted tree, jumps through the window handle to the owning
 * ElementHost. The Windows Forms walker climbs control parents and, at a top-level control,
 * reaches the WindowsFormsHost through reflection before handing back to the WPF walker. The
 * remaining methods test overlap with a container and convert points to monitor-relative
 * coordinates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Forms.Integration;
using GuiClr.Win32;
using Point = System.Windows.Point;

namespace GuiClr.Utils
{
    public static class ControlOps
    {
        /// <summary>
        /// Disposes the element and its descendants. The root itself is included, so if it
        /// implements IDisposable it is disposed and nothing beneath it is visited.
        /// </summary>
        public static void DisposeChildren(this UIElement element)
        {
            // An element can appear in both the logical and the visual tree, so the shared set
            // stops it from being disposed or walked twice.
            var visited = new HashSet<DependencyObject>();
            DisposeChildren_(element, visited);
        }

        static void DisposeChildren_(DependencyObject obj, ISet<DependencyObject> visited)
        {
            if (obj == null || visited.Contains(obj)) return;

            visited.Add(obj);
            if (obj is IDisposable)
            {
                ((IDisposable)obj).Dispose();
                // A disposable node is treated as owning its children, so the walk stops here
                // rather than descending into it.
                return;
            }

            if (obj is ContentElement || obj is FrameworkElement)
                foreach (var c in LogicalTreeHelper.GetChildren(obj))
                {
                    // Logical children can be plain objects such as strings, so only
                    // DependencyObject children are followed.
                    if (c is DependencyObject)
                        DisposeChildren_(c as DependencyObject, visited);
                }

            // The visual pass runs after the logical one, and nodes already reached logically are
            // skipped by the visited check.
            if (obj is Visual || obj is System.Windows.Media.Media3D.Visual3D)
            {
                var count = VisualTreeHelper.GetChildrenCount(obj);
                for (var i = 0; i < count; i++)
                    DisposeChildren_(VisualTreeHelper.GetChild(obj, i), visited);
            }
        }

        /// <summary>
        /// Collects every descendant of type T that passes the predicate, in depth-first pre-order
        /// over the visual tree only. It keeps descending below a match, so nested matches are all
        /// returned. A null start yields an empty list, and a null predicate accepts everything.
        /// </summary>
        public static IEnumerable<T> FindAllChildren<T>(this DependencyObject obj, System.Predicate<T> predicate = null) where T : DependencyObject
        {
            if (obj == null) return new List<T>();
            if (predicate == null)
                predicate = child => true;

            var list = new List<T>();
            var count = VisualTreeHelper.GetChildrenCount(obj);
            for (var i = 0; i < count; i++)
            {
                var c = VisualTreeHelper.GetChild(obj, i);

                if (c == null) continue;
                if (c is T)
                {
                    var child = (T) c;
                    if (predicate(child))
                        list.Add(child);
                }

                // Recurses into every child, matched or not, so the child's descendants are
                // appended after the child itself.
                list.AddRange(FindAllChildren(c, predicate));
            }
            return list;
        }

        public static T FindChild<T>(this DependencyObject obj) where T : DependencyObject
        {
            return FindChild<T>(obj, child => true);
        }

        /// <summary>
        /// Returns the first match in depth-first pre-order over the visual tree, so a matching
        /// child wins over its own descendants and over later siblings. The start object itself is
        /// never tested, and null is returned when nothing matches.
        /// </summary>
        public static T FindChild<T>(this DependencyObject obj, System.Predicate<T> predicate) where T : DependencyObject
        {
            if (obj == null) return null;
            var count = VisualTreeHelper.GetChildrenCount(obj);
            for (var i = 0; i < count; i++)
            {
                var c = VisualTreeHelper.GetChild(obj, i);
                if (c == null) continue;
                if (c is T)
                {
                    var child = (T) c;
                    if (predicate(child))
                        return child;
                }

                var result = FindChild(c, predicate);
                if (result != null) return (T) result;
            }

            return null;
        }

        public static T FindChild<T>(this DependencyObject obj, string name) where T : FrameworkElement
        {
            // Matches on an exact, case-sensitive comparison of the Name property.
            return FindChild<T>(obj, child => child.Name == name);
        }

        public static object FindParentOrAncestor<T>(DependencyObject obj, T ancestor) where T : FrameworkElement
        {
            return FindParent<T>(obj, parent => parent == ancestor || parent != null);
        }

        /// <summary>
        /// Tests obj itself first, so an element matching the predicate is returned as its own
        /// parent. Otherwise it climbs one level at a time until the predicate matches or the root
        /// is passed, in which case it returns null.
        /// </summary>
        public static T FindParent<T>(this DependencyObject obj, System.Predicate<T> predicate) where T : FrameworkElement
        {
            if (obj == null || predicate == null) return null;
            if (obj is T)
            {
                var parent = (T) obj;
                if (predicate(parent))
                    return parent;
            }

            DependencyObject p;
            // Visual and Visual3D nodes climb the visual tree, while other nodes such as content
            // elements only have a logical parent.
            p = obj is Visual || obj is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetParent(obj) : LogicalTreeHelper.GetParent(obj);

            return p != null ? FindParent(p, predicate) : null;
        }

        /// <summary>
        /// Climbs the Windows Forms parent chain. A control with no parent may be the internal
        /// adapter that a WindowsFormsHost wraps around its child. In that case the host is read
        /// from the adapter's private _host field and the search continues in the WPF tree from the
        /// host's parent.
        /// </summary>
        static object FindWinFormsParentWindow_(System.Windows.Forms.Control element)
        {
            if (element == null) return null;
            if (element.GetType() == typeof(Window)) return (Window) (object) element;
            if (element.Parent == null)
            {
                // The adapter type is internal, so it is looked up by name in the assembly that
                // defines WindowsFormsHost; null means it is not present.
                var adapterType = typeof(WindowsFormsHost).Assembly.GetType("System.Windows.Forms.Integration.WinFormsAdapter");
                if (adapterType == null) return null;
                object adapterObject;

                try
                {
                    adapterObject = adapterType.InvokeMember("_host", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.GetField, null, element, new object[0]);
                }
                catch (ArgumentException e)
                {
                    // The field read fails with ArgumentException when the control is not such an
                    // adapter, which ends the search with null.
                    return null;
                }

                if (adapterObject == null) return null;
                var host = adapterObject as WindowsFormsHost;
                if (host == null) return null;
                return FindWPFParentWindow_((host.Parent as FrameworkElement));
            }

            return FindWinFormsParentWindow_(element.Parent);
        }

        /// <summary>
        /// Climbs visual parents until a Window is found. If the chain ends without one, the handle
        /// of the element's HwndSource is used to find the Windows Forms control that owns it, and
        /// the search continues up that control's parents.
        /// </summary>
        static object FindWPFParentWindow_(FrameworkElement element)
        {
            if (element == null) return null;
            if (element is Window)
                return element as Window;

            var parent = VisualTreeHelper.GetParent(element) as FrameworkElement;

            if (parent == null)
            {
                var handle = (PresentationSource.FromVisual(element) as HwndSource).Handle;
                var formsOwner = System.Windows.Forms.Control.FromChildHandle(handle);
                // An owner that is not an ElementHost becomes null here, which ends the search.
                return FindWinFormsParentWindow_(formsOwner as ElementHost);
            }

            return FindWPFParentWindow_(parent);
        }

        /// <summary>
        /// Dispatches on whether obj is a WPF element or a Windows Forms control; any other type
        /// gives null.
        /// </summary>
        public static Window FindParentWindow(object obj)
        {
            if (obj is FrameworkElement)
                return (Window) FindWPFParentWindow_(obj as FrameworkElement);
            if (obj is System.Windows.Forms.Control)
                return (Window) FindWinFormsParentWindow_(obj as System.Windows.Forms.Control);
            return null;
        }

        public static FrameworkElement FindVisualObjectForLogicalObject(DependencyObject visualRoot, object logicalObject)
        {
            // Returns the first element whose DataContext is the very same object as
            // logicalObject. ContentPresenter is skipped because it carries the item as its
            // DataContext too, so the pre-order search would otherwise stop at the presenter
            // instead of the element it presents.
            return FindChild<FrameworkElement>(visualRoot, child => !(child is ContentPresenter) && child.DataContext == logicalObject);
        }

        /// <summary>
        /// Maps the element's render bounds into container coordinates and reports whether they
        /// overlap the container's own bounds. Partial overlap counts as visible, and Visibility
        /// and opacity are not consulted. The container must be a visual ancestor of the element,
        /// or TransformToAncestor throws.
        /// </summary>
        public static bool IsElementVisible(this FrameworkElement element, FrameworkElement container)
        {
            var elementToContainer = element.TransformToAncestor(container).TransformBounds(new Rect(0, 0, element.RenderSize.Width, element.RenderSize.Height));
            var res = new Rect(0, 0, container.RenderSize.Width, container.RenderSize.Height);
            return res.IntersectsWith(elementToContainer);
        }

        public static Point PointToCurrentScreen(this FrameworkElement control, Point location)
        {
            // Translating the origin into the control's own space gives (0,0), whose screen
            // position picks the monitor that holds the control's top-left corner.
            var topLeftPoint = control.TranslatePoint(new Point(0, 0), control);
            var currentScreen = System.Windows.Forms.Screen.FromPoint(control.PointToScreen(topLeftPoint).ToDrwPoint());
            var screenPoint = control.PointToScreen(location);
            // Subtracting the monitor's origin makes the result relative to that monitor: a screen
            // point at X 2000 on a monitor starting at X 1920 gives 80.
            return new Point(screenPoint.X - currentScreen.Bounds.X, screenPoint.Y - currentScreen.Bounds.Y);
        }
    }
}
