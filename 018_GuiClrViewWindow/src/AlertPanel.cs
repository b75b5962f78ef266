using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using EagleClr;
using GuiClr.App;
using GuiClr.ImagePanel;
using Localization = EagleClr.Localization;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Alert decorator of an image panel: a red frame around the video with the alert's title and,
    /// when the alert waits for the user, an acknowledge button. It owns the alert and disposes it.
    /// </summary>
    public class AlertPanel : IAlertDecorator, IAlertPanel
    {
        public AlertPanel(IPanelAlert alert, IImagePanel imagePanel)
            : this(alert, imagePanel, imagePanel?.DeviceId)
        {
        }

        public AlertPanel(IPanelAlert alert, IImagePanel imagePanel, DeviceGid device)
        {
            Alert = alert;
            ImagePanel = imagePanel;
            Device = device;
            AcknowledgeCommand = new Command(() => Alert?.Acknowledge());
            DataContext = this;
            Template = CreateTemplate_();
        }

        public IPanelAlert Alert { get; private set; }

        public IImagePanel ImagePanel { get; }

        public DeviceGid Device { get; }

        public string Title => Alert?.Title;

        public bool CanManuallyAcknowledge => Alert != null && Alert.AcknowledgeMode.HasFlag(ArmedPanelAlertAcknowledgeMode.Manual);

        public ICommand AcknowledgeCommand { get; }

        public override void Dispose()
        {
            Alert?.Dispose();
            Alert = null;
        }

        private static ControlTemplate CreateTemplate_()
        {
            var title = new FrameworkElementFactory(typeof(TextBlock));
            title.SetBinding(TextBlock.TextProperty, new Binding(nameof(Title)));
            title.SetValue(TextBlock.ForegroundProperty, Brushes.White);
            title.SetValue(TextBlock.MarginProperty, new Thickness(4, 2, 4, 2));

            var acknowledge = new FrameworkElementFactory(typeof(Button));
            acknowledge.SetValue(ContentControl.ContentProperty, (string)Localization.GetString("AlarmPanelAcknowledge"));
            acknowledge.SetBinding(Button.CommandProperty, new Binding(nameof(AcknowledgeCommand)));
            acknowledge.SetBinding(UIElement.VisibilityProperty, new Binding(nameof(CanManuallyAcknowledge)) { Converter = new BooleanToVisibilityConverter() });
            acknowledge.SetValue(DockPanel.DockProperty, Dock.Right);

            var header = new FrameworkElementFactory(typeof(DockPanel));
            header.SetValue(DockPanel.DockProperty, Dock.Top);
            header.SetValue(Panel.BackgroundProperty, Brushes.Red);
            header.AppendChild(acknowledge);
            header.AppendChild(title);

            var body = new FrameworkElementFactory(typeof(DockPanel));
            body.AppendChild(header);
            body.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));

            var frame = new FrameworkElementFactory(typeof(Border));
            frame.SetValue(Border.BorderBrushProperty, Brushes.Red);
            frame.SetValue(Border.BorderThicknessProperty, new Thickness(3));
            frame.AppendChild(body);

            return new ControlTemplate(typeof(AlertPanel)) { VisualTree = frame };
        }
    }

    /// <summary>
    /// Builds the alert decorator the armed panel manager puts on an image panel.
    /// </summary>
    public class AlertPanelFactory : IAlertPanelFactory
    {
        public IAlertPanel Create(IPanelAlert alert, IImagePanel imagePanel)
        {
            return new AlertPanel(alert, imagePanel);
        }
    }
}
