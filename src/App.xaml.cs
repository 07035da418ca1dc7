using System.Windows;

namespace alsaTor
{
	/// <summary>
	/// Logique d'interaction pour App.xaml
	/// </summary>
	public partial class App : Application
	{
		private void Application_Startup(object sender, StartupEventArgs e)
		{
			// Window1 crée la fenêtre de log avant elle-même : elle est donc désignée ici comme
			// fenêtre principale, dont la fermeture termine le programme.
			MainWindow = new Window1();
			MainWindow.Show();
		}
	}
}
