/*
 * A category tree view that reports a selection as a native Uuid pointer through AlarmSelected,
 * and owns a native alarm view reference that it releases when disposed.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NativeHandles;
using GuiClr;
using CmnClient.Models;
namespace GuiClr.Alarms
{
    class AlarmSelectionList : ControlTemplates.CategoryTreeView
    {

        #region Public Members
        public event UuidHandler AlarmSelected;
        #endregion


        #region Private Methods
        private void Dispose_()
        {
            Dispose();
        }
        #endregion
        #region Event Wrappers
		#region Raisers
		protected unsafe void raise_AlarmSelected(Eagle.Uuid* value0)
		{
			// The delegate is read into a local once, so a handler removed between the null check
			// and the call cannot cause a null invocation.
			UuidHandler handler = AlarmSelected;
			if(handler != null)
				handler(value0);
		}
		
		#endregion
	#endregion
        #region Private Members

        private readonly NativeHandles.AlarmViewRef m_pAlarmVC;


        #endregion

        #region Dispose Pattern

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    // Base disposal runs first, and the finally still releases the native
                    // reference if it throws.
                    base.Dispose(true);
                }
                finally
                {
                    m_pAlarmVC.Dispose();
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion

    }
}
