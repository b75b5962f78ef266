/*
 * A warning message box that stays hidden once the user has opted out, using a registry flag.
 * Construction reads the flag named by regKeyName, defaulting to true, into m_show and ticks the
 * checkbox when the flag is false. It then attaches handlers so that checking the box writes false
 * and unchecking it writes true. Show opens the dialog modally only when the flag read at
 * construction was true, so a tick takes effect on instances created later.
 */
using GuiClr.Base.Forms;
using GuiClr.Base.Helpers;

namespace GuiClr.Base.Controls
{
    public class RegistryMessageBox : MessageBoxForm
    {
        public RegistryMessageBox(string diagTitle,string diagMessage,string checkBoxMessage,string regKeyName) : 
            base(diagTitle,diagMessage,checkBoxMessage,MessageBoxIcon_t.Warning)
        {
            m_show = true;
            // If Construct_ throws, the finally block disposes the half-built form before the
            // exception propagates.
            bool bFailed = true;
            try
            {
                m_regKeyName = regKeyName;
                Construct_();
                bFailed = false;
            }
            finally
            {
                if (bFailed)
                {
                    base.Dispose(true);
                }
            }
        }

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    Destruct_();
                } finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Destruct_();
                } finally
                {
                    base.Dispose(false);
                }
            }
        }

        //------------------------------------------------

        public new void Show()
        {
            // m_show keeps the value read at construction, so toggling the checkbox on this
            // instance does not change whether it shows.
            if (m_show)
            {
                ShowDialog();
            }
        }

        //------------------------------------------------


        private void Construct_()
        {
            m_show = RegistryHelper.GetRegistryValue(m_regKeyName, true);
            // The checkbox is set before the handlers are attached, so this first assignment does
            // not write back to the registry.
            Checked = !m_show;
            CheckboxSelected += OnChecked_;
            CheckboxUnselected += OnUnchecked_;
        }

        private void Destruct_()
        {
        }

        private void OnChecked_()
        {
            RegistryHelper.SetRegistryValue(m_regKeyName,false);
        }

        private void OnUnchecked_()
        {
            RegistryHelper.SetRegistryValue(m_regKeyName,true);
        }

        //------------------------------------------------

        private string m_regKeyName;
        private bool m_show;
    };
}
