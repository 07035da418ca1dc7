namespace alsaTor
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Interfacage avec le programme rtmpdump.exe
    /// Il gère la création du process , la collecte des données etc..
    /// </summary>
    internal class Rtmpdump
    {
        /// <summary>
        /// Un espace , c'est tout bête mais ainsi on n'efface pas l'espace par  mégarde
        /// </summary>
        private const string ESPACE = " ";

        /// <summary>
        /// variable du processus en cours
        /// </summary>
        private Process p;

        /// <summary>
        /// Evenement capable de déclencher si quelqu'un écoute sur les données du process
        /// </summary>
        public event DataReceivedEventHandler DataReceivedEvent;

        private string _outputFile;
        private string _videoURL;
        private bool _useResume;
        private bool _useSwfVfy;
        private string _swfVfy;

        /// <summary>
        /// Initialises a new instance of the <see cref="Rtmpdump"/> class from a 
        /// file path and the parameters
        /// </summary>
        /// <param name="outputFile">Le fichier de sortie FLV </param>
        /// <param name="videoURL">URL du programme </param>
        /// <param name="swfVfy">Adresse du fichier SWF </param>
        /// <param name="useSwfVfy">Considérer le SWF </param>
        /// <param name="useResume">Reprendre le téléchargement  </param>
        public Rtmpdump(string outputFile, string videoURL, string swfVfy, bool useSwfVfy, bool useResume)
        {
            this._outputFile = outputFile;
            this._videoURL = videoURL;
            this._swfVfy = swfVfy;
            this._useSwfVfy = useSwfVfy;
            this._useResume = useResume;
        }

        /// <summary>
        /// Gestion des données d'erreur
        /// </summary>
        /// <param name="sender">Le process</param>
        /// <param name="e">Les données</param>
        private void p_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            string data = e.Data;

            // Every standard-error line from rtmpdump is relayed as is, including the last event
            // with null Data that comes when the stream closes. It runs on a worker thread, not
            // the UI thread.
            this.OnRaiseDataReceivedEvent(e);
        }

        /// <summary>
        /// Envoi un message de donénes du process à l'écran
        /// </summary>
        /// <param name="e">Les données</param>
        protected virtual void OnRaiseDataReceivedEvent(DataReceivedEventArgs e)
        {
            // The handler is copied to a local first so that an unsubscribe between the null check
            // and the call cannot make it null.
            var handler = DataReceivedEvent;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Arrêt du process
        /// </summary>
        public void Stop()
        {
            // If Start was never called, this does nothing; if Start failed on its first call, p
            // is still null and this also does nothing. A process that has already finished is
            // not killed, only closed, and p is reset so that a second call does nothing.
            if (this.p != null)
            {
                if (!this.p.HasExited)
                {
                    this.p.Kill();
                }

                this.p.Close();
                this.p = null;
            }
        }

        /// <summary>
        /// Met une valeur entre guillemets pour la ligne de commande
        /// </summary>
        /// <param name="value">La valeur</param>
        /// <returns>La valeur entre guillemets</returns>
        internal static string QuoteArgument(string value)
        {
            // Double quotes inside the value are removed, not escaped, so the value cannot end the
            // quoted argument early. A null value becomes an empty pair of quotes: a"b gives "ab".
            return "\"" + (value ?? string.Empty).Replace("\"", string.Empty) + "\"";
        }

        /// <summary>
        /// Retourne les parametres de ligne de commande pour rtmpdump.exe
        /// </summary>
        /// <returns>string  - la ligne</returns>
        public string GetParameters()
        {
            bool useResume = this._useResume;
            bool useSwfVfy = this._useSwfVfy;
            string outputFile = this._outputFile;
            string swfVfy = this._swfVfy;
            string videoURL = this._videoURL;

            // The line starts with a space, and the options keep this order: -o, -r, then -W if
            // set, then --resume. With output a.flv and URL u and only resume set, it gives  -o
            // "a.flv" -r "u" --resume.
            string Params = ESPACE + "-o" + ESPACE + QuoteArgument(outputFile) + ESPACE + "-r" + ESPACE + QuoteArgument(videoURL);

            if (useSwfVfy)
            {
                Params += ESPACE + "-W" + ESPACE + QuoteArgument(swfVfy);
            }

            if (useResume)
            {
                Params += ESPACE + "--resume";
            }

            return Params;
        }

        /// <summary>
        /// Gère le processus de lancement de rtmpdump.exe
        /// Les paramétres de la ligne de commande + la gestion des sorties de données
        /// </summary>
        public void Start()
        {
            // Any failure to start, such as rtmpdump.exe not being found, is written to the
            // terminal box instead of being thrown, so Start always returns normally.
            try
            {
                // Lancement de rtmpdump en processus
                ProcessStartInfo psi = new ProcessStartInfo();

                psi.RedirectStandardOutput = true;
                psi.RedirectStandardError = true;
                psi.CreateNoWindow = true;
                // Redirecting the output and error streams requires UseShellExecute to be false.
                psi.UseShellExecute = false;
                // Only the bare file name is given, so rtmpdump.exe is found through the process
                // search path, not a fixed location.
                psi.FileName = "rtmpdump.exe";
                psi.Arguments = this.GetParameters();
                // The error handler is attached and reading starts only after the process is
                // launched. Lines are delivered only once BeginErrorReadLine runs, so none reach
                // the handler before it exists.
                this.p = Process.Start(psi);

                //// Redirections des messages du processus vers nos fonctions de sorties. 
                this.p.ErrorDataReceived += new DataReceivedEventHandler(p_ErrorDataReceived);

                //// On commence à écouter
                this.p.BeginErrorReadLine();
            }
            catch (Exception exp)
            {
                term.GetInstance().textBox1.AppendText(Environment.NewLine);
                term.GetInstance().textBox1.AppendText("Rtmpdump: " + exp.Message);
            }
        }
    }
}
