namespace alsaTor
{
    using System;
    using System.Drawing;
    using System.Windows;
    using System.Windows.Forms;

    /// <summary>
    /// Réduction de la fenêtre dans la zone de notification
    /// </summary>
    public static class MinimizeToTray
    {
        /// <summary>
        /// Active la réduction dans la zone de notification pour une fenêtre
        /// </summary>
        /// <param name="window">La fenêtre</param>
        /// <returns>L'instance qui gère l'icône</returns>
        public static MinimizeToTrayInstance Enable(Window window)
        {
            return new MinimizeToTrayInstance(window);
        }

        /// <summary>
        /// Tant que la fenêtre est réduite, elle quitte la barre des tâches et une icône la
        /// remplace ; un clic sur l'icône la rétablit
        /// </summary>
        public class MinimizeToTrayInstance
        {
            private Window _window;
            private NotifyIcon _notifyIcon;

            public MinimizeToTrayInstance(Window window)
            {
                this._window = window;
                this._notifyIcon = new NotifyIcon();
                // Pas d'icône propre au programme : celle des applications par défaut
                this._notifyIcon.Icon = SystemIcons.Application;
                this._notifyIcon.Text = window.Title;
                this._notifyIcon.MouseClick += new MouseEventHandler(NotifyIcon_MouseClick);
                this._window.StateChanged += new EventHandler(Window_StateChanged);
                this._window.Closed += new EventHandler(Window_Closed);
            }

            private void Window_StateChanged(object sender, EventArgs e)
            {
                bool minimized = this._window.WindowState == WindowState.Minimized;
                this._window.ShowInTaskbar = !minimized;
                this._notifyIcon.Visible = minimized;
            }

            private void NotifyIcon_MouseClick(object sender, MouseEventArgs e)
            {
                this._window.WindowState = WindowState.Normal;
                this._window.Activate();
            }

            private void Window_Closed(object sender, EventArgs e)
            {
                this._notifyIcon.Dispose();
            }

            /// <summary>
            /// Affiche une bulle sur l'icône
            /// </summary>
            /// <param name="text">Le texte de la bulle</param>
            public void ShowBaloon(string text)
            {
                this._notifyIcon.ShowBalloonTip(5000, this._window.Title, text, ToolTipIcon.Info);
            }
        }
    }
}
