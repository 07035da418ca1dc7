/*
 * Shows the About window and fills its version label from the version string in the project
 * resources.
 */
using System.Windows;

namespace alsaTor
{
    /// <summary>
    /// Logique d'interaction pour About.xaml
    /// </summary>
    public partial class About : Window
    {
        public About()
        {
            InitializeComponent();
            lblVersion.Content = "Version " + Properties.Resources.Version;
        }
    }
}
