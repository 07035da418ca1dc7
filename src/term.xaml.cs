/*
 * Provides one shared log window, created once statically, that hides instead of closing.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;

namespace alsaTor
{
    public partial class term : Window
    {
        private static term instance = new term(); // Singleton instance

        term() { InitializeComponent(); }

        public static term GetInstance() { return instance; }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            this.Hide();
            // Cancelling keeps the single instance alive for later GetInstance calls.
            e.Cancel = true;
        }
    }
}
