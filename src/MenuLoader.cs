namespace alsaTor
{
    using System;
    using System.IO;
    using System.Net;
    using System.Xml.Serialization;
    using alsaTor.Properties;
    using alsaTor.V17;

    /// <summary>
    /// Chargement des catalogues des chaînes, sur un thread à part.
    /// La fenêtre n'est atteinte qu'au travers de son Dispatcher.
    /// </summary>
    public class MenuLoader
    {
        /// <summary>
        /// Demande d'arrêt des boucles de chargement
        /// </summary>
        private volatile bool _stop;

        /// <summary>
        /// Arrête le chargement en cours
        /// </summary>
        public void stop()
        {
            this._stop = true;
        }

        /// <summary>
        /// Lit un document XML à une adresse
        /// </summary>
        /// <typeparam name="T">La classe du document</typeparam>
        /// <param name="url">L'adresse du document</param>
        /// <returns>Le document</returns>
        public static T Read<T>(string url)
        {
            string xml;
            WebRequest theRequest = WebRequest.Create(new Uri(url));

            using (WebResponse theResponse = theRequest.GetResponse())
            using (StreamReader reader = new StreamReader(theResponse.GetResponseStream()))
            {
                xml = reader.ReadToEnd();
            }

            XmlSerializer x = new XmlSerializer(typeof(T));
            using (TextReader tr = new StringReader(xml))
            {
                return (T)x.Deserialize(tr);
            }
        }

        /// <summary>
        /// Chargement de M6 ou de W9
        /// </summary>
        /// <param name="chaine">"M6" ou "W9"</param>
        public static void LoadM6Config(object chaine)
        {
            Window1 w = Window1.GetInstance();
            Run(delegate
            {
                config oConfig = Read<config>(Settings.Default.M6HomeUrl + chaine + "/config.xml");
                template_exchange_WEB oCatalogue = Read<template_exchange_WEB>(Settings.Default.M6HomeUrl + chaine + "/catalogue.xml");
                w.M6ReplayConfig = oConfig;
                w.oStream = oConfig.stream;
                w.M6ReplayCatalogue = oCatalogue;

                Invoke(new Window1.CleanCatCallBack(w.CleanCat));
                foreach (categorie cat in oCatalogue.categorie)
                {
                    Invoke(new Window1.AddCatCallBack(w.AddCat), (string)cat.Items[0]);
                }
            });
        }

        /// <summary>
        /// Chargement de France Télévisions
        /// </summary>
        public void LoadFTVConfig()
        {
            Window1 w = Window1.GetInstance();
            Run(delegate
            {
                w.FTVConfig = Read<configuration>(Settings.Default.FTVHomeUrl + "configuration.xml");
                w.FTVCatalogue = Read<catalogue>(Settings.Default.FTVHomeUrl + "catalogue.xml");

                Invoke(new Window1.CleanCatCallBack(w.CleanCat));
                foreach (FTcategorie cat in w.FTVCatalogue.FTcategorie)
                {
                    Invoke(new Window1.AddCatCallBack(w.AddCat), cat.nom);
                }
            });
        }

        /// <summary>
        /// Ajoute à la grille les vidéos d'une catégorie ou sous-catégorie de France Télévisions
        /// </summary>
        /// <param name="id">L'id de la catégorie</param>
        public void AddFTVItem(object id)
        {
            Window1 w = Window1.GetInstance();
            Run(delegate
            {
                vignettelist list = Read<vignettelist>(Settings.Default.FTVHomeUrl + "vignettes/" + id + ".xml");
                for (int i = 0; i < list.vignette.Length && !this._stop; i++)
                {
                    Progress(i, list.vignette.Length, list.vignette[i].titrecourt);
                    Invoke(new Window1.AddHelperCallBack(w.AddHelper), EmissionHelper.ConvertFTV(list.vignette[i], w.FTVConfig));
                }
                Progress(0, 0, string.Empty);
            });
        }

        /// <summary>
        /// Chargement de Virgin 17
        /// </summary>
        public static void LoadV17Config()
        {
            Window1 w = Window1.GetInstance();
            Run(delegate
            {
                w.V17Config = Read<alsaTor.V17.config>(Settings.Default.V17HomeUrl + "/config.xml");
                w.V17configApplication = w.V17Config.application;
                w.V17Structure = Read<webVirgin17>(Settings.Default.V17HomeUrl + "/structure.xml");
                w.V17Medias = Read<medias>(Settings.Default.V17HomeUrl + "/medias.xml");

                Invoke(new Window1.CleanCatCallBack(w.CleanCat));
                // Une entrée par élément, car Window1 lit Items à l'index de cbbCategorie
                foreach (object item in w.V17Structure.Items)
                {
                    folder f = item as folder;
                    Invoke(new Window1.AddCatCallBack(w.AddCat), f != null ? f.name : string.Empty);
                }
            });
        }

        /// <summary>
        /// Chargement des catégories de TF1
        /// </summary>
        public void LoadTF1Config()
        {
            Window1 w = Window1.GetInstance();
            Run(delegate
            {
                TF1Categorie[] categories = Read<TF1Categorie[]>(Settings.Default.TF1HomeUrl);

                Invoke(new Window1.CleanCatCallBack(w.CleanCat));
                foreach (TF1Categorie cat in categories)
                {
                    Invoke(new Window1.AddObjCatCallBack(w.AddObjCat), cat);
                }
            });
        }

        /// <summary>
        /// Ajoute à la grille les vidéos de TF1
        /// </summary>
        /// <param name="path">L'id d'une catégorie, "catégorie/émission", ou une valeur telle quelle</param>
        public void AddTF1Item(object path)
        {
            Window1 w = Window1.GetInstance();
            Run(delegate
            {
                WatObject[] list = Read<WatObject[]>(Settings.Default.TF1WatInterface + path + Settings.Default.TF1GetUrlParam);
                for (int i = 0; i < list.Length && !this._stop; i++)
                {
                    Progress(i, list.Length, list[i].Title);
                    Invoke(new Window1.AddHelperCallBack(w.AddHelper), EmissionHelper.ConvertTF1(list[i], null));
                }
                Progress(0, 0, string.Empty);
            });
        }

        /// <summary>
        /// Chargement d'Arte : ses vidéos vont directement dans la grille
        /// </summary>
        public void LoadArteConfig()
        {
            Window1 w = Window1.GetInstance();
            Run(delegate
            {
                w.ArteConfig = Read<videos>(Settings.Default.ArteHomeUrl + "videos.xml");

                Invoke(new Window1.CleanCatCallBack(w.CleanCat));
                Invoke(new Action(w.CleanGrid));
                for (int i = 0; i < w.ArteConfig.video.Length && !this._stop; i++)
                {
                    Invoke(new Window1.AddHelperCallBack(w.AddHelper), EmissionHelper.ConvertArte(w.ArteConfig.video[i]));
                }
            });
        }

        /// <summary>
        /// Un chargement : le curseur d'attente est mis puis retiré, et une erreur est écrite dans
        /// la fenêtre de log et finit le chargement
        /// </summary>
        private static void Run(Action load)
        {
            Window1 w = Window1.GetInstance();
            Invoke(new Window1.WaitCursorCallBack(w.WaitCursor));
            try
            {
                load();
            }
            catch (Exception ex)
            {
                Invoke(new Action(delegate
                {
                    term.GetInstance().textBox1.AppendText(Environment.NewLine);
                    term.GetInstance().textBox1.AppendText("MenuLoader: " + ex.Message);
                }));
            }
            finally
            {
                Invoke(new Window1.WaitCursorCallBack(w.WaitCursor));
            }
        }

        /// <summary>
        /// Affiche "i/n" et le titre en cours ; n à 0 vide les deux libellés
        /// </summary>
        private static void Progress(int i, int n, string title)
        {
            Window1 w = Window1.GetInstance();
            Invoke(new Window1.UpdateNumVideoStringCallBack(w.UpdateNumVideoString), n == 0 ? string.Empty : (i + 1) + "/" + n);
            Invoke(new Window1.UpdateCurVideoStringCallBack(w.UpdateCurVideoString), title);
        }

        /// <summary>
        /// Passe un appel au thread de la fenêtre
        /// </summary>
        private static void Invoke(Delegate method, params object[] args)
        {
            Window1.GetInstance().Dispatcher.Invoke(method, args);
        }
    }
}
