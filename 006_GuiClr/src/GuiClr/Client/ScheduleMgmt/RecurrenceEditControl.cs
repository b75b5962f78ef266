/*
 * Provides a user control for editing a recurring schedule. It holds start and end time pickers, a
 * start date picker, four recurrence type radio buttons with one edit control per type, a name box
 * and a native implementation handle. Callers read the chosen values through the Control*
 * properties, where the interval comes from whichever type-specific control is visible. They can
 * subscribe to ValuedChanged, NameValidated and NameChanged, each raised through a matching
 * protected raise_ method. Helper methods hide the type-specific controls, toggle input, and show
 * or hide the common fields. Dispose releases the base, then the native handle, then every owned
 * control in a fixed order.
 */
namespace GuiClr.Client.ScheduleMgmt
{
   using System;
   using System.Runtime.ExceptionServices;
   using System.Runtime.InteropServices;
   using System.Windows.Forms;

   using CmnSys.Schedule;

   using GuiClr.Base.Controls;
   using GuiClr.Client.Controls;
   using Label = System.Windows.Forms.Label;

   internal class RecurrenceEditControl :
      UserControl
   {
      public event VoidHandler ValuedChanged;

      protected void
      raise_ValuedChanged()
      {
         // The delegate is copied to a local first, so an unsubscribe between the null check and
         // the call cannot leave it null. With no subscribers, nothing is called.
         VoidHandler handler = ValuedChanged;
         if (handler != null)
         {
            handler();
         }
      }

      /// <summary>
      /// The values are read straight from the pickers on each call; nothing is cached.
      /// </summary>
      public DateTime ControlStartTime
      {
         get { return m_startTime.Value; }
      }

      public DateTime ControlEndTime
      {
         get { return m_endTime.Value; }
      }

      public DateTime ControlStartDate
      {
         get { return m_dateTimePicker.Value; }
      }

      /// <summary>
      /// The first visible type-specific control wins, checked in the order daily, weekly, monthly,
      /// yearly. If none is visible, the result is -1. Control.Visible reads false while any parent
      /// is hidden, so -1 also comes back while this control itself is not shown.
      /// </summary>
      public int ControlInterval
      {
         get
         {
            if (m_dailyRecurrenceEditControl.Visible)
            { return m_dailyRecurrenceEditControl.Interval; }
            else if (m_weeklyRecurrenceEditControl.Visible)
            { return m_weeklyRecurrenceEditControl.Interval; }
            else if (m_monthlyRecurrenceEditControl.Visible)
            { return m_monthlyRecurrenceEditControl.Interval; }
            else if (m_yearlyRecurrenceEditControl.Visible)
            { return m_yearlyRecurrenceEditControl.Interval; }
            else
            { return -1; }
         }
      }

      /// <summary>
      /// Only Enabled is toggled; visibility is untouched and the name box is left as is. The
      /// type-specific controls are included, unlike in SetControlItemsEnabled_.
      /// </summary>
      public void
      SetEditFieldsEnabled(
         [MarshalAs(UnmanagedType.U1)] bool bEnabled)
      {
         this.m_startTime.Enabled = bEnabled;
         this.m_endTime.Enabled = bEnabled;
         this.m_dateTimePicker.Enabled = bEnabled;
         m_pDailyRecurrenceButton.Enabled = bEnabled;
         m_pWeeklyRecurrenceButton.Enabled = bEnabled;
         m_pMonthlyRecurrenceButton.Enabled = bEnabled;
         m_pYearlyRecurrenceButton.Enabled = bEnabled;
         m_dailyRecurrenceEditControl.Enabled = bEnabled;
         m_weeklyRecurrenceEditControl.Enabled = bEnabled;
         m_monthlyRecurrenceEditControl.Enabled = bEnabled;
         m_yearlyRecurrenceEditControl.Enabled = bEnabled;
         m_patternSelectionGroupBox.Enabled = bEnabled;
      }

      public event VoidHandler NameValidated;

      protected void
      raise_NameValidated()
      {
         // This uses the same local-copy pattern as raise_ValuedChanged and takes no arguments.
         VoidHandler handler = NameValidated;
         if (handler != null)
         {
            handler();
         }
      }

      public event SysStringHandler NameChanged;

      protected void
      raise_NameChanged(string value0)
      {
         // Forwards value0 unchanged to every subscriber, null included.
         SysStringHandler handler = NameChanged;
         if (handler != null)
         {
            handler(value0);
         }
      }

      /// <summary>
      /// Shows or hides the common fields and the four type radio buttons together. The
      /// type-specific edit controls and the name box are not touched. The group box only has its
      /// visibility changed.
      /// </summary>
      private void
      SetControlItemsEnabled_(
         [MarshalAs(UnmanagedType.U1)] bool bEnabled)
      {
         m_labelStartTime.Visible = bEnabled;
         m_labelStartTime.Enabled = bEnabled;
         m_startTime.Visible = bEnabled;
         m_startTime.Enabled = bEnabled;

         m_labelEndTime.Visible = bEnabled;
         m_labelEndTime.Enabled = bEnabled;
         m_endTime.Enabled = bEnabled;
         m_endTime.Visible = bEnabled;

         m_labelStartDate.Visible = bEnabled;
         m_labelStartDate.Enabled = bEnabled;
         m_dateTimePicker.Visible = bEnabled;
         m_dateTimePicker.Enabled = bEnabled;

         m_pDailyRecurrenceButton.Enabled = bEnabled;
         m_pDailyRecurrenceButton.Visible = bEnabled;
         m_pWeeklyRecurrenceButton.Enabled = bEnabled;
         m_pWeeklyRecurrenceButton.Visible = bEnabled;
         m_pMonthlyRecurrenceButton.Enabled = bEnabled;
         m_pMonthlyRecurrenceButton.Visible = bEnabled;
         m_pYearlyRecurrenceButton.Enabled = bEnabled;
         m_pYearlyRecurrenceButton.Visible = bEnabled;

         this.m_patternSelectionGroupBox.Visible = bEnabled;
      }

      private RecurrenceTypeRadioButtonValue_t
      RecurrenceTypeToRadioButtonValue_(RecurrenceType_t recurrenceType)
      {
         // The -1 cast stays the result for any recurrence type outside the four cases, so callers
         // must treat (RecurrenceTypeRadioButtonValue_t)(-1) as "no match". For example,
         // RECURRENCE_TYPE_WEEKLY_ maps to the weekly radio value.
         RecurrenceTypeRadioButtonValue_t value = (RecurrenceTypeRadioButtonValue_t)(-1);

         switch (recurrenceType)
         {
            case RecurrenceType_t.RECURRENCE_TYPE_DAILY_:
               value = RecurrenceTypeRadioButtonValue_t.RECURRENCE_TYPE_RADIO_BUTTON_VALUE_DAILY_;
               break;
            case RecurrenceType_t.RECURRENCE_TYPE_WEEKLY_:
               value = RecurrenceTypeRadioButtonValue_t.RECURRENCE_TYPE_RADIO_BUTTON_VALUE_WEEKLY_;
               break;
            case RecurrenceType_t.RECURRENCE_TYPE_MONTHLY_:
               value = RecurrenceTypeRadioButtonValue_t.RECURRENCE_TYPE_RADIO_BUTTON_VALUE_MONTHLY_;
               break;
            case RecurrenceType_t.RECURRENCE_TYPE_YEARLY_:
               value = RecurrenceTypeRadioButtonValue_t.RECURRENCE_TYPE_RADIO_BUTTON_VALUE_YEARLY_;
               break;
         }

         return value;
      }

      /// <summary>
      /// After this runs, ControlInterval returns -1 until one of the four controls is made visible
      /// again.
      /// </summary>
      private void
      HideRecurrenceSpecificControls_()
      {
         m_dailyRecurrenceEditControl.Enabled = false;
         m_dailyRecurrenceEditControl.Visible = false;
         m_weeklyRecurrenceEditControl.Enabled = false;
         m_weeklyRecurrenceEditControl.Visible = false;
         m_monthlyRecurrenceEditControl.Enabled = false;
         m_monthlyRecurrenceEditControl.Visible = false;
         m_yearlyRecurrenceEditControl.Enabled = false;
         m_yearlyRecurrenceEditControl.Visible = false;
      }

      /// <summary>
      /// Adapts the standard (sender, EventArgs) handler signature to the parameterless
      /// NameValidated event.
      /// </summary>
      private void
      OnValidated_(object sender, EventArgs e)
      {
         raise_NameValidated();
      }

      /// <summary>
      /// Casts the stored handle to its Ref type and returns the raw pointer from GetRef. The
      /// property is unsafe because it yields a pointer type.
      /// </summary>
      private unsafe RecurrenceEditControlNativeImpl* NativeImpl
      {
         get { return ((Owl.RecurrenceEditControlNativeImplRef)m_pNativeImplRecurrenceEditControl).GetRef(); }
      }

      /// <summary>
      /// Goes through the IDisposable interface, the same entry point outside callers use.
      /// </summary>
      private void
      DisposeOnFinalize_()
      {
         ((IDisposable)this).Dispose();
      }

      /// <summary>
      /// Each release runs in the finally of the one before, so a throw does not skip the ones
      /// after it. If several throw, an exception raised in a later finally replaces the earlier
      /// one, and only that one propagates. The base goes first, then the native handle, then the
      /// owned controls down to the group box.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected override void
      Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            try
            {
               base.Dispose(true);
            }
            finally
            {
               try
               {
                  ((IDisposable)m_pNativeImplRecurrenceEditControl).Dispose();
               }
               finally
               {
                  try
                  {
                     m_dateTimePicker.Dispose();
                  }
                  finally
                  {
                     try
                     {
                        ((IDisposable)m_recurrenceTypeRadioButtonList).Dispose();
                     }
                     finally
                     {
                        try
                        {
                           m_labelStartDate.Dispose();
                        }
                        finally
                        {
                           try
                           {
                              m_yearlyRecurrenceEditControl.Dispose();
                           }
                           finally
                           {
                              try
                              {
                                 m_monthlyRecurrenceEditControl.Dispose();
                              }
                              finally
                              {
                                 try
                                 {
                                    m_weeklyRecurrenceEditControl.Dispose();
                                 }
                                 finally
                                 {
                                    try
                                    {
                                       m_dailyRecurrenceEditControl.Dispose();
                                    }
                                    finally
                                    {
                                       try
                                       {
                                          m_endTime.Dispose();
                                       }
                                       finally
                                       {
                                          try
                                          {
                                             m_labelEndTime.Dispose();
                                          }
                                          finally
                                          {
                                             try
                                             {
                                                m_startTime.Dispose();
                                             }
                                             finally
                                             {
                                                try
                                                {
                                                   m_labelStartTime.Dispose();
                                                }
                                                finally
                                                {
                                                   try
                                                   {
                                                      m_labelRecName.Dispose();
                                                   }
                                                   finally
                                                   {
                                                      try
                                                      {
                                                         m_recName.Dispose();
                                                      }
                                                      finally
                                                      {
                                                         m_patternSelectionGroupBox.Dispose();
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
                  }
               }
            }
         }
         else
         {
            // The finalizer path runs DisposeOnFinalize_ and then still calls the base with false,
            // even if that call throws.
            try
            {
               DisposeOnFinalize_();
            }
            finally
            {
               base.Dispose(false);
            }
         }
      }

      private readonly GroupBox m_patternSelectionGroupBox;
      private readonly TextBox m_recName;
      private readonly Label m_labelRecName;
      private readonly Label m_labelStartTime;
      private readonly TimePicker m_startTime;
      private readonly Label m_labelEndTime;
      private readonly TimePicker m_endTime;
      private readonly DailyRecurrenceEditControl m_dailyRecurrenceEditControl;
      private readonly WeeklyRecurrenceEditControl m_weeklyRecurrenceEditControl;
      private readonly MonthlyRecurrenceEditControl m_monthlyRecurrenceEditControl;
      private readonly YearlyRecurrenceEditControl m_yearlyRecurrenceEditControl;
      private readonly Label m_labelStartDate;
      /// <summary>
      /// Released through an IDisposable cast in Dispose.
      /// </summary>
      private readonly EnumMappedValueInfoItemRadioButtonList_t m_recurrenceTypeRadioButtonList;
      private RadioButton m_pDailyRecurrenceButton;
      private RadioButton m_pWeeklyRecurrenceButton;
      private RadioButton m_pMonthlyRecurrenceButton;
      private RadioButton m_pYearlyRecurrenceButton;
      private readonly DateTimePicker m_dateTimePicker;
      private bool m_bCanNotify;
      /// <summary>
      /// Readonly handle to the native implementation. NativeImpl turns it into a pointer, and
      /// Dispose releases it right after the base.
      /// </summary>
      private readonly Owl.RecurrenceEditControlNativeImplHandle m_pNativeImplRecurrenceEditControl;
   }
}
