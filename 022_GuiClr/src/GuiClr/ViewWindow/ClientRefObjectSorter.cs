using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System;
using System.Windows.Forms;
using GuiClr.Base.Controls;
using GuiClr.ViewWindow;


namespace GuiClr.ViewWindow
{
    /// <summary> A comparator that can compare client ref objects by name, for sorting purposes.</summary>
    public partial class ClientRefObjectSorter : System.Collections.IComparer, IComparer<GuiClr.App.ClientRefObject>
    {
        #region System.Collections.IComparer members

        /// <summary> A back-stop untyped compare implementation.</summary>
        public virtual Int32 Compare(Object x, Object y)
        {
            // Both overloads share Compare_, so typed and untyped sorting give the same order.
            return Compare_(x, y);
        }
        #endregion // System.Collections.IComparer members

        #region ClientRefObjectSorter members

        /// <summary> A slightly more efficient generic implementation.</summary>
        public virtual Int32 Compare(GuiClr.App.ClientRefObject x, GuiClr.App.ClientRefObject y)
        {
            return Compare_(x, y);
        }
        #endregion // ClientRefObjectSorter members
    }


}
