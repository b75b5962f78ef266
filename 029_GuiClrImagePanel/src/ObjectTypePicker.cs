/*
 * WPF control that summarises which object types are checked in a tree of ObjectTypeNode items.
 * When the ObjectTypes list is replaced, handlers move from the old list and its nodes to the new
 * ones. From then on, any collection change or node property change rebuilds SelectedContent, a
 * comma-separated string of converted text resource keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.ImagePanel
{
    public class ObjectTypePicker : Control
    {
        /// <summary>
        /// Binds two-way by default; the change callback is what attaches the listeners.
        /// </summary>
        public static readonly DependencyProperty ObjectTypesProperty =
            DependencyProperty.Register("ObjectTypes",
                typeof(IList),
                typeof(ObjectTypePicker),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnObjectTypesChanged_)
            );

        public static readonly DependencyProperty SelectedContentProperty =
            DependencyProperty.Register("SelectedContent",
                typeof(object),
                typeof(ObjectTypePicker));

        public IList ObjectTypes
        {
            get { return (IList)GetValue(ObjectTypesProperty); }
            set { SetValue(ObjectTypesProperty, value); }
        }

        public object SelectedContent
        {
            get { return GetValue(SelectedContentProperty); }
            set { SetValue(SelectedContentProperty, value); }
        }

        /// <summary>
        /// Depth-first, pre-order walk: the action runs on a node before its subtypes.
        /// </summary>
        private static void IterateThroughTree_(IEnumerable<ObjectTypeNode> objectTypeNodes, Action<ObjectTypeNode> action)
        {
            foreach (ObjectTypeNode child in objectTypeNodes)
            {
                action(child);

                IterateThroughTree_(child.Subtypes, action);
            }
        }

        private static void OnObjectTypesChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var objectTypePicker = obj as ObjectTypePicker;

            if (objectTypePicker != null)
            {
                // Old handlers are removed before new ones are added, so a replaced list no longer
                // triggers updates.
                if (e.OldValue is INotifyCollectionChanged oldCollection)
                {
                    oldCollection.CollectionChanged -= objectTypePicker.OnCollectionChanged_;
                }
                if (e.OldValue is IEnumerable<ObjectTypeNode> oldNodes)
                {
                    IterateThroughTree_(oldNodes, objectTypeNode => objectTypeNode.PropertyChanged -= objectTypePicker.OnNodePropertyChanged_);
                }
                if (e.NewValue is INotifyCollectionChanged newCollection)
                {
                    newCollection.CollectionChanged += objectTypePicker.OnCollectionChanged_;
                }
                if (e.NewValue is IEnumerable<ObjectTypeNode> newNodes)
                {
                    IterateThroughTree_(newNodes, objectTypeNode => objectTypeNode.PropertyChanged += objectTypePicker.OnNodePropertyChanged_);
                }

                objectTypePicker.UpdateContent_();
            }
        }

        private void OnNodePropertyChanged_(object sender, PropertyChangedEventArgs e)
        {
            UpdateContent_();
        }

        private void OnCollectionChanged_(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateContent_();
        }

        private void UpdateContent_()
        {
            // When ObjectTypes is not a sequence of ObjectTypeNode, SelectedContent keeps its
            // previous value.
            if (ObjectTypes is IEnumerable<ObjectTypeNode> typedObjectTypes)
            {
                IList<string> checkedResourceKeys = new List<string>();

                IterateThroughTree_(typedObjectTypes, objectType =>
                {
                    // A checked node is listed only when it is a root or its parent is not fully
                    // checked. So a fully checked Vehicle shows its own label rather than every
                    // vehicle subclass, while a mixed Vehicle with Car checked shows the Car
                    // label.
                    if (objectType.IsChecked == true)
                    {
                        if (objectType.Parent != null && objectType.Parent.IsChecked != true)
                        {
                            checkedResourceKeys.Add(objectType.TextResourceKey);
                        }
                        else if (objectType.Parent == null)
                        {
                            checkedResourceKeys.Add(objectType.TextResourceKey);
                        }
                    }
                });

                // Each key is passed through Conv.ResourceConverter with "string" as the
                // parameter, and the results are joined with ", ".
                SelectedContent = string.Join(", ", checkedResourceKeys.Select(resourceKey => Conv.ResourceConverter.Instance.Convert(resourceKey, null, "string", null)));
            }
        }
    }
}
