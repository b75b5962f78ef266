/*
 * Exposes one alarm to the setup UI: its id, name, enabled state and whether the user may set up
 * cluster alarms. Toggling the watch list command raises UpdateWatchListLinkRequested with the
 * alarm id and the checked state.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Directory;
using IAlarmConfig = GuiClr.Directory.IAlarmConfig;
using System;

namespace GuiClr.Setup
{
 public class AlarmConfig : ProxyBase, IAlarmConfig
 {
  private bool m_bEnabled;
  private readonly ClusterGid m_clusterGid;

  public AlarmConfig(ClusterGid clusterGid, byte[] alarmId, string alarmName, bool bEnabled,
   IPermissionsManager permissionsManager = null)
  {
   AlarmId = alarmId;
   AlarmGid = new AlarmGid(Uuid.FromByteArray(alarmId), clusterGid);
   AlarmName = alarmName;
   Enabled = bEnabled;
   // Checked once here, using the global permissions manager when none is passed in.
   CanSetupAlarms = (permissionsManager ?? GuiManager.Instance.PermissionsManager).IsAllowed(Privilege.ClusterAlarm);
   m_clusterGid = clusterGid;
  }

  public System.Windows.Input.ICommand LinkWatchListCommand
  {
   // A new command is made on each read.
   get { return new GuiClr.Command(null, LinkUnlinkAlarm_); }
  }

  public event Action<byte[], bool> UpdateWatchListLinkRequested;

  public byte[] AlarmId { get; set; }
  public AlarmGid AlarmGid { get; set; }
  public string AlarmName { get; set; }

  public bool Enabled
  {
   get { return m_bEnabled; }
   set { SetValue_(ref m_bEnabled, value, "Enabled"); }
  }

  public bool CanSetupAlarms { get; set; }

  private void LinkUnlinkAlarm_(object bIsChecked)
  {
   // Parameters that are not bool are ignored.
   if (bIsChecked is bool) {
    bool istrue = (bool)bIsChecked;
    var t = UpdateWatchListLinkRequested;
    t?.Invoke(AlarmId, istrue);
   }
  }
 }
}
