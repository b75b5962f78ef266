/*
 * A WPF user control that wraps an inner control named emailAlerts and passes its RulesVc,
 * ScheduleVc and SelectedObject dependency properties on to it through change callbacks.
 * Validation calls emailAlerts.Validate() and stores the result in IsValid. The constructor
 * records itself in the static Instance, which the shared default ValidateCommand reads. Once
 * loaded, each wrapper replaces that default with a command bound to itself.
 */
namespace GuiClr.Setup {
	using GuiClr.Client;
	using GuiClr.Client.SetupWindows;
	using GuiClr.Client.ViewControls;
	using GuiClr.Client.ScheduleMgmt;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	public partial class EmailSetupWrapper : UserControl {

		/// <summary>
		/// Holds the most recently constructed wrapper, so with several wrappers alive the default
		/// command validates only the last one built.
		/// </summary>
		public static EmailSetupWrapper Instance { get; private set; }
		public EmailSetupWrapper() {
			InitializeComponent();
			// Set once loaded: the OneWayToSource binding set in XAML replaces a value set here, but
			// passes a value set later on to its source.
			var validateCommand = new Command(() => { IsValid = emailAlerts.Validate(); });
			Loaded += (s, e) => ValidateCommand = validateCommand;
			Instance = this;
		}
		public RulesVC RulesVc {
			get { return (RulesVC)GetValue(RulesVcProperty); }
			set { SetValue(RulesVcProperty, value); }
		}
		/// <summary>
		/// The default RulesVC is created once at registration and shared by every wrapper; a
		/// default value fires no change callback, so emailAlerts only receives values that are
		/// explicitly set.
		/// </summary>
		public static readonly DependencyProperty RulesVcProperty = DependencyProperty.Register(
			nameof(RulesVc), typeof(RulesVC), typeof(EmailSetupWrapper), new UIPropertyMetadata(
			new RulesVC(), OnRulesVcChanged_));

		private static void OnRulesVcChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			EmailSetupWrapper dollyClass = obj as EmailSetupWrapper;
			// A null or non-RulesVC new value is skipped, so clearing the property leaves
			// emailAlerts holding the previous value.
			if (null != dollyClass && e.NewValue is RulesVC) {
				dollyClass.emailAlerts.RulesVc = (RulesVC)e.NewValue;
			}
		}

		public ScheduleVC ScheduleVc {
			get { return (ScheduleVC)GetValue(ScheduleVcProperty); }
			set { SetValue(ScheduleVcProperty, value); }
		}
		public static readonly DependencyProperty ScheduleVcProperty = DependencyProperty.Register(
			nameof(ScheduleVc), typeof(ScheduleVC), typeof(EmailSetupWrapper), new UIPropertyMetadata(
			new ScheduleVC(), OnScheduleVcChanged_));

		private static void OnScheduleVcChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			EmailSetupWrapper dollyClass = obj as EmailSetupWrapper;
			if (null != dollyClass && e.NewValue is ScheduleVC) {
				dollyClass.emailAlerts.ScheduleVc = (ScheduleVC)e.NewValue;
			}
		}

		public App.Gid SelectedObject {
			get { return (App.Gid)GetValue(SelectedObjectProperty); }
			set { SetValue(SelectedObjectProperty, value); }
		}
		public static readonly DependencyProperty SelectedObjectProperty = DependencyProperty.Register(
			nameof(SelectedObject), typeof(App.Gid), typeof(EmailSetupWrapper), new UIPropertyMetadata(
			null, OnSelectedObjectChanged_));

		private static void OnSelectedObjectChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			EmailSetupWrapper dollyClass = obj as EmailSetupWrapper;
			// The same null rule applies here: setting SelectedObject to null does not clear it on
			// emailAlerts.
			if (null != dollyClass && e.NewValue is App.Gid) {
				dollyClass.emailAlerts.SelectedObject = (App.Gid)e.NewValue;
			}
		}

		public bool IsValid {
			get { return (bool)GetValue(IsValidProperty); }
			set { SetValue(IsValidProperty, value); }
		}
		/// <summary>
		/// Stays false until a ValidateCommand runs.
		/// </summary>
		public static readonly DependencyProperty IsValidProperty = DependencyProperty.Register(
			nameof(IsValid), typeof(bool), typeof(EmailSetupWrapper), new UIPropertyMetadata(
			false));


		/// <summary>
		/// Runs only through the default command created at registration; it does nothing if no
		/// wrapper has been constructed.
		/// </summary>
		private static void OnValidateCommand_() {
			if (null != Instance) {
				Instance.IsValid = Instance.emailAlerts.Validate();
			}
		}
		public ICommand ValidateCommand {
			get { return (ICommand)GetValue(ValidateCommandProperty); }
			set { SetValue(ValidateCommandProperty, value); }
		}
		/// <summary>
		/// A single Command is the default; each wrapper sets its own once loaded.
		/// </summary>
		public static readonly DependencyProperty ValidateCommandProperty = DependencyProperty.Register(
			nameof(ValidateCommand), typeof(ICommand), typeof(EmailSetupWrapper), new PropertyMetadata(
			new Command(OnValidateCommand_)));
	}
}
