/*
 * Holds one named region of a motion mask: its type, rectangle, sensitivity and threshold. Setting
 * Rect, Sensitivity or Threshold stores the value and then raises ValueChanged with the item
 * itself. Setting Name raises nothing, and the type is only set in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GuiClr.ImagePanel
{
    public class MaskItem
    {
        private MaskItemChangedHandler nac;
        private string m_name;
        private MaskItemType m_type;
        /// <summary>
        /// Kept as a boxed value; MotionMaskRect.Serialize reads it only as System.Windows.Rect and
        /// writes anything else with the coordinates of Rect.Empty.
        /// </summary>
        private System.ValueType m_rect;
        private float m_threshold;
        private float m_sensitivity;
    
        /// <summary>
        /// An item with no sensitivity or threshold of its own, such as an area excluded from motion
        /// detection.
        /// </summary>
        public MaskItem(MaskItemType type, string name, System.ValueType rect)
            : this(type, name, rect, 0f, 0f)
        {
        }

        public MaskItem(MaskItemType type, string name, System.ValueType rect, float sensitivity, float threshold)
        {
            m_name = name;
            m_type = type;
            m_rect = rect;
            m_threshold = threshold;
            m_sensitivity = sensitivity;
        }
    
        /// <summary>
        /// The accessors are synchronized on the instance, so concurrent subscribe and unsubscribe
        /// calls cannot lose a handler during the combine-and-store.
        /// </summary>
        public event MaskItemChangedHandler ValueChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { nac = (MaskItemChangedHandler)Delegate.Combine(nac, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { nac = (MaskItemChangedHandler)Delegate.Remove(nac, value); }
        }
        /// <summary>
        /// Reads the delegate into a local first, so a concurrent removal cannot make the call hit
        /// null.
        /// </summary>
        protected void raise_ValueChanged(MaskItem value0) { var c = nac; if (c != null) c(value0); }
        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }
    
        public System.ValueType Rect
        {
            get
            {
                return m_rect;
            }
    
            set
            {
                m_rect = value;
                // The event fires on every assignment, even when the new rectangle equals the old
                // one.
                raise_ValueChanged(this);
            }
        }
    
        public float Sensitivity
        {
            get { return m_sensitivity; }
            set
            {
                m_sensitivity = value;
                raise_ValueChanged(this);
            }
        }
    
        public float Threshold
        {
            get { return m_threshold; }
            set
            {
                m_threshold = value;
                raise_ValueChanged(this);
            }
        }
    
    }
    
}
