using System;

namespace GuiClr.Base.Controls
{
    /// <summary>
    /// A TrackBarHost with one gripper: its value is the track bar's Value.
    /// </summary>
    public class TrackBar : TrackBarHost
    {
        private readonly TrackBarGripper m_gripper;

        public TrackBar()
        {
            m_gripper = new TrackBarGripper();
            m_gripper.ValueChanged += OnGripperValueChanged_;
            AddGripper(m_gripper);
        }

        /// <summary>
        /// Raised when the value changes, by the user or by setting Value.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// The gripper's value, kept within Minimum..Maximum.
        /// </summary>
        public double Value
        {
            get { return m_gripper.Value; }
            set { SetValue_(m_gripper, value, false, true, true); }
        }

        protected TrackBarGripper Gripper_
        {
            get { return m_gripper; }
        }

        private void OnGripperValueChanged_(object sender, EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }
    }
}
