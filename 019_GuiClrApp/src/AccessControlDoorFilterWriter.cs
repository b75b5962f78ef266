/*
 * Writes a door filter option into the shared filter path through a writable directory view.
 * SetDoorFilterValue serializes the option, stages it with SetValue and commits, and OnCommitDone_
 * later logs any commit failure.
 */
using System;

namespace GuiClr.App
{
	public class AccessControlDoorFilterWriter : AccessControlDoorFilterProxy, IDisposable
	{
		private readonly Directory.IDirectoryView m_directoryView;
		private bool disposed = false;
		/// <summary>
		/// Unlike the other constructor, this one does not open the given view, yet Dispose still
		/// closes and disposes it.
		/// </summary>
		public AccessControlDoorFilterWriter(ClusterGid clusterGid, Directory.IDirectoryView directoryView)
		{
			m_clusterGid = clusterGid;
			m_directoryView = directoryView;
		}

		public AccessControlDoorFilterWriter(ClusterGid clusterGid)
		{
			m_clusterGid = clusterGid;
			m_directoryView = new GuiClr.Directory.DirectoryView(clusterGid);
			m_directoryView.Open(new[] { k_systemTreeDoorFilterPath }, OnViewOpen_);
		}

		private void OnViewOpen_(object o, EagleClr.Error error)
		{
			if (EagleClr.ErrorUtil.IsFailure(error))
			{
				ms_logger.Error(
					"Failed to open view: " + error
				);
			}
		}

		private void OnCommitDone_(ViewRequestResult result)
		{
			var error = result.Error;
			if (EagleClr.ErrorUtil.IsFailure(error))
			{
				ms_logger.Error(
					"Failed to commit change: " + error
				);
			}
		}

		/// <summary>
		/// Each call commits on its own, and errors are only logged, so callers get no result back
		/// from the write.
		/// </summary>
		public void SetDoorFilterValue(SystemTreeDoorFilterOption filter)
		{
			m_directoryView.SetValue(k_systemTreeDoorFilterPath, SerializeFilterIota(filter) as GuiClr.Iotas.Iota);
			m_directoryView.Commit(OnCommitDone_);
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
				m_directoryView.Close();
				m_directoryView.Dispose();
			}

			disposed = true;
		}
	}
}
