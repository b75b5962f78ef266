namespace GuiClr.Client.AlarmMgmt
{
  /// <summary>
  /// The handler its Destruct_ detaches from the holder's AlarmChanged: a change one pane makes to
  /// the alarm reaches the other panes through their OnAlarmChanged_ (see AlarmHolder).
  /// </summary>
  internal partial class AlarmWizardPane
  {
    private void OnHolderAlarmChanged_()
    {
      OnAlarmChanged_();
    }
  }
}
