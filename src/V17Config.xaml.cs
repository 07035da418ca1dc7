/*
 * Edits the V17 home address setting: the box starts from the stored value, and a click on the
 * image stores the box text, saves it and closes the window.
 */
using System.Windows;
using alsaTor.Properties;

namespace alsaTor
{
    /// <summary>
    /// Logique d'interaction pour V17Config.xaml
    /// </summary>
    public partial class V17Config : Window
    {
        public V17Config()
        {
            InitializeComponent();
            txtV17HomeUrl.Text = Settings.Default.V17HomeUrl;
        }

        private void image1_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Settings.Default.V17HomeUrl = txtV17HomeUrl.Text;
            Settings.Default.Save();
            Close();
        }
    }
}
