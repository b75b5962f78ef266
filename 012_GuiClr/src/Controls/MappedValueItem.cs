/*
 * Models one node in a tree of checkable items, each with display content, an associated value,
 * child items and a three-state check flag. Setting IsChecked to true or false pushes that state
 * down to every descendant, and then each ancestor recomputes its own state from its direct
 * children, becoming null when they disagree. Initialize links each child to its parent and
 * settles the states from the bottom up, and it runs again whenever the current Children
 * collection raises CollectionChanged. Check changes are reported through PropertyChanged and
 * IsCheckChanged, while Content, Value, Children and IsExpanded are dependency properties.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;

namespace GuiClr.Controls
{
    //=========================================================================
    [ContentProperty("Children")]
    //=========================================================================
    public class MappedValueItem : DependencyObject, INotifyPropertyChanged
    {
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(MappedValueItem), new UIPropertyMetadata(null));
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(object), typeof(MappedValueItem), new UIPropertyMetadata(null));
        /// <summary>
        /// The change callback keeps this item subscribed to the CollectionChanged event of
        /// whichever collection Children currently holds.
        /// </summary>
        public static readonly DependencyProperty ChildrenProperty = DependencyProperty.Register("Children", typeof(ObservableCollection<MappedValueItem>), typeof(MappedValueItem), new UIPropertyMetadata(null, OnChildrenPropertyChanged_));
        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register("IsExpanded", typeof(bool), typeof(MappedValueItem), new UIPropertyMetadata(false));

        public event PropertyChangedEventHandler PropertyChanged;
        public event MappedValueObjectHandler IsCheckChanged;

        /// <summary>
        /// Set only by Initialize; a null parent makes the item a root, so its check changes stop
        /// propagating upward.
        /// </summary>
        private MappedValueItem m_parent;
        /// <summary>
        /// True, false, or null when the children are mixed; this is not a dependency property, so
        /// bindings see changes only through PropertyChanged.
        /// </summary>
        private bool? m_bIsChecked = false;

        //---------------------------------------------------------------------
        public MappedValueItem()
        {
            // Only this constructor creates a collection; the others leave Children null, so such
            // an item acts as a leaf until a collection is assigned.
            Children = new ObservableCollection<MappedValueItem>();
        }

        //---------------------------------------------------------------------
        public MappedValueItem(object content)
        {
            Content = content;
        }

        //---------------------------------------------------------------------
        public MappedValueItem(object content, object value)
        {
            Content = content;
            Value = value;
        }

        //---------------------------------------------------------------------
        public void Initialize()
        {
            if (Children != null)
            {
                // A checked item first forces its direct children to true without further
                // propagation; each child's own Initialize then passes the true on to its
                // children.
                if (IsChecked == true)
                {
                    foreach (var child in Children)
                    {
                        child.SetIsChecked_(true, false, false);
                    }
                }

                foreach (var child in Children)
                {
                    // The parent link is set before the child's Initialize runs, so any later
                    // change in the child can reach this item; VerifyCheckState_ then derives this
                    // item's state from the children settled so far.
                    child.m_parent = this;

                    child.Initialize();

                    VerifyCheckState_();
                }
            }
        }

        //---------------------------------------------------------------------
        public object Content
        {
            get
            {
                return GetValue(ContentProperty);
            }
            set
            {
                SetValue(ContentProperty, value);
            }
        }

        //---------------------------------------------------------------------
        public object Value
        {
            get
            {
                return GetValue(ValueProperty);
            }
            set
            {
                SetValue(ValueProperty, value);
            }
        }

        //---------------------------------------------------------------------
        public ObservableCollection<MappedValueItem> Children
        {
            get
            {
                return (ObservableCollection<MappedValueItem>)GetValue(ChildrenProperty);
            }
            set
            {
                SetValue(ChildrenProperty, value);
            }
        }

        //---------------------------------------------------------------------
        private static void OnChildrenPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            MappedValueItem item = (MappedValueItem)obj;

            ObservableCollection<MappedValueItem> oldCollection = (ObservableCollection<MappedValueItem>)args.OldValue;
            ObservableCollection<MappedValueItem> newCollection = (ObservableCollection<MappedValueItem>)args.NewValue;

            if (oldCollection != null)
            {
                // Detaching from the replaced collection stops it from re-running Initialize on
                // this item once it no longer holds the item's children.
                oldCollection.CollectionChanged -= item.OnChildrenCollectionChanged_;
            }

            if (newCollection != null)
            {
                newCollection.CollectionChanged += item.OnChildrenCollectionChanged_;
            }
        }

        //---------------------------------------------------------------------
        private void OnChildrenCollectionChanged_(object sender, NotifyCollectionChangedEventArgs args)
        {
            // Any add, remove, move or replace re-links parents and recomputes states for the
            // whole subtree.
            this.Initialize();
        }

        //---------------------------------------------------------------------
        public bool IsExpanded
        {
            get
            {
                return (bool)GetValue(IsExpandedProperty);
            }
            set
            {
                SetValue(IsExpandedProperty, value);
            }
        }

        //---------------------------------------------------------------------
        public bool? IsChecked
        {
            get
            {
                return m_bIsChecked;
            }
            set
            {
                // SetIsChecked_ raises PropertyChanged and IsCheckChanged once, and only on a change.
                SetIsChecked_(value, true, true);
            }
        }

        //---------------------------------------------------------------------
        private void SetIsChecked_(bool? value, bool updateChildren, bool updateParent)
        {
            // This early return ends the recursion: once an ancestor's recomputed state stays the
            // same, upward propagation stops there.
            if (value == m_bIsChecked)
            {
                return;
            }

            // The field is set before children and parent are visited, so the parent's
            // VerifyCheckState_ reads this item's new state.
            m_bIsChecked = value;

            // A null state is never pushed down, because it only summarises the children; children
            // are told not to update the parent, so the parent is not recomputed once per child
            // while the loop runs.
            if (updateChildren && m_bIsChecked.HasValue)
            {
                if (Children != null)
                {
                    foreach (var child in Children)
                    {
                        child.SetIsChecked_(m_bIsChecked, true, false);
                    }
                }
            }

            if (updateParent && m_parent != null)
            {
                // The parent recomputes from all its children and then, with updateParent set,
                // asks its own parent, walking up to the root.
                m_parent.VerifyCheckState_();
            }

            OnPropertyChanged_("IsChecked");

            if (IsCheckChanged != null)
            {
                // Listeners receive the item's Value and the new state after the children, the
                // ancestors and PropertyChanged have been updated.
                IsCheckChanged(this.Value, value);
            }
        }

        //---------------------------------------------------------------------
        private void VerifyCheckState_()
        {
            // With no children the state stays null. For example, children true, true give true,
            // while true, false give null at the second child and the loop stops.
            bool? state = null;

            if (Children != null)
            {
                for (int i = 0; i < Children.Count; i++)
                {
                    bool? current = Children[i].IsChecked;
                    if (i == 0)
                    {
                        state = current;
                    }
                    else if (state != current)
                    {
                        state = null;
                        break;
                    }
                }
            }

            // updateChildren is false so the summary state is never pushed back onto the children
            // it was computed from.
            this.SetIsChecked_(state, false, true);
        }

        //---------------------------------------------------------------------
        private void OnPropertyChanged_(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
    }
}
