/*
 * Watches one directory setting of a cluster, the shared access-control door filter, and turns its
 * stored values into door filter options. The constructor opens a read-only view on that path and
 * reports open failures through the log and a modal message. It also attaches a standing handler
 * that deserializes each matching extended value and raises FilterValueChanged.
 * GetDoorNodeFilterAsync delivers a value once, as a task, and Dispose detaches the standing
 * handler before the base view is disposed.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Iotas;
using System;
using System.Threading.Tasks;

namespace GuiClr.SystemTree
{
   public class SystemTreeDoorNodeFilterProvider : ReadOnlyDirectoryView
   {
      public event EventHandler<DoorNodeFilterChangedEventArgs> FilterValueChanged;

      public SystemTreeDoorNodeFilterProvider( ClusterGid clusterGid )
         : base( clusterGid )
      {
         m_clusterGid = clusterGid;

         // The open completes through the callback; a failure is reported to the user but the
         // provider stays constructed and subscribed.
         Open( new[] { k_doorNodeFilterPath }, ( o, error ) =>
         {
            if ( error.IsFailure() )
            {
               ms_logger.Error( "Failed to open view: " + error );

               DialogManager.ShowModalMessageBox(
                  Localization.GetString( "SetupPageLoadingFailedText" ),
                  Localization.GetString( "MainWindowTitle" ) );
            }
         } );

         // Attached after Open is called; the handler does its own path and type checks on every
         // change it receives.
         ValueChanged += FilterChangeHandler;
      }

      /// <summary>
      /// The returned task is completed by a one-shot handler that sets the deserialized filter
      /// type, or faults when deserialization throws.
      /// </summary>
      public Task<SystemTreeDoorFilterOption> GetDoorNodeFilterAsync()
      {
         var tcs = new TaskCompletionSource<SystemTreeDoorFilterOption>();

         // The handler is declared as null first so the lambda can refer to itself when it
         // unsubscribes.
         ValueChangedHandler handler = null;
         handler = ( path, value, bIsLastChange ) =>
         {
            try
            {
               if ( path.Contains( k_doorNodeFilterPath ) && value is IotaExtended )
               {
                  var deserialized = Serializer.Deserialize<DoorNodeFilter>(
                     ( value as IotaExtended ).Value,
                     new SerializationContext( m_clusterGid ) );

                  // TrySetResult ignores a second completion, so a repeated change cannot throw
                  // here.
                  tcs.TrySetResult( deserialized.FilterType );
               }
            }
            catch ( System.Exception ex )
            {
               ms_logger.Error( "Failed to read valid door node filter value from the directory: " + ex.Message );
               tcs.TrySetException( ex );
            }
            finally
            {
               // Runs even when deserialization throws; the task is then faulted.
               ValueChanged -= handler;
            }
         };
         ValueChanged += handler;

         return tcs.Task;
      }

      public override void Dispose()
      {
         ValueChanged -= FilterChangeHandler;

         base.Dispose();
      }

      /// <summary>
      /// Unlike the one-shot handler, deserialization errors here are only logged and no event is
      /// raised.
      /// </summary>
      private void FilterChangeHandler( string path, Iota value, bool bIsLastChange )
      {
         try
         {
            if ( path.Contains( k_doorNodeFilterPath ) && value is IotaExtended )
            {
               var deserialized = Serializer.Deserialize<DoorNodeFilter>(
                  ( value as IotaExtended ).Value,
                  new SerializationContext( m_clusterGid ) );

               FilterValueChanged?.Invoke( this, new DoorNodeFilterChangedEventArgs( deserialized.FilterType ) );
            }
         }
         catch ( System.Exception ex )
         {
            ms_logger.Error( "Failed to read valid door node filter value from the directory: " + ex.Message );
         }
      }

      private const string k_doorNodeFilterPath = "/Setup/AccessControl/Shared/Filter";
      private static readonly Logger ms_logger = new Logger( "GuiClr.SystemTree.SystemTreeDoorNodeFilterProvider" );

      /// <summary>
      /// Passed into each serialization context so values are deserialized for this provider's
      /// cluster.
      /// </summary>
      private ClusterGid m_clusterGid;
   }
}
