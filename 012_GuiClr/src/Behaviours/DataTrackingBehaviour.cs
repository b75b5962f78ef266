/*
 * Attached properties let XAML mark a UIElement for click tracking: RecordMouseDown hooks the
 * element's preview left-button-down, EventAction chooses the action to report, and EventTags
 * holds comma-separated names checked against DataTrackingTags. On each tracked press, the
 * element's action and tags are read and passed to the static
 * DataTrackingEventDelegate.RecordDataTrackingBehaviourEvent, which the host application assigns.
 * Invalid actions or tags throw from the property-changed callbacks, so bad markup fails at the
 * moment the value is set.
 */
using GuiClr.WpfBase.Enums;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace GuiClr.Behaviours
{
    public class DataTrackingBehaviour
    {
        #region Recording Click
        /// <summary>
        /// Registered under the name RecordMouseDown, so XAML and the Get/Set accessors use that
        /// name rather than the field name; the default false means no handler is attached until it
        /// is set true.
        /// </summary>
        public static readonly DependencyProperty RecordClickEventProperty = DependencyProperty.RegisterAttached(
           "RecordMouseDown",
           typeof(bool),
           typeof(DataTrackingBehaviour),
           new UIPropertyMetadata(false, OnRecordClickRegistered_)); // set the callback function when the property changes

        public static bool GetRecordMouseDown(DependencyObject obj)
        {
            return (bool)obj.GetValue(RecordClickEventProperty);
        }

        public static void SetRecordMouseDown(DependencyObject obj, bool value)
        {
            obj.SetValue(RecordClickEventProperty, value);
        }


        private static void OnRecordClickRegistered_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Non-UIElements are ignored silently here, while the EventAction and EventTags
            // callbacks throw for them instead.
            if (d is UIElement == false || e.NewValue is bool == false)
                return;

            var element = d as UIElement;
            bool isClick = (bool)e.NewValue;

            // Removing first keeps at most one handler attached however often the value flips, and
            // setting false leaves the element detached.
            element.PreviewMouseLeftButtonDown -= OnMouseLeftButtonDown_;
            if (isClick)
                element.PreviewMouseLeftButtonDown += OnMouseLeftButtonDown_;
        }
        #endregion


        #region Record Action
        /// <summary>
        /// The default is Invalid, and callbacks run only on change, so an element with
        /// RecordMouseDown but no EventAction reports Invalid when clicked.
        /// </summary>
        public static readonly DependencyProperty EventActionProperty = DependencyProperty.RegisterAttached(
           "EventAction",
           typeof(DataTrackingActions),
           typeof(DataTrackingBehaviour),
           new UIPropertyMetadata(DataTrackingActions.Invalid, OnEventActionChanged_));


        private static void OnEventActionChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is UIElement == false || e.NewValue is DataTrackingActions == false)
                throw new ArgumentException("Invalid value set when tracking ");

            DataTrackingActions action = (DataTrackingActions)e.NewValue;

            // Only an explicit assignment of Invalid reaches this throw.
            if (action == DataTrackingActions.Invalid)
                throw new ArgumentException("Invalid value set when tracking ");
        }

        public static DataTrackingActions GetEventAction(DependencyObject obj)
        {
            return (DataTrackingActions)obj.GetValue(EventActionProperty);
        }

        public static void SetEventAction(DependencyObject obj, DataTrackingActions value)
        {
            obj.SetValue(EventActionProperty, value);
        }
        #endregion


        #region Event Tags
        /// <summary>
        /// Comma-separated string of tag names.
        /// </summary>
        public static readonly DependencyProperty EventTagsProperty = DependencyProperty.RegisterAttached(
           "EventTags",
           typeof(string),
           typeof(DataTrackingBehaviour),
           new UIPropertyMetadata(string.Empty, OnTagsChanged_));

        private static void OnTagsChanged_(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is UIElement == false || (e.NewValue is string) == false)
                throw new ArgumentException("Invalid use of tags on user control");

            // Validation completes before returning, so the exception below reaches the code that
            // set the value.
            bool bIsValid = ValidateTags_(e.NewValue as string);

            if (!bIsValid)
                throw new NotSupportedException("Invalid tags specified on user control");
        }

        public static string GetEventTags(DependencyObject obj)
        {
            return (string)obj.GetValue(EventTagsProperty);
        }

        public static void SetEventTags(DependencyObject obj, string value)
        {
            obj.SetValue(EventTagsProperty, value);
        }
        #endregion



        private static void OnMouseLeftButtonDown_(object sender, MouseButtonEventArgs e)
        {
            if (sender is UIElement == false || !(sender is UIElement))
                return;

            UIElement element = sender as UIElement;
            // RecordDataTrackingBehaviourEvent must be assigned before the first tracked click;
            // the task it returns is not awaited, so the press carries on at once.
            DataTrackingEventDelegate.RecordDataTrackingBehaviourEvent(GetEventAction(element), GetEventTags(element));
        }

        /// <summary>
        /// Returns false when any comma-separated piece is empty or names no defined, non-Invalid
        /// DataTrackingTags member; for example "X,,Y" fails on its empty middle piece, and an
        /// explicitly set empty string fails the same way because Split yields one empty piece.
        /// </summary>
        private static bool ValidateTags_(string newTags)
        {
            string[] tagArray = newTags.Split(',');

            if (tagArray.Any() == false)
                return false;

            foreach (string stag in tagArray)
            {
                if (string.IsNullOrEmpty(stag))
                    return false;

                DataTrackingTags tag;
                Enum.TryParse(stag, out tag);

                // IsDefined also rejects numeric strings that parse to a value with no named
                // member.
                if (!Enum.IsDefined(typeof(DataTrackingTags), tag) || tag == DataTrackingTags.Invalid)
                    return false;
            }

            return true;
        }


    }


    /// <summary>
    /// Holds one static hook shared by every tracked element; assigning it replaces any previous
    /// handler.
    /// </summary>
    public static class DataTrackingEventDelegate
    {
        /// <summary>
        /// tags is null when a caller omits it; the click handler always passes the element's
        /// EventTags string.
        /// </summary>
        public delegate Task<bool> RecordDataTrackingBehaviourHandler(DataTrackingActions action, string tags = null);

        public static RecordDataTrackingBehaviourHandler RecordDataTrackingBehaviourEvent { get; set; }
    }
}
