/*
 * Main window of a replay video browser and downloader: picking a channel in cbbChaine stores its
 * index and calls reload, which stops the current MenuLoader and starts a background thread that
 * fills the category combo. Picking a category, then an emission, then a sub-emission drills down
 * one level each time. Each step either fills the next combo from catalogue objects held in the
 * public fields or starts another loader thread that adds EmissionHelper rows to Grille. Every
 * selection handler first calls resetThreads and creates a fresh MenuLoader, so only the newest
 * loader is meant to keep running. Rows whose download is in progress survive every grid cleanup,
 * and other code reaches the window through the static instance set in the constructor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Threading;
using System.Windows.Interop;

using alsaTor.Properties;


namespace alsaTor
{
	/// <summary>
	/// Logique d'interaction pour Window1.xaml
	/// </summary>
	public partial class Window1 : Window
	{
		/// <summary>
		/// Each delegate matches the signature of the public method of similar name further down
		/// (AddCat, AddObjCat, AddEm, AddHelper, WaitCursor, CleanCat, UpdateNumVideoString,
		/// UpdateCurVideoString), so any of those methods can be wrapped in one.
		/// </summary>
		public delegate void AddCatCallBack(string strCat);
		public delegate void AddObjCatCallBack(object strCat);
		public delegate void AddEmCallBack(string strEm);
		public delegate void AddHelperCallBack(EmissionHelper Em);
		public delegate void WaitCursorCallBack();
		public delegate void CleanCatCallBack();
		public delegate void UpdateNumVideoStringCallBack(string s);
		public delegate void UpdateCurVideoStringCallBack(string s);
		
		
		
		/// <summary>
		/// Passed to EmissionHelper.ConvertM6W9 for every M6/W9 product row; it has no initializer,
		/// so it is null until some other code assigns it.
		/// </summary>
		public configStream oStream;
		/// <summary>
		/// Used for channels 0 and 1; categorie is indexed by cbbCategorie.SelectedIndex, so the
		/// category combo must list categories in the same order as this array.
		/// </summary>
		public template_exchange_WEB M6ReplayCatalogue = new template_exchange_WEB();
		public config M6ReplayConfig = new config();
			
		public configuration FTVConfig = new configuration();
		/// <summary>
		/// FTcategorie is indexed by the category combo, its souscategorie by cbbEmission and the
		/// next souscategorie by cbbEmission2, giving up to three levels.
		/// </summary>
		public catalogue FTVCatalogue = new catalogue();

		public alsaTor.V17.config V17Config = new alsaTor.V17.config();
		public alsaTor.V17.configApplication V17configApplication = new alsaTor.V17.configApplication();		
		/// <summary>
		/// Items are folders indexed by the category combo, and each folder lists media IDs that
		/// are matched against the full records in V17Medias.
		/// </summary>
		public alsaTor.V17.webVirgin17 V17Structure = new alsaTor.V17.webVirgin17();
		public alsaTor.V17.medias V17Medias = new alsaTor.V17.medias();
		
		public videos ArteConfig;

		/// <summary>
		/// Copied from cbbChaine.SelectedIndex; 0 to 5 choose the loader in reload, 0 and 1 share
		/// the M6 catalogue code, and -1 (no selection) starts nothing.
		/// </summary>
		private int intCurChaine=0;
		private static Window1 instance;
		public System.Threading.Thread CurrentThread;
		/// <summary>
		/// Volatile because loader threads and the UI thread both read it; it is replaced after
		/// stop() on every reload and selection change.
		/// </summary>
		public volatile MenuLoader CurMenuLoader;
		private term LogWindow = term.GetInstance();
		public EmissionHelper[] ArrayDLHelper;
		public MinimizeToTray.MinimizeToTrayInstance MinimizeToTrayI;

		/// <summary>
		/// The new-version prompt runs before InitializeComponent, so it can appear before the
		/// window's controls exist; instance is set only after the controls are built.
		/// </summary>
		public Window1()
		{
            CheckNewVersion();
			InitializeComponent();
			instance = this;
			lblCurentVideo.Content = "";
			lblNumVideo.Content = "";
		}

		/// <summary>
		/// Returns null before the first window has been constructed, and the most recently
		/// constructed window afterwards.
		/// </summary>
		public static Window1 GetInstance()
		{
			return instance;
		}

		/// <summary>
		/// Any exception is swallowed, so a failed version check never blocks startup. Starting a
		/// Process whose FileName is the returned address relies on shell execution to open it with
		/// its default handler.
		/// </summary>
		private void CheckNewVersion()
		{
		    try
		    {
                if (DetectNewVersion.NewVersionExist())
                {
                    if (MessageBox.Show("Une nouvelle version de fenlaTiaRepaly est disponible.\nVoulez-vous la télécharger ?", "Nouvelle version",
                            MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        Process DetectVersionProcess = new Process();
                        DetectVersionProcess.StartInfo.FileName = DetectNewVersion.GetUrlInFile();
                        DetectVersionProcess.Start();
                        DetectVersionProcess.Close();
                    }
                }
		    }
		    catch
		    {
		        
		    }
		}
		
		/// <summary>
		/// A DownloadFolder setting still equal to "." means no folder has been chosen yet, so the
		/// user is asked for one on load.
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			MinimizeToTrayI = MinimizeToTray.Enable(this);

			if (Settings.Default.DownloadFolder == ".")
			{
				ChooseFolder();
			}
		}

		/// <summary>
		/// Channels 0, 1 and 3 run static loader methods, and 0 and 1 differ only in the "M6" or
		/// "W9" argument. Channels 2, 4 and 5 run instance methods of the new CurMenuLoader, so
		/// stop() reaches them, and the Stop button is shown only for 2 and 4. The single
		/// "Chargements..." placeholder keeps the category handler idle, because that handler needs
		/// more than one item.
		/// </summary>
		public void reload()
		{
			
			resetThreads();
			CurMenuLoader = new MenuLoader();
			cbbEmission.Items.Clear();
			cbbCategorie.Items.Clear();
			cbbCategorie.Items.Add("Chargements...");
			Stop.Visibility = Visibility.Hidden;
			if (intCurChaine == 0)
			{
				// M6 Replay
				System.Threading.ParameterizedThreadStart p = new ParameterizedThreadStart(MenuLoader.LoadM6Config);
				// The previous thread is not joined; CurrentThread simply points at the newest
				// one.
				CurrentThread = new Thread(p);
				CurrentThread.Start("M6");
			}
			else if (intCurChaine == 1)
			{
				System.Threading.ParameterizedThreadStart p = new ParameterizedThreadStart(MenuLoader.LoadM6Config);
				CurrentThread = new Thread(p);
				CurrentThread.Start("W9");
			}
			else if (intCurChaine == 2)
			{
				ThreadStart p = new ThreadStart(CurMenuLoader.LoadFTVConfig);
				CurrentThread = new Thread(p);
				CurrentThread.Start();
				Stop.Visibility = Visibility.Visible;
			}
			else if (intCurChaine == 3)
			{
				ThreadStart p = new ThreadStart(MenuLoader.LoadV17Config);
				CurrentThread = new Thread(p);
				CurrentThread.Start();

			}
			else if (intCurChaine == 4)
			{
				ThreadStart p = new ThreadStart(CurMenuLoader.LoadTF1Config);
				CurrentThread = new Thread(p);
				CurrentThread.Start();
				Stop.Visibility = Visibility.Visible;
			}
			else if (intCurChaine == 5)
			{
				ThreadStart p = new ThreadStart(CurMenuLoader.LoadArteConfig);
				CurrentThread = new Thread(p);
				CurrentThread.Start();
			}
			
		}

		private void image6_MouseDown(object sender, MouseButtonEventArgs e)
		{
			reload();
		}
		
		/// <summary>
		/// Clears DisplayMemberPath so plain strings show as themselves even after an earlier
		/// channel switched the combo to "Name" through AddObjCat.
		/// </summary>
		public void AddCat(string strCat)
		{
			cbbCategorie.DisplayMemberPath ="";
			cbbCategorie.Items.Add(strCat);
		}
		
		/// <summary>
		/// With SelectedValuePath "Id", cbbCategorie.SelectedValue yields the object's Id, which
		/// the TF1 branches use to build the path passed to AddTF1Item.
		/// </summary>
		public void AddObjCat(object strCat)
		{
			cbbCategorie.DisplayMemberPath ="Name";
			cbbCategorie.SelectedValuePath ="Id";
			cbbCategorie.Items.Add(strCat);
		}
		
		public void AddEm(string strEm)
		{
			cbbEmission.Items.Add(strEm);
		}
		
		public void AddHelper(EmissionHelper Em)
		{
			Grille.Items.Add(Em);
		}
		
		public void CleanCat()
		{
			cbbCategorie.Items.Clear();
		}
		/// <summary>
		/// Walks backwards so RemoveAt never shifts an index still to be visited. Example: rows [A
		/// downloading, B, C] give i=2 removing C, i=1 removing B, and i=0 keeping A.
		/// </summary>
		public void CleanGrid()
		{
			for(int i=Grille.Items.Count-1;i>=0;i--)
			{
				if(!((EmissionHelper)Grille.Items[i]).Downloading)
				{
					Grille.Items.RemoveAt(i);
				}
			}
		}
		
		/// <summary>
		/// Any exception in the drill-down, such as an index outside a catalogue array, ends in the
		/// same generic "Erreur" box.
		/// </summary>
		void cbbCategorie_SelectedIndexChanged(object sender, SelectionChangedEventArgs e)
		{
			
			resetThreads();
			CurMenuLoader = new MenuLoader();
			try
			{
				cbbEmission.Items.Clear();
				cbbEmission.Visibility = Visibility.Hidden;
				cbbEmission2.Items.Clear();

				cbbEmission2.Visibility = Visibility.Hidden;
				CleanGrid();
				if (cbbCategorie.Items.Count > 1)
				{
					if (intCurChaine < 2)
					{
						cbbEmission.Items.Clear();
						// The first two entries of each M6/W9 category are skipped, so emission
						// index n maps back to Items[n + 2] in cbbEmission_SelectionChanged; each
						// emission shows the first item of its sub-categorie.
						for (int i = 2; i < M6ReplayCatalogue.categorie[cbbCategorie.SelectedIndex].Items.Length; i++)
						{
							cbbEmission.Items.Add(((categorie)M6ReplayCatalogue.categorie[cbbCategorie.SelectedIndex].Items[i]).Items[0]);
						}
						cbbEmission.Visibility = Visibility.Visible;
					}
					else if (intCurChaine == 2)
					{
						if (cbbCategorie.Items.Count > 1 && FTVCatalogue.FTcategorie[cbbCategorie.SelectedIndex].souscategorie != null)
						{
							for (int i = 0; i < FTVCatalogue.FTcategorie[cbbCategorie.SelectedIndex].souscategorie.Length; i++)
							{
								cbbEmission.Items.Add(FTVCatalogue.FTcategorie[cbbCategorie.SelectedIndex].souscategorie[i].nom);
							}
							cbbEmission.Visibility = Visibility.Visible;
						}
						else
						{
							// A category without sub-categories is loaded directly: its id goes to
							// AddFTVItem on a new thread.
							if(cbbCategorie.SelectedIndex != -1 && FTVCatalogue.FTcategorie[cbbCategorie.SelectedIndex].souscategorie == null)
							{
								System.Threading.ParameterizedThreadStart p = new ParameterizedThreadStart(CurMenuLoader.AddFTVItem);
								CurrentThread = new Thread(p);
								CurrentThread.Start(FTVCatalogue.FTcategorie[cbbCategorie.SelectedIndex].id);
							}
						}
					}
					else if (intCurChaine == 3)
					{
						if (cbbCategorie.SelectedIndex != -1)
						{
							// Runs on the UI thread and compares every media record with every ID
							// in the selected folder, so the cost is their product, and an ID
							// listed twice adds the row twice.
							foreach (alsaTor.V17.mediasMedia media in V17Medias.Items)
							{
								for (int i = 0; i < ((alsaTor.V17.folder)V17Structure.Items[cbbCategorie.SelectedIndex]).medias.Length; i++)
								{
									if ((media.mediaID == ((alsaTor.V17.folder)V17Structure.Items[cbbCategorie.SelectedIndex]).medias[i].mediaID))
									{
										Grille.Items.Add(EmissionHelper.ConvertV17(media,V17configApplication));
									}
								}
								
							}
						}
					}
					else if (intCurChaine == 4)
					{
						ParameterizedThreadStart p = new ParameterizedThreadStart(CurMenuLoader.AddTF1Item);
						CurrentThread = new Thread(p);
						// Passes the category's Id, taken through SelectedValuePath; with no
						// selection SelectedValue is null and the catch shows the generic message.
						CurrentThread.Start(cbbCategorie.SelectedValue.ToString());
					}
				}
			}
			catch (Exception exp)
			{
				MessageBox.Show("Erreur");
			}
		}
		void cbbEmission_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			
			resetThreads();
			CurMenuLoader = new MenuLoader();
			try
			{
				CleanGrid();
				cbbEmission2.Items.Clear();
				cbbEmission2.Visibility = Visibility.Hidden;
				if (intCurChaine < 2)
				{
					if (cbbEmission.SelectedIndex != -1)
					{
						// SelectedIndex + 2 undoes the offset of the loop in the category handler:
						// emission 0 reads Items[2].
						foreach (produit article in ((categorie)M6ReplayCatalogue.categorie[cbbCategorie.SelectedIndex].Items[cbbEmission.SelectedIndex + 2]).produit)
						{

							Grille.Items.Add(EmissionHelper.ConvertM6W9(article,oStream));
						}
					}
				}
				else if (intCurChaine == 2)
				{
					// An FTV sub-category with its own sub-categories fills the third combo; one
					// without them is loaded directly by id.
					if (cbbEmission.SelectedIndex != -1 && FTVCatalogue.FTcategorie[cbbCategorie.SelectedIndex].souscategorie[cbbEmission.SelectedIndex].souscategorie != null)
					{
						cbbEmission2.Visibility = Visibility.Visible;
						for (int i = 0; i < FTVCatalogue.FTcategorie[cbbCategorie.SelectedIndex].souscategorie[cbbEmission.SelectedIndex].souscategorie.Length; i++)
						{
							cbbEmission2.Items.Add(FTVCatalogue.FTcategorie[cbbCategorie.SelectedIndex].souscategorie[cbbEmission.SelectedIndex].souscategorie[i].nom);
						}
					}
					else if (cbbEmission.SelectedIndex != -1 && FTVCatalogue.FTcategorie[cbbCategorie.SelectedIndex].souscategorie[cbbEmission.SelectedIndex].souscategorie == null)
					{
						ParameterizedThreadStart p = new ParameterizedThreadStart(CurMenuLoader.AddFTVItem);
						CurrentThread = new Thread(p);
						CurrentThread.Start(FTVCatalogue.FTcategorie[cbbCategorie.SelectedIndex].souscategorie[cbbEmission.SelectedIndex].id);
					}
				}
				else if (intCurChaine == 4)
				{
					if (cbbEmission.SelectedIndex != -1)
					{
						CurMenuLoader = new MenuLoader();
						ParameterizedThreadStart p = new ParameterizedThreadStart(CurMenuLoader.AddTF1Item);
						CurrentThread = new Thread(p);
						// cbbEmission has no SelectedValuePath, so its SelectedValue is the item
						// itself; category Id "A" and emission "B" give "A/B".
						CurrentThread.Start(cbbCategorie.SelectedValue.ToString()+"/"+cbbEmission.SelectedValue.ToString());
					}
				}
			}
			catch (Exception exp)
			{
                MessageBox.Show("Erreur");
			}
		}
		/// <summary>
		/// CleanGrid runs outside the try, unlike in the two other selection handlers.
		/// </summary>
		void cbbEmission2_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			
			resetThreads();
			CurMenuLoader = new MenuLoader();
			CleanGrid();
			try
			{
				if (intCurChaine == 2)
				{
					if (cbbEmission2.SelectedIndex != -1)
					{
						ParameterizedThreadStart p = new ParameterizedThreadStart(CurMenuLoader.AddFTVItem);
						CurrentThread = new Thread(p);
						CurrentThread.Start(FTVCatalogue.FTcategorie[cbbCategorie.SelectedIndex].souscategorie[cbbEmission.SelectedIndex].souscategorie[cbbEmission2.SelectedIndex].id);
					}
				}
				else if (intCurChaine == 4)
				{
					if (cbbEmission2.SelectedIndex != -1)
					{
						ParameterizedThreadStart p = new ParameterizedThreadStart(CurMenuLoader.AddTF1Item);
						CurrentThread = new Thread(p);
						// The selected item itself is passed as the thread argument, not converted
						// to a string.
						CurrentThread.Start(cbbEmission2.SelectedValue);
					}
				}
			}
			catch (Exception exp)
			{
				MessageBox.Show("Erreur");
			}
		}
		/// <summary>
		/// Only asks the loader to stop and does not wait for its thread, then clears the progress
		/// labels.
		/// </summary>
		private void resetThreads()
		{
			if(CurMenuLoader != null)
			{
			       CurMenuLoader.stop();
			}
			lblCurentVideo.Content = "";
			lblNumVideo.Content = "";
		}
		/// <summary>
		/// A new channel hides the emission combos until a category is picked, and reload refills
		/// the categories.
		/// </summary>
		private void cbbChaine_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			intCurChaine = cbbChaine.SelectedIndex;
			cbbCategorie.Visibility = Visibility.Visible;
			cbbEmission.Visibility = Visibility.Hidden;
			cbbEmission2.Visibility = Visibility.Hidden;
			reload();
		}
		void Grille_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ctxGrille.IsEnabled = true;
			ctxGrille.Visibility = Visibility.Visible;
			if (Grille.SelectedItems.Count > 1)
			{
				// Row details are shown only when exactly one row is selected.
				Grille.RowDetailsVisibilityMode = Microsoft.Windows.Controls.DataGridRowDetailsVisibilityMode.Collapsed;
			}
			else
			{
				Grille.RowDetailsVisibilityMode = Microsoft.Windows.Controls.DataGridRowDetailsVisibilityMode.VisibleWhenSelected;
			}

		}
		void ctxEmissionHandler(object sender, RoutedEventArgs e)
		{
			ContextMenu ctxMenu = (ContextMenu)sender;
			// The handler sits on the ContextMenu, so e.Source tells which menu item was clicked.
			if (e.Source == DOWNLOAD)
			{
				for(int i=0;i<Grille.SelectedItems.Count;i++)
				{
					((EmissionHelper)Grille.SelectedItems[i]).Download();
				}
			}
			else if (e.Source == ctxUrl)
			{
				// SetText replaces the clipboard on each pass, so only the last selected non-null
				// URL stays there.
				foreach (EmissionHelper em in Grille.SelectedItems)
				{
					if (em.VideoUrl != null)
					{
						Clipboard.SetText(em.VideoUrl);
					}
				}
			}
            else if (e.Source == ctxPreview)
            {
                try
                {
                    foreach (EmissionHelper em in Grille.SelectedItems)
                    {
                        // An existing file, possibly still being downloaded, is opened with its
                        // default program; a null path is logged, and a set path whose file is
                        // missing is skipped silently. An exception ends the loop for the
                        // remaining rows.
                        if (System.IO.File.Exists(em.DownloadPath))
                        {
                            Process p;
                            p = new Process();
                            p.StartInfo.FileName = em.DownloadPath;
                            p.Start();
                            p.Close();
                        }
                        else if (em.DownloadPath == null)
                        {
                            LogWindow.textBox1.AppendText("Chargement non debuté ! Aperçu indisponible" + Environment.NewLine);
                        }
                    }
                }
                catch(Exception exception)
                {
                    LogWindow.textBox1.AppendText(exception.Message + Environment.NewLine);
                }
            }
		}

		private void imgShutDown_MouseDown(object sender, MouseButtonEventArgs e)
		{
			Application.Current.Shutdown();
		}

		/// <summary>
		/// Toggles between Normal and Maximized; from Minimized it goes to Normal.
		/// </summary>
		private void image1_ImageFailed(object sender, MouseButtonEventArgs e)
		{
			if(WindowState == WindowState.Normal)
			{
				WindowState = WindowState.Maximized;
			}
			else
			{
				WindowState = WindowState.Normal;
			}
		}

		private void image3_ImageFailed(object sender, MouseButtonEventArgs e)
		{
			this.WindowState = WindowState.Minimized;
		}

		private void image4_ImageFailed(object sender, MouseButtonEventArgs e)
		{
			About b = new About();
			b.ShowDialog();
		}
		
		/// <summary>
		/// The dialog result is not checked: cancelling leaves an empty path, Directory.Exists
		/// rejects it, and the setting stays unchanged. It still gets saved, so an unset "." folder
		/// prompts again at the next load.
		/// </summary>
		public void ChooseFolder()
		{
			System.Windows.Forms.FolderBrowserDialog FolderBrwoserBrowser1 = new System.Windows.Forms.FolderBrowserDialog();
			FolderBrwoserBrowser1.Description = "Choisissez votre répertoire de téléchargement.";
			FolderBrwoserBrowser1.ShowDialog();
			if (System.IO.Directory.Exists(FolderBrwoserBrowser1.SelectedPath))
			{
				Settings.Default.DownloadFolder = FolderBrwoserBrowser1.SelectedPath;
			}
			Settings.Default.Save();
		}

		private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
		{
			if (e.MouseDevice.LeftButton == MouseButtonState.Pressed)
			{
				this.DragMove();
			}
		}

		/// <summary>
		/// Only Hidden counts as hidden, so a Collapsed log window is set to Hidden rather than
		/// shown.
		/// </summary>
		private void image5_MouseDown(object sender, MouseButtonEventArgs e)
		{
			if (LogWindow.Visibility == Visibility.Hidden)
			{
				LogWindow.Visibility = Visibility.Visible;
			}
			else
			{
				LogWindow.Visibility = Visibility.Hidden;
			}
		}

		/// <summary>
		/// Opens the settings dialog of the current channel; 0 and 1 share Config, and channel 5
		/// opens nothing.
		/// </summary>
		private void image2_MouseDown(object sender, MouseButtonEventArgs e)
		{
			if (intCurChaine == 0)
			{
				Config F = new Config();
				F.ShowDialog();
			}
			else if (intCurChaine == 1)
			{
				Config F = new Config();
				F.ShowDialog(); ;
			}
			else if (intCurChaine == 2)
			{
				FTVConfig F = new FTVConfig();
				F.ShowDialog();
			}
			else if (intCurChaine == 3)
			{
				V17Config F = new V17Config();
				F.ShowDialog();
			}
			else if (intCurChaine == 4)
			{
				TF1Config F = new TF1Config();
				F.ShowDialog();
			}
		}

		/// <summary>
		/// Stops the running loader but never cancels the close.
		/// </summary>
		private void Window_Closing(object sender, CancelEventArgs e)
		{
			if (CurMenuLoader != null)
			{
				CurMenuLoader.stop();
			}
		}

		/// <summary>
		/// Same action as the DOWNLOAD context menu item, applied to every selected row.
		/// </summary>
		private void btDl_MouseDown(object sender, MouseButtonEventArgs e)
		{
			for(int i=0;i<Grille.SelectedItems.Count;i++)
			{
				((EmissionHelper)Grille.SelectedItems[i]).Download();
			}
		}
		/// <summary>
		/// Toggles between the wait cursor and null (the default cursor), so each call must be
		/// paired with another to restore the cursor.
		/// </summary>
		public void WaitCursor()
		{
			Window1.GetInstance().Cursor = Window1.GetInstance().Cursor == System.Windows.Input.Cursors.Wait ? null : System.Windows.Input.Cursors.Wait;
		}
		/// <summary>
		/// Progress text set here is cleared by resetThreads whenever a new load starts.
		/// </summary>
		public void UpdateNumVideoString(string S)
		{
		    lblNumVideo.Content = S;
		}
		public void UpdateCurVideoString(string S)
		{
		    lblCurentVideo.Content = S;
		}

		/// <summary>
		/// Stops the loader and clears the progress labels, but leaves the Stop button visible.
		/// </summary>
		private void Stop_MouseDown(object sender, MouseButtonEventArgs e)
		{
			resetThreads();
		}
	}
}
