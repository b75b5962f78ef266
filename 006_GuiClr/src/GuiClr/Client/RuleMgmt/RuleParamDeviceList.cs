using System.Runtime.InteropServices;
using System.Windows.Forms;
using GuiClr.Client.ViewControls;

namespace GuiClr.Client.RuleMgmt
{
    /// <summary>
    /// Represents parameters that are comprised of a
    /// list of devices along with "Select All" and/or
    /// "Select None and And Future Devices".
    /// </summary>
    class RuleParamDeviceList : RuleParam
    {
        #region Construction

        public RuleParamDeviceList()
        {
        }

        #endregion

        #region Destruct_

        private void Destruct_()
        {
        }

        #endregion

        #region Dispose

        /// <summary>
        /// U1 marshals the flag as a one-byte bool. Destruct_ is private, so each level runs its
        /// own before handing on to the base.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    // The finally makes RuleParam release the native holder even if Destruct_
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        #endregion
    }
    #region RuleParamPtzList

    /// <summary>
    /// Represents parameters that are comprised of a
    /// list of devices along with "Select All" and/or
    /// "Select None and And Future Devices".
    /// </summary>
    class RuleParamPtzList : RuleParamDeviceList
    {
        #region Construction

        /// <summary>
        /// Inherits the device-list behaviour. This level adds only its own Destruct_ to the
        /// disposal chain.
        /// </summary>
        public RuleParamPtzList()
        {
        }

        #endregion

        #region Destruct_

        private void Destruct_()
        {
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposal order is this class's Destruct_, then RuleParamDeviceList's Destruct_, then
        /// RuleParam's release of the native holder.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        #endregion
    }

    #endregion
}
