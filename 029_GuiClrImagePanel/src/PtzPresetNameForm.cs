using System.Windows.Input;
using EagleClr;
using GuiClr.App;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// The dialog that names a PTZ preset, as the PTZ panel opens it for the selected preset: the
    /// name, and whether the position is also the camera's home, offered only when the camera can
    /// store one. Saving stores the camera's current position at the preset under that name.
    /// </summary>
    public class PtzPresetNameForm : ProxyBase
    {
        private readonly DeviceGid m_ptzId;
        private readonly int m_logicalId;
        private string m_name;
        private bool m_bIsHomePosition;
        private bool m_bShowHomeOption;

        public PtzPresetNameForm(DeviceGid ptzId, string name, int logicalId, bool bIsHomePosition)
        {
            m_ptzId = ptzId;
            m_name = name;
            m_logicalId = logicalId;
            m_bIsHomePosition = bIsHomePosition;
            SaveCommand = new Command(Save_);
        }

        public string Name
        {
            get { return m_name; }
            set { SetValue_(ref m_name, value, nameof(Name)); }
        }

        public bool IsHomePosition
        {
            get { return m_bIsHomePosition; }
            set { SetValue_(ref m_bIsHomePosition, value, nameof(IsHomePosition)); }
        }

        public bool ShowHomeOption
        {
            get { return m_bShowHomeOption; }
            set { SetValue_(ref m_bShowHomeOption, value, nameof(ShowHomeOption)); }
        }

        public ICommand SaveCommand { get; }

        private void Save_()
        {
            var preset = new PtzNamedPreset();
            preset.LogicalId = m_logicalId;
            preset.Name = m_name ?? "";
            GuiManager.Instance.DeviceCmdManager.SetPTZPreset(m_ptzId, preset, m_bShowHomeOption && m_bIsHomePosition, null);
        }
    }
}
