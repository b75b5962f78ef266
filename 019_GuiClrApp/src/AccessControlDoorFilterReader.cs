/*
 * Watches the shared door filter path through a read-only directory view and reports its value.
 * Construction opens the view, and once the open callback runs, each matching change is
 * deserialized and raised through DoorNodeFilterValueChanged. GetDoorNodeFilterAsync instead waits
 * for a single change and resolves a task from it. Dispose unsubscribes, then closes and disposes
 * the view, including one passed in by the caller.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace GuiClr.App
{
	public class AccessControlDoorFilterReader : AccessControlDoorFilterProxy, IAccessControlDoorFilterReader, IDisposable
	{
		private readonly IReadOnlyDirectoryView m_directoryView;
		private bool disposed = false;
		private TimeSpan k_timeout = TimeSpan.FromSeconds(60);
		public event EventHandler<DoorNodeFilterChangedEventArgs> DoorNodeFilterValueChanged;

		public AccessControlDoorFilterReader(ClusterGid clusterGid, IReadOnlyDirectoryView directoryView)
		{
			m_clusterGid = clusterGid;
			m_directoryView = directoryView;
			m_directoryView.Open(new[] { k_systemTreeDoorFilterPath }, OnViewOpen_);
		}

		public AccessControlDoorFilterReader(ClusterGid clusterGid)
		{
			m_clusterGid = clusterGid;
			m_directoryView = new GuiClr.Directory.ReadOnlyDirectoryView(clusterGid);
			m_directoryView.Open(new[] { k_systemTreeDoorFilterPath }, OnViewOpen_);
		}

		/// <summary>
		/// Subscribes even when the open failed, since the base only logs the error. Until this
		/// callback runs, no change events are raised.
		/// </summary>
		protected override void OnViewOpen_(object o, EagleClr.Error error)
		{
			base.OnViewOpen_(o, error);
			m_directoryView.ValueChanged += OnValueChanged_;
		}

		private void OnValueChanged_(string path, GuiClr.Iotas.Iota value, bool bIsLastChange)
		{
			try
			{
				if (path.Contains(k_systemTreeDoorFilterPath) && value is GuiClr.Iotas.IotaExtended)
				{
					var filter = DeserializeFilterIota(value);
					DoorNodeFilterValueChanged?.Invoke(this, new DoorNodeFilterChangedEventArgs(filter));
				}
			}
			catch (Exception ex)
			{
				// Deserialization errors are logged and swallowed, so a bad value never reaches
				// event subscribers.
				ms_logger.Error("Failed to read valid door node filter value from the directory: " + ex.Message);
				return;
			}
		}

		/// <summary>
		/// Resolves from the next ValueChanged event for any path. A matching IotaExtended gives
		/// its filter, any other path or iota cancels the task, and a throw during deserialization
		/// faults it. If no event arrives within k_timeout (60 seconds), the token callback faults
		/// the task with TimeoutException. Both routes unsubscribe the handler.
		/// </summary>
		public Task<SystemTreeDoorFilterOption> GetDoorNodeFilterAsync()
		{
			TaskCompletionSource<SystemTreeDoorFilterOption> tcs = new TaskCompletionSource<SystemTreeDoorFilterOption>();
			System.Threading.CancellationTokenSource cts = new System.Threading.CancellationTokenSource(k_timeout);

			Directory.ValueChangedHandler handler = null;

			handler = (path, value, bIsLastChange) =>
			{
				try
				{
					if (path.Contains(k_systemTreeDoorFilterPath) && value is GuiClr.Iotas.IotaExtended)
					{
						var filter = Serializer.Deserialize<DoorNodeFilter>((value as GuiClr.Iotas.IotaExtended).Value, new SerializationContext(m_clusterGid));
						tcs.TrySetResult(filter.FilterType);
					}
					else
					{
						tcs.TrySetCanceled();
					}
				}
				catch (Exception ex)
				{
					ms_logger.Error("Failed to read valid door node filter value from the directory: " + ex.Message);
					tcs.TrySetException(ex);
					return;
				}
				finally
				{
					m_directoryView.ValueChanged -= handler;
					cts.Dispose();
				}
			};
			cts.Token.Register(() =>
			{
				// Remove the handler if the task is cancelled
				m_directoryView.ValueChanged -= handler;
				tcs.TrySetException(new TimeoutException("The operation has timed out."));
				cts.Dispose();
			});
			m_directoryView.ValueChanged += handler;
			return tcs.Task;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposed)
				return;

			if (disposing)
			{
				m_directoryView.ValueChanged -= OnValueChanged_;
				m_directoryView.Close();
				m_directoryView.Dispose();
			}

			disposed = true;
		}
	}
}
