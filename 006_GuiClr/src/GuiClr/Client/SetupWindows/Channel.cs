/*
 * Holds one channel's editable settings as a set of input controls created with the object, so a
 * page can reparent them when the channel is selected. Text-change handlers forward to the
 * StringChanged event without sender or arguments. ToString exposes the name box text, which makes
 * the channel readable when it sits as an item in a list box. Dispose(true) releases every
 * control.
 */
using GuiClr.Client.Controls;

using CmnClient;

namespace GuiClr.Client.SetupWindows
{
    internal class Channel : System.IDisposable
    {
        /// <summary>
        /// Backing delegate for StringChanged. Both raise paths copy it to a local before the null
        /// check, so a handler removed between the check and the call cannot cause a null
        /// invocation.
        /// </summary>
        private VoidHandler m_pedit1;
        public int m_channelId;
		public readonly StringInfoItemTextBox                 m_name        = new StringInfoItemTextBox();
		public readonly BoolInfoItemCheckBox                  m_enabled     = new BoolInfoItemCheckBox();
        public readonly DeviceInfoItemComboBox                m_device      = new DeviceInfoItemComboBox();
		public readonly StringInfoItemComboBox                m_context     = new StringInfoItemComboBox();
		public readonly FloatInfoItemUpDown                   m_preRecordTime    = new FloatInfoItemUpDown();
		public readonly FloatInfoItemUpDown                   m_postRecordTime   = new FloatInfoItemUpDown();
		public readonly FloatRectInfoItemHolder               m_roi         = new FloatRectInfoItemHolder();
		public readonly U16RectInfoItemHolder                 m_rect        = new U16RectInfoItemHolder();
        public readonly NumericTrackBar m_minConfidence = new NumericTrackBar();

        /// <summary>
        /// List boxes display items through ToString, so the channel list shows, and sorts by, the
        /// current name text.
        /// </summary>
        public override string ToString()
        {
            return m_name.Text;
        }
        /// <summary>
        /// Has the EventHandler shape so it can be attached to a control's change event; it drops
        /// sender and args and calls StringChanged subscribers.
        /// </summary>
        public void OnTextChanged_(object b, System.EventArgs e)
        {
            VoidHandler pEvent = m_pedit1;

            if (pEvent != null)
            {
                pEvent();
            }
        }
        /// <summary>
        /// Custom accessors store handlers in m_pedit1, which both raise paths read.
        /// </summary>
        public event VoidHandler StringChanged
        {
            add { m_pedit1 += value; }
            remove { m_pedit1 -= value; }
        }
        protected void raise_StringChanged()
        {
            VoidHandler pEvent = m_pedit1;

            if (pEvent != null)
            {
                pEvent();
            }
        }
        public void Reset()
        {
        }
        /// <summary>
        /// Only the disposing path releases the controls, in reverse of their declaration order.
        /// Each Dispose sits in the finally of the one before, so a throwing control does not stop
        /// the rest; the exception that escapes is the last one thrown.
        /// </summary>
        protected virtual void Dispose(bool b)
		{
			if (b)
			{
				try
				{
				}
				finally
				{
					try
					{
					    m_minConfidence.Dispose();
					}
					finally
					{
						try
						{
							m_rect.Dispose();
						}
						finally
						{
							try
							{
								m_roi.Dispose();
							}
							finally
							{
								try
								{
									m_postRecordTime.Dispose();
								}
								finally
								{
									try
									{
										m_preRecordTime.Dispose();
									}
									finally
									{
										try
										{
											m_context.Dispose();
										}
										finally
										{
											try
											{
												m_device.Dispose();
											}
											finally
											{
												try
												{
													m_enabled.Dispose();
												}
												finally
												{
													try
													{
														m_name.Dispose();
													}
													finally
													{
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
	}
}
