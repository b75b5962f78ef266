using System.Collections.Generic;

namespace GuiClr.Client.RuleMgmt
{
    /// <summary>
    /// The control's construction half and its text update, which no file held: the control makes
    /// the text box, parameter map, formatter and native holder its fields name and its Dispose
    /// releases, then runs Construct_.
    /// </summary>
    partial class RuleControl
    {
        public RuleControl()
        {
            m_textBox = new RuleTextBox();
            m_paramMap = new Dictionary< int, RuleParam >();
            m_dateTimeFormatter = new Base.Helpers.DateTimeFormatter();
            m_pNativeImpl = new NativeHandles.RuleControlNativeHandle();
            Construct_();
        }

        // The rule's sentences (its triggers and actions with their parameters as links, mapped in
        // m_paramMap) were written out of the engine's native rule record by the control's native
        // half, which no file holds. The engine stand-in keeps no rules, so the text box is emptied
        // and no parameter is mapped; with no link in the text, none is ever clicked.
        void Update_()
        {
            m_paramMap.Clear();
            m_textBox.Clear();
        }

        void OnLinkClicked_( int linkIndex )
        {
        }
    }
}
