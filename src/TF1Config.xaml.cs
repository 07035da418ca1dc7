/*
 * A settings window for the TF1 values and the download folder. The constructor fills the text
 * boxes from the saved application settings. Clicking the image writes three of them back,
 * persists them and closes the window. Focusing the folder box opens a folder picker that stores
 * the download folder at once.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;
using System.Windows.Forms;
using alsaTor.Properties;

namespace alsaTor
{
    /// <summary>
    /// Logique d'interaction pour TF1Config.xaml
    /// </summary>
    public partial class TF1Config : Window
    {
        public TF1Config()
        {
            InitializeComponent();
            txtTF1HomeUrl.Text = Settings.Default.TF1HomeUrl;
            txtTF1WatInterface.Text = Settings.Default.TF1WatInterface;
            txtTF1GetUrlParam.Text = Settings.Default.TF1GetUrlParam;
            textps.Text = Settings.Default.DownloadFolder;
        }

        /// <summary>
        /// The download folder is not read from its text box here; only ChooseFolder stores it.
        /// </summary>
        private void image1_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Settings.Default.TF1GetUrlParam = txtTF1GetUrlParam.Text;
            Settings.Default.TF1HomeUrl = txtTF1HomeUrl.Text; 
            Settings.Default.TF1WatInterface = txtTF1WatInterface.Text; 
            Settings.Default.Save();
            Close();
        }
        public void  ChooseFolder()
        {
            System.Windows.Forms.FolderBrowserDialog choix = new System.Windows.Forms.FolderBrowserDialog();
            choix.Description = "Choisissez votre répertoire de téléchargement.";
            choix.ShowDialog();

            // The dialog's result is not checked, so only a path that names an existing directory
            // replaces the setting.
            if(Directory.Exists(choix.SelectedPath))
            {
                Settings.Default.DownloadFolder = choix.SelectedPath;
            }
            // This runs even when nothing was changed.
            Settings.Default.Save();
        }

        /// <summary>
        /// The picker opens each time the box gains focus.
        /// </summary>
        private void textps_GotFocus(object sender, RoutedEventArgs e)
        {
            ChooseFolder();
        }
    }
}
