/*
 * Defines Bit, a tree node holding a tri-state IsSet flag with optional validation plus visible
 * and editable flags. BitList is a plain list of Bits. Child Bits are XAML content through the
 * Children collection, and enumerating a Bit yields its children.
 */
#region Using Directives

using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

using GuiClr.Containers;
using GuiClr.Controls;

#endregion

// ReSharper disable CheckNamespace

namespace GuiClr.Controls
{
    #region CheckBoxList

    public class BitList : List<Bit>
    {
    }

    #endregion

    #region Bit

    [System.Windows.Markup.ContentProperty("Children")]
    public class Bit : ProxyBase, IEnumerable, IVisibleObject
    {
        #region Public Methods

        public object Content { get; set; }
        public int Value { get; set; }

        public bool? IsSet
        {
            get { return m_bIsSet; }

            // A value equal to the current one is ignored. Otherwise ValidateBit, if subscribed,
            // sees the Bit still holding its old value and can veto the change by returning false.
            // An accepted change raises property notification and then IsSetChanged.
            set
            {
                if (value == m_bIsSet)
                {
                    return;
                }

                if (ValidateBit != null && !ValidateBit(this))
                {
                    return;
                }

                m_bIsSet = value;
                RaisePropertyChanged_("IsSet");

                if (IsSetChanged != null)
                {
                    IsSetChanged(this);
                }
            }
        }

        /// <summary>
        /// True for null (indeterminate) or true; false only when IsSet is false.
        /// </summary>
        public bool IsSetOrIndeterminate { get { return !m_bIsSet.HasValue || m_bIsSet.Value; } }

        public bool IsEditable
        {
            get { return m_bIsEditable; }

            set
            {
                SetValue_(ref m_bIsEditable, value, "IsEditable");
            }
        }

        public bool IsVisible
        {
            get { return m_bIsVisible; }

            // Setting the same value does nothing; a change raises notification, then
            // IsVisibleChanged with the new value.
            set
            {
                if (m_bIsVisible == value)
                {
                    return;
                }

                m_bIsVisible = value;
                RaisePropertyChanged_("IsVisible");

                if (IsVisibleChanged != null)
                {
                    IsVisibleChanged(m_bIsVisible);
                }
            }
        }

        public event BoolHandler IsVisibleChanged;
        public event ValidateBitHandler ValidateBit;
        internal event BitHandler IsSetChanged;

        #endregion

        #region Children Implementation

        public ObservableCollection<Bit> Children { get { return m_children; } }
        public Bit Parent { get; set; }

        public IEnumerator GetEnumerator()
        {
            return m_children.GetEnumerator();
        }

        /// <summary>
        /// A new Bit starts unset (false), editable and visible.
        /// </summary>
        bool? m_bIsSet = false;
        ObservableCollection<Bit> m_children = new ObservableCollection<Bit>();
        bool m_bIsEditable = true;
        bool m_bIsVisible = true;

        #endregion
    }

    #endregion
}
