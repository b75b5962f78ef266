/*
 * Attached behaviours for drag and drop, in three independent parts. DragInitiatedCommand makes an
 * element record the screen point of a left press and run the command once the pointer passes the
 * system drag distance or leaves the element while that press is pending. DropTargetCommand and
 * DropTargetAdornerType share one ref-counted subscription to drag events: CanExecute sets the
 * effect during enter/over, an adorner shows while a valid drag hovers, and Execute runs on drop.
 * ScrollOnDragDrop scrolls an inner ScrollViewer when a drag hovers near its top or bottom.
 */
using GuiClr.Containers;
using GuiClr.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace GuiClr.Behaviours
{
    public class DragBehaviours
    {
        #region Drag Initiated Event
        /// <summary>
        /// Any non-null command turns on press, move and leave monitoring; setting it back to null
        /// turns that off.
        /// </summary>
        public static readonly DependencyProperty DragInitiatedCommandProperty = DependencyProperty.RegisterAttached(
    "DragInitiatedCommand",
    typeof(ICommand),
    typeof(DragBehaviours),
    new UIPropertyMetadata(null,
      new PropertyChangedCallback(OnDragInitiatedCommandChanged_)));
        public static ICommand GetDragInitiatedCommand(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(DragInitiatedCommandProperty);
        }

        public static void SetDragInitiatedCommand(DependencyObject obj, ICommand value)
        {
            obj.SetValue(DragInitiatedCommandProperty, value);
        }



        private static void OnDragInitiatedCommandChanged_(DependencyObject obj,
      DependencyPropertyChangedEventArgs args)
        {
            // Only null-ness is passed on, so swapping one command for another gives equal flags
            // and leaves the existing handlers as they are.
            StartStopMonitoringMouse_(obj, args.NewValue != null, args.OldValue != null);
        }

        private static void StartStopMonitoringMouse_(DependencyObject obj, bool bNewValue, bool bOldValue)
        {
            if (!(obj is UIElement)) return;

            if (bOldValue == bNewValue) { return; }

            UIElement element = obj as UIElement;

            if (bNewValue)
            {
                element.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(OnPreviewMouseLeftButtonDown_);
                element.PreviewMouseLeftButtonUp += new MouseButtonEventHandler(OnPreviewMouseLeftButtonUp_);
                element.MouseLeave += new MouseEventHandler(OnMouseLeave_);
                element.MouseMove += new MouseEventHandler(OnMouseMove_);
                element.GiveFeedback += new GiveFeedbackEventHandler(Element_GiveFeedback);
            }
            else
            {
                element.PreviewMouseLeftButtonDown -= new MouseButtonEventHandler(OnPreviewMouseLeftButtonDown_);
                element.PreviewMouseLeftButtonUp -= new MouseButtonEventHandler(OnPreviewMouseLeftButtonUp_);
                element.MouseLeave -= new MouseEventHandler(OnMouseLeave_);
                element.MouseMove -= new MouseEventHandler(OnMouseMove_);
                // The start point is dropped too, so a press still pending at unsubscribe cannot
                // start a drag later.
                ms_dragMouseStartPoint.Remove(obj);
            }
        }

        /// <summary>
        /// Shows the sender's DraggingCursor only during a Move drag when the sender implements
        /// IDragActionObjectCustomCursor and supplies a cursor; in every other case WPF's default
        /// cursors are used. Marking the event handled stops the feedback routing further.
        /// </summary>
        private static void Element_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            IDragActionObjectCustomCursor customCursorProvider = sender as IDragActionObjectCustomCursor;
            if (customCursorProvider != null && customCursorProvider.DraggingCursor != null && e.Effects == DragDropEffects.Move)
            {
                e.UseDefaultCursors = false;
                Mouse.SetCursor(customCursorProvider.DraggingCursor);
            }
            else
            {
                e.UseDefaultCursors = true;
            }

            e.Handled = true;
        }

        private static void OnMouseLeave_(object sender, MouseEventArgs args)
        {
            if (sender is UIElement == false) return;

            UIElement element = (UIElement)sender;

            Point dragMouseStart;
            
            // jump out early if no drag is active
            if (!ms_dragMouseStartPoint.TryGetValue(element, out dragMouseStart)) return;

            // Leaving with a press pending counts as starting a drag; removing the point before
            // Execute means the command runs once for that press.
            ms_dragMouseStartPoint.Remove(element);

            ICommand upCommand = GetDragInitiatedCommand(element);

            if (upCommand != null)
            {
                upCommand.Execute(args);
            }
        }

        private static void OnMouseMove_(object sender, MouseEventArgs args)
        {
            if (sender is UIElement == false) return;

            UIElement element = (UIElement)sender;

            Point dragMouseStart;
            bool bIsSourceElement = ms_dragMouseStartPoint.TryGetValue(element, out dragMouseStart);

            // Moves with the button released, or with no recorded press on this element, do
            // nothing.
            if (args.LeftButton == MouseButtonState.Pressed && bIsSourceElement)
            {
                // Converted to screen coordinates to match the stored start point, which was
                // recorded the same way.
                Point mouseNow = element.PointToScreen(args.GetPosition(element));

                // Each axis is compared separately; for example, if the horizontal minimum were 4,
                // a press at (100,100) and a pointer now at (105,100) would start the drag.
                if (Math.Abs(mouseNow.X - dragMouseStart.X) > SystemParameters.MinimumHorizontalDragDistance ||
                    Math.Abs(mouseNow.Y - dragMouseStart.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    // Removed before Execute so further moves of the same press don't run the
                    // command again.
                    ms_dragMouseStartPoint.Remove(element);

                    ICommand upCommand = GetDragInitiatedCommand(element);
                    if (upCommand != null)
                    {
                        upCommand.Execute(args);
                    }
                }
            }
        }

        private static void OnPreviewMouseLeftButtonDown_(object sender, MouseButtonEventArgs args)
        {
            if (sender is UIElement == false) return;

            UIElement element = (UIElement)sender;

            //! INFO: Drag should not be started from tree view items.
            object ancestor = ControlOps.FindParentOrAncestor<TreeViewItem>((DependencyObject)args.OriginalSource, (element as TreeViewItem));
            // A press whose original source lies inside a TreeViewItem other than this element
            // records no start point, so such presses never start this element's drag.
            if (ancestor != null && ancestor != element)
                return;

            // PointToScreen throws when the element isn't connected to a presentation source; the
            // exception is swallowed and no start point is recorded.
            try
            {
                ms_dragMouseStartPoint[element] = element.PointToScreen(args.GetPosition(element));
            }
            catch (Exception)
            {
            }
        }

        private static void OnPreviewMouseLeftButtonUp_(object sender, MouseButtonEventArgs args)
        {
            if (sender is UIElement == false) return;

            UIElement element = (UIElement)sender;

            // Releasing before the drag threshold is reached cancels the pending drag.
            ms_dragMouseStartPoint.Remove(element);
        }

        /// <summary>
        /// Maps each element with a pending press to its screen start point; having a key is what
        /// marks a press as pending.
        /// </summary>
        private static readonly Dictionary<DependencyObject, Point> ms_dragMouseStartPoint = new Dictionary<DependencyObject, Point>();
        #endregion

        #region Drop Command
        /// <summary>
        /// A non-null command adds one reference to the element's drop monitoring, and
        /// DropTargetAdornerType adds another.
        /// </summary>
        public static readonly DependencyProperty DropTargetCommandProperty = DependencyProperty.RegisterAttached(
  "DropTargetCommand",
  typeof(ICommand),
  typeof(DragBehaviours),
  new UIPropertyMetadata(null,
    new PropertyChangedCallback(OnDropTargetCommandChanged_)));
        public static ICommand GetDropTargetCommand(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(DropTargetCommandProperty);
        }

        public static void SetDropTargetCommand(DependencyObject obj, ICommand value)
        {
            obj.SetValue(DropTargetCommandProperty, value);
        }

        private static void OnDropTargetCommandChanged_(DependencyObject obj,
DependencyPropertyChangedEventArgs e)
        {
            // The old flag comes first here, matching StartStopMonitoring_'s parameter order; the
            // mouse variant takes the new flag first.
            StartStopMonitoring_(obj, (e.OldValue != null), (e.NewValue != null));
        }


        /// <summary>
        /// Type of Adorner shown while a valid drag hovers; it needs a public constructor taking
        /// the element, because Activator.CreateInstance passes the element as the only argument.
        /// </summary>
        public static readonly DependencyProperty DropTargetAdornerTypeProperty = DependencyProperty.RegisterAttached(
"DropTargetAdornerType",
typeof(Type),
typeof(DragBehaviours),
new UIPropertyMetadata(null,
  new PropertyChangedCallback(OnDropTargetAdornerTypeChanged_)));
        public static Type GetDropTargetAdornerType(DependencyObject obj)
        {
            return (Type)obj.GetValue(DropTargetAdornerTypeProperty);
        }

        public static void SetDropTargetAdornerType(DependencyObject obj, Type value)
        {
            obj.SetValue(DropTargetAdornerTypeProperty, value);
        }

        private static void OnDropTargetAdornerTypeChanged_(DependencyObject obj,
DependencyPropertyChangedEventArgs e)
        {
            StartStopMonitoring_(obj, (e.OldValue != null), (e.NewValue != null));
        }


        private static void StartStopMonitoring_(DependencyObject obj, bool bOldValue, bool bNewValue)
        {
            if (!(obj is UIElement)) return;

            if (bOldValue == bNewValue) { return; }

            UIElement element = obj as UIElement;

            bool bStartMonitoring = bNewValue;

            DragDropInfo dragDropInfo;
            // A missing entry gives a fresh record with RefCount 0.
            if (!ms_dragDropInfo.TryGetValue(obj, out dragDropInfo)) { dragDropInfo = new DragDropInfo(); }

            if (bStartMonitoring)
            {
                // AllowDrop and the handlers are set only on the first reference; for example,
                // setting both the command and the adorner type gives RefCount 2, and clearing one
                // leaves the handlers attached until the other is cleared too.
                if (dragDropInfo.RefCount <= 0)
                {
                    element.AllowDrop = true;
                    element.DragEnter += new DragEventHandler(OnDragEnter_);
                    element.DragLeave += new DragEventHandler(OnDragLeave_);
                    element.DragOver += new DragEventHandler(OnDragOver_);
                    element.Drop += new DragEventHandler(OnDrop_);
                    dragDropInfo.RefCount = 1;
                    // Stored only here; later increments change this same stored object, since
                    // DragDropInfo is a class.
                    ms_dragDropInfo[obj] = dragDropInfo;
                }
                else
                {
                    ++dragDropInfo.RefCount;
                }
            }
            else
            {
                --dragDropInfo.RefCount;
                if (dragDropInfo.RefCount <= 0)
                {
                    element.DragEnter -= new DragEventHandler(OnDragEnter_);
                    element.DragLeave -= new DragEventHandler(OnDragLeave_);
                    element.DragOver -= new DragEventHandler(OnDragOver_);
                    element.Drop -= new DragEventHandler(OnDrop_);
                    // Removing the record also drops any adorner reference it held.
                    ms_dragDropInfo.Remove(obj);
                }
            }
        }


        /// <summary>
        /// Picks one effect from those the source allows: Ctrl gives Copy, Alt gives Link,
        /// otherwise Move. For example, allowed Copy|Move gives Move with no key and Copy with
        /// Ctrl; allowed Copy alone with no key gives None.
        /// </summary>
        private static DragDropEffects GetDragDropEffect_(DragEventArgs e)
        {
            DragDropEffects effect = e.AllowedEffects;

            if (effect.HasFlag(DragDropEffects.Copy) && e.KeyStates.HasFlag(DragDropKeyStates.ControlKey))
            {
                return DragDropEffects.Copy;
            }
            else if (effect.HasFlag(DragDropEffects.Link) && e.KeyStates.HasFlag(DragDropKeyStates.AltKey))
            {
                return DragDropEffects.Link;
            }
            else if (effect.HasFlag(DragDropEffects.Move))
            {
                return DragDropEffects.Move;
            }

            return DragDropEffects.None;
        }

        private static void OnDragEnter_(object sender, DragEventArgs e)
        {
            HandleDragEvent_(sender, e);
        }

        private static void OnDragOver_(object sender, DragEventArgs e)
        {
            HandleDragEvent_(sender, e);
        }

        /// <summary>
        /// Shared by DragEnter and DragOver, so the effect and adorner are refreshed on every move
        /// of the drag over the element.
        /// </summary>
        private static void HandleDragEvent_(object sender, DragEventArgs e)
        {
            if (sender is UIElement == false) return;

            UIElement element = (UIElement)sender;

            ICommand dropCommand = GetDropTargetCommand(element);
            Type adornerType = GetDropTargetAdornerType(element);
            bool bIsValidDropTarget = false;

            // Events already handled earlier in the route are left untouched and get no adorner
            // here.
            if (dropCommand != null && !e.Handled)
            {
                DragDropEffects effect = GetDragDropEffect_(e);
                Point dragPoint = e.GetPosition(element);

                // CanExecute receives the element, the dragged data, the chosen effect and the
                // element-relative point, so the command can accept or refuse per position.
                if (dropCommand.CanExecute(new DropArgs(element, e.Data, effect, dragPoint)))
                {
                    bIsValidDropTarget = true;
                    e.Effects = effect;
                    e.Handled = true;
                }
                else
                {
                    bIsValidDropTarget = false;
                    // A refusal still marks the event handled, so None is the effect the drag
                    // source sees.
                    e.Effects = DragDropEffects.None;
                    e.Handled = true;
                }
            }

            if (e.Handled && adornerType != null && bIsValidDropTarget)
            {
                DragDropInfo dragDropInfo;
                // One adorner per element: it is created on the first valid enter or over and
                // reused until leave or drop removes it.
                if (ms_dragDropInfo.TryGetValue(element, out dragDropInfo) && dragDropInfo.Adorner == null)
                {
                    AdornerLayer layer = AdornerLayer.GetAdornerLayer(element);
                    // GetAdornerLayer returns null when no layer is found above the element; the
                    // drag then proceeds with no adorner.
                    if (layer != null)
                    {
                        Adorner adorner = (Adorner)Activator.CreateInstance(adornerType, element);
                        layer.Add(adorner);
                        dragDropInfo.Adorner = adorner;
                        dragDropInfo.AdornerLayer = layer;
                    }
                }
            }
        }

        private static void OnDragLeave_(object sender, DragEventArgs e)
        {
            if (sender is UIElement == false) return;

            UIElement element = (UIElement)sender;

            DragDropInfo dragDropInfo;
            if (ms_dragDropInfo.TryGetValue(element, out dragDropInfo) &&
                dragDropInfo.Adorner != null && dragDropInfo.AdornerLayer != null)
            {
                dragDropInfo.AdornerLayer.Remove(dragDropInfo.Adorner);
                dragDropInfo.Adorner = null;
                dragDropInfo.AdornerLayer = null;
            }
        }

        /// <summary>
        /// Recomputes the effect and point from the drop event itself, runs the command only if
        /// CanExecute still agrees, and then removes the adorner whether or not the drop was
        /// accepted.
        /// </summary>
        private static void OnDrop_(object sender, DragEventArgs e)
        {
            if (sender is UIElement == false) return;

            UIElement element = (UIElement)sender;

            ICommand dropCommand = GetDropTargetCommand(element);

            DragDropEffects effect = GetDragDropEffect_(e);
            Point dragPoint = e.GetPosition(element);

            DropArgs args = new DropArgs(element, e.Data, effect, dragPoint);

            if (dropCommand != null && !e.Handled && dropCommand.CanExecute(args))
            {
                dropCommand.Execute(args);
                e.Handled = true;
            }

            DragDropInfo dragDropInfo;
            if (ms_dragDropInfo.TryGetValue(element, out dragDropInfo) &&
                dragDropInfo.Adorner != null && dragDropInfo.AdornerLayer != null)
            {
                dragDropInfo.AdornerLayer.Remove(dragDropInfo.Adorner);
                dragDropInfo.Adorner = null;
                dragDropInfo.AdornerLayer = null;
            }
        }

        /// <summary>
        /// Per-element record: RefCount counts the non-null drop properties, and Adorner with
        /// AdornerLayer is the adorner shown now and the layer it must be removed from.
        /// </summary>
        private class DragDropInfo
        {
            public int RefCount { get; set; }

            public Adorner Adorner { get; set; }

            public AdornerLayer AdornerLayer { get; set; }
        }
        private static WeakKeyDictionary<DependencyObject, DragDropInfo> ms_dragDropInfo = new WeakKeyDictionary<DependencyObject, DragDropInfo>();

        #endregion

        #region Scroll On Drag
        public static readonly DependencyProperty ScrollOnDragDropProperty =
            DependencyProperty.RegisterAttached("ScrollOnDragDrop",
            typeof(bool), typeof(DragBehaviours), new PropertyMetadata(false, HandleScrollOnDragDropChanged_));

        public static bool GetScrollOnDragDrop(DependencyObject element)
        {
            if (element == null) throw new ArgumentNullException("element");

            return (bool)element.GetValue(ScrollOnDragDropProperty);
        }

        public static void SetScrollOnDragDrop(DependencyObject element, bool value)
        {
            if (element == null) { throw new ArgumentNullException("element"); }

            element.SetValue(ScrollOnDragDropProperty, value);
        }

        private static void HandleScrollOnDragDropChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement frameworkElement = d as FrameworkElement;

            if (frameworkElement == null) { return; }

            // Unsubscribing first makes this idempotent: true subscribes exactly once, and any
            // other value leaves the handler off.
            ScrollOnDragDropUnsubscribe_(frameworkElement);

            if (true.Equals(e.NewValue))
            {
                ScrollOnDragDropSubscribe_(frameworkElement);
            }
        }

        private static void ScrollOnDragDropSubscribe_(FrameworkElement container)
        {
            container.PreviewDragOver += OnContainerPreviewDragOver_;
        }

        /// <summary>
        /// Shared by every container, so the throttle spaces out scroll steps across all of them
        /// together, not per container.
        /// </summary>
        private static DateTime ms_sLastTime = DateTime.MinValue;

        private static void OnContainerPreviewDragOver_(object sender, DragEventArgs e)
        {
            FrameworkElement container = sender as FrameworkElement;

            if (container == null) { return; }

            bool isLogicalScrollEnabled = (bool)(container.GetValue(ScrollViewer.CanContentScrollProperty));

            // With CanContentScroll true the ScrollViewer scrolls in logical units, so steps are
            // rarer (300 ms) and smaller; with pixel scrolling they can come every 33 ms.
            TimeSpan timeSpan = DateTime.UtcNow - ms_sLastTime;

            // INFO:   Don't allow any auto-scrolling between delta < 33 ms (throttle!)
            if (timeSpan.TotalMilliseconds < (isLogicalScrollEnabled ? 300 : 33))
            {
                // INFO: No custom code here during throttle!
                return;
            }
            else
            {
                // INFO: Record timestamp for next invocation.
                ms_sLastTime = DateTime.UtcNow;
            }

            // With no ScrollViewer from container.FindChild, the drag passes without any
            // scrolling.
            ScrollViewer scrollViewer = container.FindChild<ScrollViewer>();

            if (scrollViewer == null) { return; }

            double viewportHeight = scrollViewer.ActualHeight;
            // The edge band is 40 pixels, or a quarter of the height on viewers shorter than 160;
            // for example, a height of 100 gives a 25-pixel band.
            double scrollMargin = Math.Min(40, viewportHeight * 0.25);
            double verticalPosition = e.GetPosition(scrollViewer).Y;

            double speed = isLogicalScrollEnabled ? 3.35 : 30;

            if (verticalPosition < scrollMargin)
            {
                // Speed grows linearly with depth into the top band: height 200, band 40, pointer
                // at Y 10 scrolls up 30 × 30/40 = 22.5 pixels, or 3.35 × 0.75 ≈ 2.51 in logical
                // mode.
                speed *= (scrollMargin - verticalPosition) / scrollMargin;
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - speed);
            }
            else if (verticalPosition > (viewportHeight - scrollMargin))
            {
                // Mirrors the top case measured from the bottom edge: height 200 and pointer at Y
                // 190 is 10 from the edge, giving the same 22.5.
                speed *= (scrollMargin - (viewportHeight - verticalPosition)) / scrollMargin;
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + speed);
            }
        }

        private static void ScrollOnDragDropUnsubscribe_(FrameworkElement container)
        {
            container.PreviewDragOver -= OnContainerPreviewDragOver_;
        }

        #endregion
    }
}
