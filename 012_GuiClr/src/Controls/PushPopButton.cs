using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace GuiClr.Controls
{
	// buttons that have the push/pop functionality
	public class PushPopButton : Button
	{
		/// <summary>
		/// PushCommand and PopCommand default to null, and the mouse handlers skip a null command.
		/// A set command is executed with the mouse event arguments as its parameter.
		/// </summary>
		public static readonly DependencyProperty PushCommandProperty = DependencyProperty.Register("PushCommand", typeof(ICommand), typeof(PushPopButton), new UIPropertyMetadata(null));
		public static readonly DependencyProperty PopCommandProperty = DependencyProperty.Register("PopCommand", typeof(ICommand), typeof(PushPopButton), new UIPropertyMetadata(null));
		/// <summary>
		/// IsPushed starts false. The mouse handlers write it directly through SetValue: true on
		/// press, false on release.
		/// </summary>
		public static readonly DependencyProperty IsPushedProperty = DependencyProperty.Register("IsPushed", typeof(bool), typeof(PushPopButton), new UIPropertyMetadata(false));

		public PushPopButton() : base() { }

		public ICommand PushCommand
		{
			get
			{
				return (ICommand)GetValue(PushCommandProperty);
			}
			set
			{
				SetValue(PushCommandProperty, value);
			}
		}
		public ICommand PopCommand
		{
			get
			{
				return (ICommand)GetValue(PopCommandProperty);
			}
			set
			{
				SetValue(PopCommandProperty, value);
			}
		}

		public bool IsPushed 
		{
			get
			{
				return (bool)GetValue(IsPushedProperty);
			}
			set
			{
				// nothing
			}
		}
		/// <summary>
		/// Runs base handling first, then the push command, then marks the button pushed. The
		/// command therefore still sees IsPushed as false.
		/// </summary>
		protected override void OnMouseDown(MouseButtonEventArgs e)
		{
			base.OnMouseDown(e);
			if (this.PushCommand != null)
			{
				this.PushCommand.Execute(e);
			}

			SetValue(IsPushedProperty, true);
		}
		/// <summary>
		/// Mirrors the press: base handling, then the pop command while IsPushed is still true,
		/// then the flag is cleared.
		/// </summary>
		protected override void OnMouseUp(MouseButtonEventArgs e)
		{
			base.OnMouseUp(e);

			if (this.PopCommand != null)
			{
				this.PopCommand.Execute(e);
			}

			SetValue(IsPushedProperty, false);
		}
	}
}
