namespace GuiClr.ViewWindow.FocusAttention.GridView
{
   using GuiClr.App.FocusAttention;
   using System;

   public interface ISpamFilter : IDisposable
   {
      /// <summary>
      /// The threshold above which the recipient is considered spammy.
      /// </summary>
      float Threshold
      {
         get;
         // Compared against the recipient's Score, which is a double while this is a float.
         set;
      }

      /// <summary>
      /// The rate at which the recipient score declines. Value is dimensionless, but roughly equates to unit/hour.
      /// </summary>
      float Rate
      {
         get;
         set;
      }

      /// <summary>
      /// Checks the recipient against a threshold to determine if they are spammy. Upon invocation, the supplied recipient shall decay.
      /// </summary>
      /// <returns>True if spammy; false otherwise.</returns>
      bool IsSpam(ISpamRecipient recipient, IFocusAttentionEvent currentEvent);
   }
}
