/*
 * Edits the two FTV settings: the constructor fills both text boxes from the saved values, and a
 * mouse press on image1 stores them, saves and closes the window.
 */
using System.Windows;
using alsaTor.Properties;

namespace alsaTor
{
    /// <summary>
    /// Logique d'interaction pour FTVConfig.xaml
    /// </summary>
    public partial class FTVConfig : Window
    {
        public FTVConfig()
        {
            InitializeComponent();
            txtFTVHomeUrl.Text = Settings.Default.FTVHomeUrl;
            txtFTVGetVideo.Text = Settings.Default.FTVGetVideo;
        }

        private void image1_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Settings.Default.FTVHomeUrl = txtFTVHomeUrl.Text;
            Settings.Default.FTVGetVideo = txtFTVGetVideo.Text;
            // Only this call writes the new values to disk.
            Settings.Default.Save();
            Close();
        }
    }
}
