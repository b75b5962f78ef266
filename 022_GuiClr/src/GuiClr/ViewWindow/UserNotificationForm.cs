using System.Windows.Forms;

using Eagle;
using boost;

using GuiClr.App;
using GuiClr.Base.Controls;

namespace GuiClr.ViewWindow
{
	partial class UserNotificationForm : SingletonMainWindowChildForm<UserNotificationForm>
	{
		GuiClr.Base.Controls.Label           m_pHeaderLabel;
		Panel			m_pErrorPanel;
		Button          m_pCloseButton;

		/// <summary>
		/// If Construct_ throws, the base form is disposed here, because the caller never gets a
		/// reference it could dispose.
		/// </summary>
		public UserNotificationForm()
		{
			bool           fAlivePrev = false;

			try
			{
				Construct_();
				fAlivePrev = true;
			}
			finally
			{
				if (!fAlivePrev)
					base.Dispose(true);
			}
		}

		void Destruct_()
		{
			ClearErrors_();
		}

        /// <summary>
        /// The disposing path clears the listed notifications before the base form releases its handle, and
        /// the finally still disposes the base if clearing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					Destruct_();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
