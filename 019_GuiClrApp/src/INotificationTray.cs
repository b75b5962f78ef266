/*
 * A disposable message tray that adds messages, Info severity by default, and purges them.
 */
using System;

using EagleClr;


namespace GuiClr.App
{
  public interface INotificationTray : IDisposable
  {
    void PurgeNotifications();

    void AddNotification(string message, Severity msgSeverity = Severity.Info);
  }
}
