namespace GuiClr.Client.RuleMgmt
{
   using System.Runtime.ExceptionServices;

   /// <summary>
   /// Rule parameter for a door list; it holds no resources of its own, so disposal only routes
   /// through the shared pattern.
   /// </summary>
   internal class RuleParamAccessControlDoorList : RuleParam
   {
      public RuleParamAccessControlDoorList()
      {
      }

      protected override void Dispose( bool disposing )
      {
         // Explicit disposal may run on any thread, so it goes through the any-thread path; the
         // finalizer path calls the gui-thread routine directly.
         if( disposing )
         {
            try
            {
               DisposeUnmanagedResources_();
            }
            finally
            {
               // The base runs in finally so it is released even if the local cleanup throws.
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

      /// <summary>
      /// Disposes unmanaged resources.  Can be called from any thread
      /// </summary>
      private void DisposeUnmanagedResources_()
      {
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
