// Stand-in for the native client engine's recording-schedule model behind 006 GuiClr.Client.ViewControls.SchedulerVC
// (the engine is a host program that is not rebuilt here; see README). The engine kept a server's
// schedule templates (native records: a name, and per recording trigger which half hours of the day
// are set) and sent the page's edits to the server; this stand-in reads no server, so it holds no
// templates: the list is empty, none is selected, there is never an edit to send, revert or reset,
// and no setup error. It keeps only the server the page selected.
namespace GuiClr.Client.ViewControls
{
    public partial class SchedulerVC
    {
        private Eagle.Uuid m_selectedServer;

        private readonly System.Collections.Generic.List<string> m_templateNames = new System.Collections.Generic.List<string>();

        public unsafe void SelectServer(Eagle.Uuid* serverId)
        {
            m_selectedServer = serverId != null ? *serverId : default(Eagle.Uuid);
        }

        /// <summary>The selected server's template names, in the engine's order.</summary>
        public System.Collections.Generic.IList<string> TemplateNames
        {
            get { return m_templateNames.AsReadOnly(); }
        }

        /// <summary>Index into TemplateNames of the selected template; -1 when none is.</summary>
        public int SelectedTemplateIndex
        {
            get { return -1; }
        }

        /// <summary>The selected template's native record; null when none is.</summary>
        public unsafe void* SelectedTemplate
        {
            get { return null; }
        }

        /// <summary>Whether the template records on the trigger (row type) in the half hour (column).</summary>
        public unsafe bool IsTemplateSet(void* pTemplate, int rowType, int column)
        {
            return false;
        }

        protected override unsafe global::bcg* CreateModel_(global::bcg* p0)
        {
            return p0;
        }

        protected override void AttachCbs_()
        {
        }

        public override void CommitChanges(bool bIgnoreNonErrorResults)
        {
        }

        public override void RevertChanges()
        {
        }

        public override void RestoreDefaults()
        {
        }

        public override int GetSetupPageError()
        {
            return 0;
        }
    }
}
