/*
 * Exposes Button and ConnectionChanged events, raised through protected helpers that do nothing
 * when no handler is attached, and hooks into the base class's disposal.
 */
using System;
using GuiClr.App;


namespace GuiClr.ViewWindow
{
    class InputSetupVC : Owl.bfi
    {
        #region Events

        public  event ButtonHandler  Button;
        protected  void   raise_Button (Byte value0, Boolean value1) =>
            Button?.Invoke(value0, value1);

        public  event VoidHandler  ConnectionChanged;
        protected  void   raise_ConnectionChanged () =>
            ConnectionChanged?.Invoke();

        #endregion

        #region Construction and Destruction

        public InputSetupVC() : base() {}
        private void Dispose_() => Destruct_();
        private void Finalize_() => Destruct_();
        private void Destruct_() {}

        /// <summary>
        /// Both explicit disposal and finalization run the empty Destruct_ step, and the finally
        /// blocks make sure base.Dispose still runs even if that step throws.
        /// </summary>
        protected override void Dispose(Boolean disposing) => ((Action<Boolean>) (value => {if (value) {try{Dispose_();}finally{base.Dispose(value);}}else{try{Finalize_();}finally{base.Dispose(value);}}}))(disposing);

        #endregion
    }
}
