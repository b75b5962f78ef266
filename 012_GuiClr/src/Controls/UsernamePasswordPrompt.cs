using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
    /// <summary>
    /// Interaction logic for UsernamePasswordPrompt.xaml
    /// </summary>
    public partial class UsernamePasswordPrompt : Window
    {
        public UsernamePasswordPrompt()
        {
            InitializeComponent();
        }

        public Credential Response
        {
            get
            {
                // Builds a new Credential from the controls' current contents on every read.
                return new Credential(UsernameTextBox.Text,PasswordTextBox.Password);

            }

        }
        public static Credential Prompt()
        {
            UsernamePasswordPrompt prompt = new UsernamePasswordPrompt();
            DialogManager.CenterWindowOnOwner(prompt,true);
            if (prompt.ShowDialog() != true)
            {
                // An empty credential is not valid, so the caller does not proceed with it.
                return new Credential(string.Empty, string.Empty);
            }
            // Read after the window closes; only reached when OK was pressed.
            return prompt.Response;
        }

        private void OnOkButtonClick_(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}

namespace GuiClr.WpfBase.Dialogs
{
    using GuiClr.Controls;

    /// <summary>
    /// IUsernamePasswordPromptProxy through the modal UsernamePasswordPrompt window.
    /// </summary>
    public class UsernamePasswordPromtpProxy : IUsernamePasswordPromptProxy
    {
        public Credential ShowUsernamePasswordPrompt()
        {
            return UsernamePasswordPrompt.Prompt();
        }
    }
}
