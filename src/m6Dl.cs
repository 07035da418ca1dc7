namespace alsaTor
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Classe principale de téléchargement des programmes de la chichéterie
    /// </summary>
    internal class m6Dl
    {
        /// <summary>
        /// Message à envoyer à l'écran
        /// </summary>
        public event DataReceivedEventHandler DataReceivedEvent;

        /// <summary>
        /// Le fichier de sortie
        /// </summary>
        private string _outputFile;

        /// <summary>
        /// L'url du programme
        /// </summary>
        private string _videoURL;

        /// <summary>
        /// Le programme selectionné
        /// </summary>
        private produit _currentEmission;

        /// <summary>
        /// Le  serveur de download RTMP
        /// </summary>
        private configStream _oStream;

        /// <summary>
        /// Rtmpdump.exe
        /// </summary>
        public Rtmpdump _RtmpDump;

        /// <summary>
        /// Initialises a new instance of the <see cref="m6Dl"/> class.
        /// </summary>
        /// <param name="sender">EmissionHelper</param>
        /// <param name="CurrentEmission">Le produit selectionné</param>
        /// <param name="oStream">Le configStream</param>
        public m6Dl(EmissionHelper sender, produit CurrentEmission, configStream oStream)
        {
            var o = term.GetInstance();

            // The DownloadPath of the EmissionHelper becomes the rtmpdump output file.
            this._outputFile = sender.DownloadPath;
            this._oStream = oStream;

            if (Properties.Settings.Default.M6useApplication)
            {
                this._oStream.application = Properties.Settings.Default.M6Application;
            }

            // M6mediaserver replaces the server name, as in EmissionHelper.
            if (Properties.Settings.Default.M6usemediaserver)
            {
                this._oStream.servername = Properties.Settings.Default.M6mediaserver;
            }

            this._videoURL = sender.VideoUrl;
            this._currentEmission = CurrentEmission;
            // Resume is always on. When M6useswfVfy is set, the line carries -W with M6swfVfy.
            this._RtmpDump = new Rtmpdump(this._outputFile, this._videoURL, Properties.Settings.Default.M6swfVfy, Properties.Settings.Default.M6useswfVfy, true);
        }

        /// <summary>
        /// Gets or sets Le programme selectionné
        /// </summary>
        public produit CurrentEmission
        {
            get { return this._currentEmission; }
            set { this._currentEmission = value; }
        }

        /// <summary>
        /// Retourne le download RTMP
        /// </summary>
        /// <returns>Rtmpdump - L'objet downloader</returns>
        public Rtmpdump ToRtmpdump()
        {
            try
            {
                return this._RtmpDump;
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message, exp);
            }
        }
    }
}
