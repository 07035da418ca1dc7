namespace alsaTor.Properties
{
    /// <summary>
    /// Les ressources de l'application
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Adresse du fichier soft.txt qui annonce la dernière version
        /// </summary>
        internal static string UrlFileInfo
        {
            get { return "http://localhost:8080/soft.txt"; }
        }

        /// <summary>
        /// La version de ce programme, sous la forme x.y.z
        /// </summary>
        internal static string Version
        {
            get { return "1.0.0"; }
        }
    }
}
