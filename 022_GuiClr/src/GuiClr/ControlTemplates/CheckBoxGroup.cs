/*
 * Stacks check boxes vertically inside an auto-scrolling inner panel, with a group box frame
 * around them that is created only when the control's Text first changes. DoLayout_ runs again
 * whenever the size, the text or SmallBorders changes. It places the panel and each box in
 * m_checkBoxList and records in IdealSize the size the content needs. Check-state changes are
 * passed on as UserCheckedChanged unless m_bSuppressCheckedChanged is set. Construction also
 * allocates a native id dictionary, and both dispose paths run Destruct_ before the base.
 * ValueItem pairs a display string with its own native copy of a ushort value.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using CmnClient.Models;

namespace GuiClr.ControlTemplates
{
    internal partial class CheckBoxGroup : UserControl
    {
        #region Public Members

        public event EventHandler UserCheckedChanged;

        public EventSearchType_t Value
        {
            set;
            get;
        }

        public EventSearchType_t Editable
        {
            set;
            private get;
        }

        public Size IdealSize
        {
            get { return m_preferredSize; }
        }

        public bool SmallBorders
        {
            set
            {
                // Only a real change triggers a relayout, so setting the same value again does
                // nothing.
                if (m_bSmallBorders != value)
                {
                    m_bSmallBorders = value;
                    DoLayout_();
                }
            }
        }

        #endregion
        #region Protected Members

        protected void raise_UserCheckedChanged(Object sender, EventArgs e)
        {
            if (UserCheckedChanged != null)
                UserCheckedChanged(sender, e);
        }


        #endregion

        #region Events

        private void OnCheckedChanged_(Object sender, EventArgs e)
        {
            // Lets code change check states without that change being reported as a user edit.
            if (m_bSuppressCheckedChanged) return;
            raise_UserCheckedChanged(sender, e);
        }


        private void OnTextChanged_(object sender, EventArgs e)
        {
            // The frame is created on the first text change, and SendToBack keeps it behind the
            // inner panel so the boxes stay visible over it.
            if (null == m_pGroupBox)
            {
                m_pGroupBox = new GroupBox();
                Controls.Add(m_pGroupBox);
                m_pGroupBox.SendToBack();

            }
            m_pGroupBox.Text = Text;

            DoLayout_();
        }

        private void OnSizeChanged_(object sender, EventArgs e)
        {
            DoLayout_();
        }

        #endregion

        #region Private Members

        private bool m_bSuppressCheckedChanged = false;
        private bool m_bSmallBorders = false;
        private bool m_bSort = false;
        private UserControl m_pPanel = null;
        private GroupBox m_pGroupBox;
        private Size m_preferredSize;
        private readonly List<CheckBox> m_checkBoxList = new List<CheckBox>();
        private unsafe std.NativeIdDictionary* m_idDict;


        #endregion

        void DoLayout_()
        {
            int x = 0;
            int y = 0;

            int topSpace;
            int bottomSpace;
            int side;

            int width = ClientSize.Width;
            int height = ClientSize.Height;

            if (m_bSmallBorders)
                side = GuiClr.Layout.s_groupBoxBufferSideSmall;
            else
                side = GuiClr.Layout.s_groupBoxBufferSide;

            if (m_bSmallBorders)
                topSpace = GuiClr.Layout.s_groupBoxBufferTopSmall;
            else
                topSpace = GuiClr.Layout.s_groupBoxBufferTop;

            if (m_bSmallBorders)
                bottomSpace = GuiClr.Layout.s_groupBoxBufferBottomSmall;
            else
                bottomSpace = GuiClr.Layout.s_groupBoxBufferBottom;

            // With a group box, the panel is inset by side on the left and right, by topSpace
            // above and by bottomSpace below. For example, a 200x100 client with side 5, top 15
            // and bottom 5 gives a panel at (5,15) sized 190x80. Without a group box the panel
            // fills the client area.
            if (null != m_pGroupBox)
            {
                x = side;
                y = topSpace;
                width -= side * 2;
                height -= bottomSpace + topSpace;

            }
            GuiClr.Layout.Position(m_pPanel, x, y);
            GuiClr.Layout.Stretch(m_pPanel, width, height);

            int internalY = 0;

            int controlHeight;

            int maxWidth = 0;

            foreach (CheckBox checkBox in m_checkBoxList)
            {
                // AutoScrollPosition is zero or negative once the panel is scrolled, so adding it
                // keeps each box placed relative to the scrolled content.
                Point point = m_pPanel.AutoScrollPosition;

                GuiClr.Layout.Position(checkBox, point.X, point.Y + internalY);
                GuiClr.Layout.Stretch(checkBox, width, checkBox.PreferredSize.Height);

                // Despite its name, this holds a width: the box's preferred width plus the left
                // inset x, used to find the widest box for IdealSize.
                controlHeight = checkBox.PreferredSize.Width + x;

                if (null != m_pGroupBox)
                    controlHeight += GuiClr.Layout.s_groupBoxBufferSide;

                if (controlHeight > maxWidth)
                    maxWidth = controlHeight;

                // y tracks the total height including the top inset, while internalY is the offset
                // inside the panel. Each box adds its height plus s_controlBuffer to both.
                y += checkBox.Height + GuiClr.Layout.s_controlBuffer;
                internalY += checkBox.Height + GuiClr.Layout.s_controlBuffer;
            }

            if (null != m_pGroupBox)
            {
                GuiClr.Layout.Position(m_pGroupBox, 0, 0);
                GuiClr.Layout.Stretch(m_pGroupBox, ClientSize.Width, ClientSize.Height);
                // Closes the frame by adding the right inset to the width and the bottom inset to
                // the height. Two boxes of height 17 give a height of topSpace + 2*(17 +
                // s_controlBuffer) + bottomSpace.
                maxWidth += side;
                y += bottomSpace;
            }

            Size size = new Size(maxWidth, y);
            m_preferredSize = size;
        }

        void Sort_()
        {
            // Orders the boxes by text with the culture-sensitive string.Compare. List.Sort is not
            // stable, so boxes with equal text may swap places.
            m_checkBoxList.Sort(Compare_);
        }


        static int Compare_(CheckBox x, CheckBox y)
        {
            return string.Compare(x.Text, y.Text);
        }

        #region Constructors and Destructors

        public CheckBoxGroup()
        {
            Construct_();
        }

        private unsafe void Construct_()
        {
            // Allocates 24 bytes of native memory and constructs the dictionary in place. If
            // construction throws, the memory is deleted and the exception rethrown; if allocation
            // returns null, the field is left null.
            std.NativeIdDictionary* pDict = (std.NativeIdDictionary*)Module1.@new((ulong)24);
            if (null != pDict)
            {
                try
                {
                    pDict = Module1.ConstructNativeIdDictionary(pDict);
                }
                catch
                {
                    Module1.delete(pDict);
                    throw;
                }
            }
            m_idDict = pDict;

            TextChanged += OnTextChanged_;
            SizeChanged += OnSizeChanged_;
            // The panel must exist before DoLayout_ runs, because the layout positions and
            // stretches it without checking.
            m_pPanel = new UserControl();
            Controls.Add(m_pPanel);
            m_pPanel.AutoScroll = true;

            DoLayout_();
        }

        #endregion

        #region Dispose Pattern

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Destruct_ runs on both paths, and the base always runs afterwards, even if Destruct_
            // throws.
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
    }

    internal partial class ValueItem
        : IComparable<ValueItem>, IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public unsafe ValueItem(string pString, ushort* value)
        {
            m_pString = pString;
            // The value is copied into a 2-byte native allocation, so the caller's pointer need
            // not stay valid after construction. The copy is made only if the allocation returned
            // non-null.
            m_pValue = (ushort*)Module1.@new((ulong)2);
            if (null != m_pValue)
                *m_pValue = *value;
            m_bVisible = true;
        }

        #region Public Methods

        public override string ToString()
        {
            return m_pString;
        }

        public void SetString(string pNewString)
        {
            m_pString = pNewString;
        }



        public unsafe ushort Value
        {
            get { return *m_pValue; }
        }

        public bool Visible
        {
            get { return m_bVisible; }
            set { m_bVisible = value; }
        }

        /// <summary>
        /// Items sort by display text, not by their numeric value.
        /// </summary>
        public virtual int CompareTo(ValueItem pOther)
        {
            return string.Compare(ToString(), pOther.ToString());
        }

        #endregion

        #region Private Members

        string m_pString;
        private unsafe ushort* m_pValue;
        bool m_bVisible;
        #endregion
    }
}
