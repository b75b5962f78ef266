/*
 * Holds the mutable score and last attempt time that ISpamFilter.IsSpam checks for each recipient.
 */
namespace GuiClr.ViewWindow.FocusAttention.GridView
{
   using System;

   public interface ISpamRecipient
   {
      double Score
      {
         get;
         set;
      }

      DateTime LatestAttemptedEventTime
      {
         get;
         set;
      }
   }
}
