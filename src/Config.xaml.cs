/*
 * Edits the M6 settings in a dialog. The constructor copies each saved value into its text box or
 * checkbox, and a mouse press on image1 writes every control back, saves and closes the window.
 * Both methods handle the same ten settings, so a setting added to one must be added to the other.
 */
using System.Windows;
using alsaTor.Properties;

namespace alsaTor
{
    /// <summary>
    /// Logique d'interaction pour Config.xaml
    /// </summary>
    public partial class Config : Window
    {
        public Config()
        {
            InitializeComponent();
            txtM6HomeUrl.Text = Settings.Default.M6HomeUrl;
            txtM6Protocol.Text = Settings.Default.M6Protocol;
            txtM6Port.Text = Settings.Default.M6Port;
            txtM6mediaserver.Text = Settings.Default.M6mediaserver;
            txtM6MainApp.Text = Settings.Default.M6MainApp;
            txtM6Application.Text = Settings.Default.M6Application;
            // IsChecked is a nullable bool, and the plain bool setting converts to it implicitly.
            chkM6useApplication.IsChecked = Settings.Default.M6useApplication;
            chkM6usemediaserver.IsChecked = Settings.Default.M6usemediaserver;
            chkM6useswfVfy.IsChecked = Settings.Default.M6useswfVfy;
            txtM6swfVfy.Text = Settings.Default.M6swfVfy;
        }

        private void image1_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Settings.Default.M6HomeUrl = txtM6HomeUrl.Text;
            Settings.Default.M6Protocol = txtM6Protocol.Text;
            Settings.Default.M6Port = txtM6Port.Text;
            Settings.Default.M6mediaserver = txtM6mediaserver.Text;
            Settings.Default.M6MainApp = txtM6MainApp.Text;
            Settings.Default.M6Application = txtM6Application.Text;
            // Comparing with true turns an unset (null) checkbox into false, which a plain bool
            // setting can hold.
            Settings.Default.M6useApplication = chkM6useApplication.IsChecked == true;
            Settings.Default.M6usemediaserver = chkM6usemediaserver.IsChecked == true;
            Settings.Default.M6useswfVfy = chkM6useswfVfy.IsChecked == true;
            Settings.Default.M6swfVfy = txtM6swfVfy.Text;
            // The assignments above change only the settings in memory, and Save writes them to
            // the user's settings store.
            Settings.Default.Save();
            Close();
        }
    }
}
