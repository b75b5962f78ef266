/*
 * Rule parameter that carries an identity watchlist proxy through a plain get/set property. Both
 * dispose paths end in the GUI-thread cleanup step, which is empty, and then call the base
 * dispose.
 */
namespace GuiClr.Client.RuleMgmt
{
   using System.Runtime.ExceptionServices;

   using GuiClr.Forms;

   internal class RuleParamFaceWatchlistList : RuleParam
   {
      /// <summary>
      /// Stored by reference only; neither dispose path releases it.
      /// </summary>
      private IdentityWatchListProxy m_identityWatchListProxy;

      public RuleParamFaceWatchlistList()
      {
      }

      /// <summary>
      /// A true disposing flag reaches the GUI-thread cleanup through the any-thread wrapper, and a
      /// false flag calls it directly. The base dispose runs in finally in both cases.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            try
            {
               DisposeUnmanagedResources_();
            }
            finally
            {
               base.Dispose( disposing );
            }
         }
         else
         {
            try
            {
               DisposeUnmanagedResourcesGuiThread_();
            }
            finally
            {
               base.Dispose( disposing );
            }
         }
      }

      public IdentityWatchListProxy IdentityWatchListProxy
      {
         get
         {
            return m_identityWatchListProxy;
         }
         set
         {
            m_identityWatchListProxy = value;
         }
      }

      /// <summary>
      /// Disposes unmanaged resources.  Can be called from any thread
      /// </summary>
      private void DisposeUnmanagedResources_()
      {
         // Forwards unchanged, so both cleanup entry points share one body.
         DisposeUnmanagedResourcesGuiThread_();
      }

      /// <summary>
      /// Disposes unmanaged resources.  Can only be called from gui thread
      /// </summary>
      private void DisposeUnmanagedResourcesGuiThread_()
      {
      }
   }
}
