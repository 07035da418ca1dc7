namespace alsaTor
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Interfacage avec le programme wget.exe
    /// Il gère la création du process , la collecte des données etc..
    /// </summary>
    internal class Wpro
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

        /// <summary>
        /// Initialises a new instance of the <see cref="Wpro"/> class from a 
        /// file path and the URL
        /// </summary>
        /// <param name="outputFile">Le fichier de sortie</param>
        /// <param name="videoURL">URL du programme </param>
        public Wpro(string outputFile, string videoURL)
        {
            this._outputFile = outputFile;
            this._videoURL = videoURL;
        }

        /// <summary>
        /// Gestion des données de sortie et d'erreur
        /// </summary>
        /// <param name="sender">Le process</param>
        /// <param name="e">Les données</param>
        private void p_DataReceived(object sender, DataReceivedEventArgs e)
        {
            this.OnRaiseDataReceivedEvent(e);
        }

        /// <summary>
        /// Envoi un message de donénes du process à l'écran
        /// </summary>
        /// <param name="e">Les données</param>
        protected virtual void OnRaiseDataReceivedEvent(DataReceivedEventArgs e)
        {
            var handler = DataReceivedEvent;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Retourne les parametres de ligne de commande pour cmd.exe : wget.exe reprend le
        /// fichier partiel (-c) et écrit dans le fichier de sortie (-O), puis, s'il réussit,
        /// "Download complete" est écrit par le même process
        /// </summary>
        /// <returns>string  - la ligne</returns>
        public string GetParameters()
        {
            // cmd.exe retire le premier et le dernier guillemet de la commande après /c
            return "/c" + ESPACE + "\"wget.exe" + ESPACE + "-c" + ESPACE + "-O" + ESPACE + Rtmpdump.QuoteArgument(this._outputFile)
                + ESPACE + Rtmpdump.QuoteArgument(this._videoURL) + ESPACE + "&& echo Download complete\"";
        }

        /// <summary>
        /// Gère le processus de lancement de wget.exe
        /// Les paramétres de la ligne de commande + la gestion des sorties de données
        /// </summary>
        public void Start()
        {
            try
            {
                // wget.exe est lancé par cmd.exe, et trouvé par le chemin de recherche
                ProcessStartInfo psi = new ProcessStartInfo();

                psi.RedirectStandardOutput = true;
                psi.RedirectStandardError = true;
                psi.CreateNoWindow = true;
                psi.UseShellExecute = false;
                psi.FileName = "cmd.exe";
                psi.Arguments = this.GetParameters();
                this.p = Process.Start(psi);

                //// wget écrit sa progression sur l'erreur, echo sur la sortie
                this.p.OutputDataReceived += new DataReceivedEventHandler(p_DataReceived);
                this.p.ErrorDataReceived += new DataReceivedEventHandler(p_DataReceived);

                //// On commence à écouter
                this.p.BeginOutputReadLine();
                this.p.BeginErrorReadLine();
            }
            catch (Exception exp)
            {
                term.GetInstance().textBox1.AppendText(Environment.NewLine);
                term.GetInstance().textBox1.AppendText("Wpro: " + exp.Message);
            }
        }
    }
}
