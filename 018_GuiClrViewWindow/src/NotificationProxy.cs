/*
 * Wraps a Notification for display, keeping a message shortened to 200 characters plus "..." along
 * with a truncation flag. ExpandCommand lets the UI restore the full text, after which
 * PropertyChanged is raised for IsTruncated and Message.
 */
using System;
using System.ComponentModel;

using EagleClr;
using GuiClr.App;

namespace GuiClr.ViewWindow
{

	/// <summary>
	/// Proxy for accessing/mutating local notification UI state instead of polluting global Notification class with UI specific stuff.
	/// </summary>
	public class NotificationProxy : INotifyPropertyChanged
	{
		private bool m_bIsTruncated;
		private string m_message = "";
		private Notification m_notification;

		public NotificationProxy(Notification notification)
		{
			m_notification = notification;
			// A 250-character message becomes its first 200 characters plus "...", 203 in all,
			// while a message of exactly 200 characters stays whole.
			if (notification.Message.Length > mk_maxLength)
			{
				m_message = notification.Message.Substring(0, mk_maxLength) + "...";
				m_bIsTruncated = true;
			}
			else
			{
				m_message = notification.Message;
				m_bIsTruncated = false;
			}
		}

		public DateTime TimeStamp
		{
			get { return m_notification.TimeStamp; }
		}

		public string Message
		{
			get { return m_message; }
		}

		public bool IsTruncated
		{
			get { return m_bIsTruncated; }
		}

		public Severity Severity
		{
			get { return m_notification.Severity; }
		}

		public Command ExpandCommand
		{
			// Each read of this property builds a new Command bound to OnExpand_.
			get { return new Command(OnExpand_); }
		}

		private void OnExpand_()
		{
			m_message = m_notification.Message;
			m_bIsTruncated = false;

			OnPropertyChanged_("IsTruncated");
			OnPropertyChanged_("Message");
		}

		protected void OnPropertyChanged_(string propertyName)
		{
			// Copying the handler to a local keeps a concurrent unsubscribe from nulling it
			// between the check and the call.
			var handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;


		private static int mk_maxLength = 200;
	}  // end of class NotificationProxy
}
