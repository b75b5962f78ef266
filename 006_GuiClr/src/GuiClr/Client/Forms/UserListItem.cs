using System;
using System.Windows.Forms;


using NativeHandles;

namespace GuiClr.Client.Forms
{
	///	<summary>
	///	A list view item for a user, backed by a native implementation.
	///	</summary>
	internal partial class UserListItem : ListViewItem, IDisposable
	{
		unsafe public ObjectDomainSid_t* UserDomain
		{
			get
			{
				// Reinterprets the native item pointer as a domain SID; valid only while
				// m_pNativeImpl is not disposed.
				return (ObjectDomainSid_t*)m_pNativeImpl.op_MemberSelection();
			}
		}

		public bool UserExists
		{
			get
			{
				return m_bExists;
			}
			set
			{
				m_bExists = value;
				// Changing the flag refreshes the item's display at once.
				Update_();
			}
		}

		public void ReleaseHandles()
		{
		}

		///	<summary>
		/// Releases native owned property implementation.
		///	</summary>
		public void Dispose()
		{
			//
			//	Do not change this code. Put cleanup code in Dispose(bool bDisposing == true).
			//
			Dispose( true );
			GC.SuppressFinalize( this );
		}
		
		#region	Component Designer generated code

		///	<summary>
		///	Clean up any resources being used.
		///	</summary>
		protected virtual void Dispose( bool bDisposing )
		{
			// The native holder is released only on explicit disposal; it has its own finalizer
			// for the other path.
			if (bDisposing)
			{
				//	Release the implementation.

				m_pNativeImpl.Dispose();
			}
		}
        #endregion

		bool m_bExists;
		readonly NativeItemHolder m_pNativeImpl;
	}
}
