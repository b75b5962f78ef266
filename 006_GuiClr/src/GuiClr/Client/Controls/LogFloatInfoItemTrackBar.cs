/*
 * Maps a track bar position to a value on a base-2 logarithmic scale between Minimum and Maximum,
 * so equal slider steps multiply the value by equal factors. PercentToValue_ and ValueToPercent_
 * are inverses of each other, and Jump_ doubles or halves the value.
 */
using System;
using Exception = System.Exception;
using System.Windows.Forms;
using GuiClr.Base;
using GuiClr.Base.Helpers;
using Eagle;

namespace GuiClr.Client.Controls
{
public class LogFloatInfoItemTrackBar : NumericTrackBar
{
   public LogFloatInfoItemTrackBar() {
      try {
         Construct_();
      }
      catch( Exception ) {
         Dispose( true );
         throw;
      }
   }

   protected void Construct_() {
      Minimum = 0.0f;
      Maximum = 0.0f;
   }

   protected void Destruct_() {
   }

   protected override void Dispose( bool b ) {
      if( b ) {
         try {
            Destruct_();
         }
         finally {
            base.Dispose( true );
         }
      }
      else {
         try {
         }
         finally {
            base.Dispose( false );
         }
      }
   }

   /// <summary>
   /// Interpolates in log2 space: with Minimum 1 and Maximum 16, percent 0.5 gives v = (4 - 0)*0.5
   /// + 0 = 2, so the value is 2^2 = 4.
   /// </summary>
   protected override double PercentToValue_( double percent ) {
      double v0 = Math.Log( Minimum, 2.0 );
      double v = (Math.Log( Maximum, 2.0 ) - v0)*percent + v0;
      return Math.Pow( 2.0, v );
   }

   protected override double Snap_( double value ) {
      return base.Snap_( value );
   }

   protected override double Jump_( double value, bool bForward ) {
      double v = bForward ? 2.0 : 0.5;
      return v*value;
   }

   /// <summary>
   /// Inverse of PercentToValue_: value 4 in the range 1..16 gives (2 - 0)/(4 - 0) = 0.5.
   /// </summary>
   protected override double ValueToPercent_( double value ) {
      double v0 = Math.Log( Minimum, 2.0 );
      double v1 = Math.Log( Maximum, 2.0 );
      return (Math.Log( value, 2.0 ) - v0)/(v1 - v0);
   }
}

} // GuiClr.Client.Controls
