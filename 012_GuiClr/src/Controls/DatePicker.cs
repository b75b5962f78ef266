/*
 * Extends the WPF DatePicker with SelectedDateTime, which holds a full date and time, while
 * calendar picks change only its day. Two callbacks keep SelectedDate and SelectedDateTime in
 * step. Each writes only when the year, month or day differ, which stops them from setting each
 * other back and forth.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
    /// <summary>
    /// A wrapper class around the wpf DatePicker to fix a bug where a timestamp in GMT will always be set
    /// to the next closest day in local-time.
    /// </summary>
    public class DatePicker : System.Windows.Controls.DatePicker
    {
        /// <summary>
        /// Binds two-way by default, so a bound source receives the rebuilt value; it defaults to
        /// DateTime.MinValue.
        /// </summary>
        public static readonly DependencyProperty SelectedDateTimeProperty =
            DependencyProperty.Register( "SelectedDateTime", typeof( DateTime ), typeof( DatePicker ),
                new FrameworkPropertyMetadata( DateTime.MinValue, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedDateTimeChanged_ ) );

        protected override void OnSelectedDateChanged( SelectionChangedEventArgs args )
        {
            base.OnSelectedDateChanged(args);

            if( args.AddedItems.Count == 0 ) {
                // A cleared selection adds no items and leaves SelectedDateTime as it was.
                return;
            }

            var selectedDateUtc = (DateTime)args.AddedItems[0];

            var originalSelectedDateTime = EagleClr.DateTimeOps.ToLocalTime(SelectedDateTime);
            // If the picked day already matches, nothing is written, which ends the round trip
            // started by OnSelectedDateTimeChanged_.
            if( originalSelectedDateTime.Year != selectedDateUtc.Year ||
                originalSelectedDateTime.Month != selectedDateUtc.Month ||
                originalSelectedDateTime.Day != selectedDateUtc.Day ) {

                selectedDateUtc = EagleClr.DateTimeOps.ToLocalTime(selectedDateUtc);
                
                // The picked day is combined with the old time of day, e.g. a time of 14:30:05.250
                // is kept as it is and only the date moves, with Kind set to Local.
                SelectedDateTime = new DateTime( selectedDateUtc.Year, selectedDateUtc.Month, selectedDateUtc.Day,
                    originalSelectedDateTime.Hour, originalSelectedDateTime.Minute, originalSelectedDateTime.Second, originalSelectedDateTime.Millisecond,
                    DateTimeKind.Local );
            }
        }

        public DateTime SelectedDateTime
        {
            get
            {
                return (DateTime)GetValue( SelectedDateTimeProperty );
            }
            set
            {
                SetValue( SelectedDateTimeProperty, value );
            }
        }

        private static void OnSelectedDateTimeChanged_( DependencyObject obj, DependencyPropertyChangedEventArgs args )
        {
            var datePicker = (DatePicker)obj;

            var newDateTimeLocal = EagleClr.DateTimeOps.ToLocalTime((DateTime)args.NewValue);

            // With no date shown yet, SelectedDate takes the full local value, including its time.
            if( datePicker.SelectedDate == null ) {
                datePicker.SelectedDate = newDateTimeLocal;
                return;
            }

            var selectedDate = datePicker.SelectedDate.Value;
            
            // The same day means the calendar is left as it is, so a change of time alone does not
            // reselect it.
            if( selectedDate.Year != newDateTimeLocal.Year ||
                selectedDate.Month != newDateTimeLocal.Month ||
                selectedDate.Day != newDateTimeLocal.Day ) {
                
                datePicker.SelectedDate = newDateTimeLocal;
            }
        }
    }
}
