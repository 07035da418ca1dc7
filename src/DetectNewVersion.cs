namespace alsaTor
{
    using System;
    using System.IO;
    using System.Net;
    using System.Security.Authentication;

    /// <summary>
    /// Gestion de la découverte de version
    /// </summary>
    public static class DetectNewVersion
    {
        /// <summary>
        /// Tag du début de la version
        /// </summary>
        private const string TAG_VERSION = "<CurrentVersion>";

        /// <summary>
        /// Tag de début de l'url 
        /// </summary>
        private const string TAG_URL = "<urlPost>";

        /// <summary>
        /// Tag de fin de l'url
        /// </summary>
        private const string TAG_URL_CLOSE = "</urlPost>";

        /// <summary>
        /// Le contenu du fichier soft.txt à analyser 
        /// </summary>
        private static string _infoInFile;

        /// <summary>
        /// Y a-t-il une nouvelle version disponible ?
        /// </summary>
        /// <returns>True ou false</returns>
        public static bool NewVersionExist()
        {
            try
            {
                int remoteVersion = 0;
                int localVersion = 0;

                StreamReader sr = null;

                Uri file = new Uri(Properties.Resources.UrlFileInfo);
                WebRequest request = WebRequest.Create(file);

                using (WebResponse response = request.GetResponse())
                {
                    sr = new StreamReader(response.GetResponseStream());
                    // The file content is kept in a static field. GetUrlInFile returns an empty
                    // string until this method has read it.
                    _infoInFile = sr.ReadToEnd();
                    remoteVersion = GetVersionInFile();
                    localVersion = TransformVersionToInt(Properties.Resources.Version);
                }

                // The comparison is strict, so an equal version does not count as new.
                return remoteVersion > localVersion;
            }
            catch (Exception exp)
            {
                term.GetInstance().textBox1.AppendText(Environment.NewLine);
                term.GetInstance().textBox1.AppendText("NewVersionExist: " + exp.Message);
                return false;
            }
        }

        /// <summary>
        /// Retourne une chaine depuis le fichier des informations
        /// La chaîne retournée est la version de la prochaine version dispo.
        /// </summary>
        /// <returns>Une chaine - version</returns>
        private static int GetVersionInFile()
        {
            // The text is read from the tag to the next "<": "<CurrentVersion>1.10.3</" gives
            // "1.10.3", then 1010003.
            int start = _infoInFile.IndexOf(TAG_VERSION) + TAG_VERSION.Length;
            string str = _infoInFile.Substring(start, _infoInFile.IndexOf("<", start) - start);
            return TransformVersionToInt(str);
        }

        /// <summary>
        /// Retourne l'url depuis le fichier des informations
        /// </summary>
        /// <returns>Une chaine - url</returns>
        public static string GetUrlInFile()
        {
            if (!string.IsNullOrEmpty(_infoInFile))
            {
                // This is the text length between the tags: "<urlPost>abc</urlPost>" gives 3.
                int intLenght = _infoInFile.IndexOf(TAG_URL_CLOSE) - _infoInFile.IndexOf(TAG_URL) - TAG_URL.Length;

                string str = _infoInFile.Substring(_infoInFile.IndexOf(TAG_URL) + TAG_URL.Length, intLenght);

                return str;
            }
            else
            {
                  return string.Empty;
            }          
        }

        /// <summary>
        /// Modifier une version depuis un string en entier
        /// </summary>
        /// <param name="version">la chaine source</param>
        /// <returns>la version en entier</returns>
        private static int TransformVersionToInt(string version)
        {
            // Each part takes three digits before the dots are removed, so "1.2.3" becomes
            // 1002003 and "1.10.0" stays above "1.9.0".
            return int.Parse(string.Join(string.Empty, Array.ConvertAll(version.Split('.'), part => part.PadLeft(3, '0'))));
        }
    }
}
