/*
 * Wraps a program item from one of several sources into one bindable object, works out its
 * download URL, file name and local path, starts a downloader for it, and turns the downloader's
 * output into progress and status. The static Convert factories copy each source object's display
 * fields and pass a numeric type code to the constructor, which switches on that code to fill the
 * download fields. Download switches on the same code to start an Rtmpdump, a Wpro or a WebClient.
 * Output lines come back through Downloader_DataReceivedEvent, which marshals them to the UI
 * thread into UpdateUI; UpdateUI logs them, parses progress with GetProgressValue and raises
 * PropertyChanged. _Type, _ObjEmission and _ObjConfig must agree, since every step casts the two
 * objects according to the type code.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows;
using System.Xml.Serialization;
using System.Net;
using System.Diagnostics;
using System.ComponentModel;
using System.Threading;
using alsaTor.V17;

namespace alsaTor
{
    /// <summary>
    /// Only DlProgress, DownloadCancel and DownloadComplete raise PropertyChanged, so bound views
    /// refresh only for those three; the other setters change values silently.
    /// </summary>
    public class EmissionHelper : INotifyPropertyChanged
    {
        // Localisation
        private string _NomEmission;
        /// <summary>
        /// The Convert factories turn every 'T' in a source timestamp into a space before it is
        /// stored here, so "YYYY-MM-DDThh:mm" is kept as "YYYY-MM-DD hh:mm".
        /// </summary>
        private string _DateDiffusion;
        private string _FinDateDiffusion;
        private string _Resume;
        private string _ImgUrl;

        //M6Video,ArteEmission,vignettelistVignette,mediasMedia
        private object _ObjEmission;
        private string _Url;

        //0:Unknow, 1:M6,2:FTV,3:V17,4:Tf1,5:Arte
        private int _Type;

        /// <summary>
        /// Cast according to _Type: configStream for type 1, configuration for type 2 and
        /// configApplication for type 3. Type 4 stores it without reading it, and ConvertArte
        /// passes null.
        /// </summary>
        private object _ObjConfig;

        //M6 object downloader
        private m6Dl m6Downloader;

        // Downloader
        private bool _downloading;
        /// <summary>
        /// Only UpdateUI reads this flag; while it is true, each parsed progress line sets
        /// DlProgress to 0.
        /// </summary>
        private bool _downloadCancel;
        private string _downloadPath;
        private string _videoUrl;
        private string _fileName;
        private string _size;
        /// <summary>
        /// Type 3 stores the media duration minus its last three characters here, and type 4 stores
        /// Duration.ToString().
        /// </summary>
        private string _lenght;
        private string _width;
        private string _height;
        /// <summary>
        /// The value runs from 0 to 100. It comes from GetProgressValue (at least 1 whenever a
        /// percentage is found), from WebClient progress events, or is set to 100 on completion.
        /// </summary>
        private double _dlProgress;
        private bool _downloadComplete;

        public EmissionHelper()
        {
            // 99 matches no case in the constructor, Download or Downloader_DataReceivedEvent, so
            // an object built this way never starts a download.
            _Type = 99;
        }
        // Constructor
        public EmissionHelper(string nomEmission, string dateDiffusion, string finDateDiffusion, string resume, string imgUrl, object objEmission, int type, object objConfig)
        {
            // All fields are stored before the switch because the switch reads them back through
            // the Type and ObjEmission properties.
            _NomEmission = nomEmission;
            _DateDiffusion = dateDiffusion;
            _FinDateDiffusion = finDateDiffusion;
            _Resume = resume;
            _ImgUrl = imgUrl;
            _ObjEmission = objEmission;
            _Type = type;
            _ObjConfig = objConfig;

            // Find Downloader infos
            switch (Type)
            {
                // M6Video
                case 1:
                    // Each case has its own try, so a missing or malformed field is logged and
                    // leaves the remaining download fields null while the constructor still
                    // finishes.
                    try
                    {
                        // With no stream config supplied, one is built from application settings.
                        // The server name comes from the same M6mediaserver setting whether it is
                        // built here or overridden below.
                        if (_ObjConfig == null)
                        {
                            _ObjConfig = new configStream();
                            ((configStream)_ObjConfig).servername = Properties.Settings.Default.M6mediaserver;
                            ((configStream)_ObjConfig).application = Properties.Settings.Default.M6MainApp;
                        }

                        // if we pause the download, the user can choose to use the override parameters
                        // after we save the old ones, when we resume the new ones are used
                        if (Properties.Settings.Default.M6useApplication)
                            ((configStream)_ObjConfig).application = Properties.Settings.Default.M6Application;
                        if (Properties.Settings.Default.M6usemediaserver)
                            ((configStream)_ObjConfig).servername = Properties.Settings.Default.M6mediaserver;

                        // The port goes in before the first '/': "srv" + "/app" gives "srv/app",
                        // and with port 1935 this becomes "srv:1935/app". With no '/', IndexOf
                        // returns -1, Insert throws, and the catch below logs the error.
                        string tmpServer = ((configStream)_ObjConfig).servername + ((configStream)_ObjConfig).application;
                        tmpServer = tmpServer.Insert(tmpServer.IndexOf("/"), ":" + Properties.Settings.Default.M6Port);

                        // Only the first fichemedia entry is used; an empty array throws and is
                        // logged. The result is protocol + "://" + host:port/app + that entry's
                        // video_url.
                        _videoUrl = Properties.Settings.Default.M6Protocol + "://" + tmpServer + ((produit)objEmission).fichemedia[0].video_url;
                        _fileName = ((produit)ObjEmission).fichemedia[0].nom;

                    }
                    catch (Exception ex)
                    {
                        // Errors are written to the shared terminal text box on the constructing
                        // thread and are not rethrown.
                        term.GetInstance().textBox1.AppendText(Environment.NewLine);
                        term.GetInstance().textBox1.AppendText("EmissionHelper: " + ex.Message);
                    }
                    break;
                // FTV
                case 2:
                    try
                    {
                        // FTVGetEmission returns null on any fetch or parse error. Reading
                        // emission.urls then throws NullReferenceException, which is caught below,
                        // and _videoUrl and _fileName stay null.
                        contenu emission = FTVGetEmission();


                        if (emission.urls != null)
                        {
                            // Keeps the text after the last '/', then the next line cuts the
                            // query: ".../clip.mp4?x=1" becomes "clip.mp4?x=1" and then
                            // "clip.mp4".
                            _fileName = emission.urls[0].urlvideo.Substring(emission.urls[0].urlvideo.LastIndexOf("/") + 1);
                            //remove remove http get parameter
                            this._fileName = _fileName.Split('?')[0];
                            // The first base URL's urlmms value from the configuration is prefixed
                            // to the relative video path, with no separator added.
                            _videoUrl = ((configuration)objConfig).basevideourls.basevideourl[0].urlmms + emission.urls[0].urlvideo;
                        }

                        _downloadPath = Properties.Settings.Default.DownloadFolder + "\\" + LocalFileName(_fileName);
                        // Reached only if the lines above did not throw; the duration comes from
                        // the first vignette of the fetched content.
                        _lenght = emission.vignette[0].duree;

                    }
                    catch (Exception ex)
                    {
                        term.GetInstance().textBox1.AppendText(Environment.NewLine);
                        term.GetInstance().textBox1.AppendText("EmissionHelper: " + ex.Message);
                    }
                    break;
                // V17
                case 3:
                    try
                    {
                        // Server and HDMediaURL are joined directly, so any '/' between them has
                        // to come from one of the two values.
                        _videoUrl = ((configApplication)objConfig).streamingServer + ((mediasMedia)ObjEmission).HDMediaURL;
                        // Drops the last three characters: "01:23:45" becomes "01:23". A duration
                        // shorter than three characters makes Substring throw, and the error is
                        // logged.
                        _lenght = ((mediasMedia)ObjEmission).duration.Substring(0, ((mediasMedia)ObjEmission).duration.Length - 3);
                        _fileName = ((mediasMedia)ObjEmission).HDMediaURL.Substring(((mediasMedia)ObjEmission).HDMediaURL.LastIndexOf("/") + 1);
                    }
                    catch (ThreadAbortException) { return; } // avoid the popup because of thread abortion
                    catch (Exception ex)
                    {
                        term.GetInstance().textBox1.AppendText(Environment.NewLine);
                        term.GetInstance().textBox1.AppendText("EmissionHelper: " + ex.Message);
                    }
                    break;
                // TF1
                case 4:
                    try
                    {

                        // HDUrl is used when it is present; otherwise Url is used.
                        _videoUrl = ((((WatObject)objEmission).HDUrl != null) ? (((WatObject)objEmission).HDUrl) : (_videoUrl = ((WatObject)objEmission).Url));

                        // A comma-separated URL keeps only its second piece, without the query:
                        // "a,b?c,d" splits into "a", "b?c" and "d", and gives "b". A second piece
                        // always exists because the string contains a comma.
                        if (_videoUrl.Contains(','))
                        {
                            _videoUrl = _videoUrl.Split(',')[1].Split('?')[0];
                        }

                        _fileName = _videoUrl.Substring(_videoUrl.LastIndexOf("/") + 1).Split('?')[0];
                        _lenght = ((WatObject)objEmission).Duration.ToString();
                        // Width and height are filled only for type 4; every other type leaves
                        // them null.
                        _width = ((WatObject)objEmission).Width.ToString();
                        _height = ((WatObject)objEmission).Height.ToString();
                    }
                    catch (ThreadAbortException) { return; } // avoid the popup because of thread abortion
                    catch (Exception ex)
                    {
                        term.GetInstance().textBox1.AppendText(Environment.NewLine);
                        term.GetInstance().textBox1.AppendText("EmissionHelper: " + ex.Message);
                    }
                    break;
                // Type 5 (ConvertArte) and unknown codes fill no download fields, so VideoUrl and
                // FileName stay null.
                default:
                    break;
            }

            // Runs for every type, even after a caught error. LocalFileName(null) returns null,
            // and the concatenation then yields the download folder followed by "\" alone.
            _downloadPath = Properties.Settings.Default.DownloadFolder + "\\" + LocalFileName(_fileName);
        }

        // Keeps only the last segment of a name so it stays inside the download folder
        private static string LocalFileName(string name)
        {
            // Null and empty names are returned unchanged, so callers can pass a file name that
            // was never filled.
            if (string.IsNullOrEmpty(name))
                return name;
            // LastIndexOfAny returns -1 when there is no separator, so +1 keeps the whole name.
            // "a/b\c.mp4" becomes "c.mp4".
            name = name.Substring(name.LastIndexOfAny(new[] { '\\', '/' }) + 1);
            // "." or ".." would resolve to the download folder or its parent, so they become an
            // empty name.
            return (name == "." || name == "..") ? string.Empty : name;
        }

        // FTV only - Not used in M6Video
        private contenu FTVGetEmission()
        {
            StreamReader reader = null;
            try
            {
                string FTVGetVideo = Properties.Settings.Default.FTVGetVideo;
                // The request URL is the configured base plus idcontenu. ObjEmission must be a
                // vignettelistVignette; otherwise the cast throws and the general catch below
                // returns null.
                Uri FTVVideoUri = new Uri(FTVGetVideo + ((vignettelistVignette)ObjEmission).idcontenu);

                // if we know the xml structure we can optimize downloaded datas, only if this is required ...
                string xml;
                // WebRequest.Create chooses the request class from the URI scheme.
                WebRequest theRequest = WebRequest.Create(FTVVideoUri);

                // The whole body is read into a string before the response is disposed, so
                // deserialization no longer depends on the open connection.
                using (WebResponse theResponse = theRequest.GetResponse())
                {
                    reader = new StreamReader(theResponse.GetResponseStream());
                    xml = reader.ReadToEnd();
                }

                // If the XML root does not match contenu's serialization mapping, Deserialize
                // throws InvalidOperationException and the general catch below returns null.
                XmlSerializer x = new XmlSerializer(typeof(contenu));
                TextReader tr = new StringReader(xml);
                contenu _contenu = (contenu)x.Deserialize(tr);
                tr.Close();

                return _contenu;

            }
            catch (WebException ex)
            {
                // Web errors are caught separately only to label the log line differently; both
                // paths return null.
                term.GetInstance().textBox1.AppendText(Environment.NewLine);
                term.GetInstance().textBox1.AppendText("WebException: " + ex.Message);
                return null;
            }
            catch (Exception ex)
            {
                term.GetInstance().textBox1.AppendText(Environment.NewLine);
                term.GetInstance().textBox1.AppendText("GetEmission: " + ex.Message);
                return null;
            }
        }

        // Start download
        public void Download()
        {
            // Each case subscribes Downloader_DataReceivedEvent before calling Start, so the first
            // output lines are not lost.
            switch (Type)
            {
                // M6Video
                case 1:
                    // The m6Dl instance is kept in a field and receives this object, so it can
                    // refer back to this helper after Download returns.
                    m6Downloader = new m6Dl(this, (produit)ObjEmission, (configStream)ObjConfig);
                    Rtmpdump downloader1 = m6Downloader.ToRtmpdump();
                    downloader1.DataReceivedEvent += new DataReceivedEventHandler(Downloader_DataReceivedEvent);
                    downloader1.Start();
                    break;
                // FTV
                case 2:
                    // All downloaders share one output handler; UpdateUI tells them apart by the
                    // sender's type name.
                    Wpro wget = new Wpro(DownloadPath, VideoUrl);
                    wget.DataReceivedEvent += new DataReceivedEventHandler(Downloader_DataReceivedEvent);
                    wget.Start();
                    break;
                // V17
                case 3:
                    Rtmpdump downloader3 = new Rtmpdump(DownloadPath, VideoUrl, string.Empty, false, true);
                    downloader3.DataReceivedEvent += new DataReceivedEventHandler(Downloader_DataReceivedEvent);
                    downloader3.Start();
                    break;
                case 4:
                    // Chooses by scheme prefix with a case-sensitive StartsWith. A URL matching
                    // neither prefix starts nothing, yet Downloading is still set below. A null
                    // VideoUrl throws to the caller, because this method has no try.
                    if (VideoUrl.StartsWith("rtmp"))
                    {
                        Rtmpdump downloader4 = new Rtmpdump(DownloadPath, VideoUrl, Properties.Settings.Default.TF1swfVfy, Properties.Settings.Default.TF1UseswfVfy, true);
                        downloader4.DataReceivedEvent += new DataReceivedEventHandler(Downloader_DataReceivedEvent);
                        downloader4.Start();
                    }
                    else if (VideoUrl.StartsWith("http"))
                    {
                        string url = VideoUrl;
                        // Only DownloadProgressChanged is handled. No completion handler is
                        // attached, so on this path DownloadComplete stays false and DlProgress
                        // follows the progress events alone.
                        WebClient dlFile = new WebClient();
                        dlFile.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DlAsyncDataReceived);
                        dlFile.DownloadFileAsync(new Uri(url), DownloadPath);
                    }
                    break;
                default:
                    // Unknown codes, including 5 and 99, return here before Downloading is set, so
                    // it stays false.
                    return;
            }
            // Set right after the downloader starts. Nothing in this class sets it back to false.
            Downloading = true;
        }

        /// <summary>
        /// WebClient raises this event through the synchronization context captured when
        /// DownloadFileAsync was called. ProgressPercentage is an integer from 0 to 100.
        /// </summary>
        protected virtual void DlAsyncDataReceived(object sender, DownloadProgressChangedEventArgs e)
        {
            DlProgress = e.ProgressPercentage;
        }

        // Localisation Encapsulation
        public string NomEmission
        {
            get { return this._NomEmission; }
            set { this._NomEmission = value; }
        }
        public string DateDiffusion
        {
            get { return this._DateDiffusion; }
            set { this._DateDiffusion = value; }
        }
        public string FinDateDiffusion
        {
            get { return this._FinDateDiffusion; }
            set { this._FinDateDiffusion = value; }
        }
        public string Resume
        {
            get { return this._Resume; }
            set { this._Resume = value; }
        }
        public string ImgUrl
        {
            get { return this._ImgUrl; }
            set { this._ImgUrl = value; }
        }
        public object ObjEmission
        {
            get { return this._ObjEmission; }
            set { this._ObjEmission = value; }
        }
        public string Url
        {
            get { return this._Url; }
            set { this._Url = value; }
        }
        /// <summary>
        /// Changing Type after construction does not recompute the download fields. It changes
        /// which branch Download and the output handler take, and their casts of ObjEmission then
        /// have to match the new code.
        /// </summary>
        public int Type
        {
            get { return this._Type; }
            set { this._Type = value; }
        }
        public object ObjConfig
        {
            get { return this._ObjConfig; }
            set { this._ObjConfig = value; }
        }

        // Convert M6Video to EmissionHelper
        public static EmissionHelper ConvertM6W9(produit objM6Video, configStream objConfig)
        {
            // diffusion must not be null, and no try guards these reads, so a missing block throws
            // to the caller.
            string nomEmission = objM6Video.nom;
            string dateDiffusion = objM6Video.diffusion.date;
            string finDateDiffusion = objM6Video.diffusion.dateFin;
            string resume = objM6Video.resume;
            string imgUrl = objM6Video.reg_img_url;
            object objEmission = objM6Video;
            // A null objConfig is allowed; the constructor then builds a configStream from
            // settings.
            EmissionHelper emissionTmp = new EmissionHelper(nomEmission, dateDiffusion, finDateDiffusion, resume, imgUrl, objEmission, 1, objConfig);
            return emissionTmp;
        }

        // Convert FTV to EmissionHelper
        public static EmissionHelper ConvertFTV(vignettelistVignette objFTVEmission, configuration objConfig)
        {
            string nomEmission = objFTVEmission.titrecourt;
            // Replace swaps every "T" in the string, not only the date-time separator.
            string dateDiffusion = objFTVEmission.datediffusion.Replace("T", " ");
            string finDateDiffusion = objFTVEmission.datedepublication.Replace("T", " ");
            string resume = objFTVEmission.accroche;
            // Only the first image is used; an empty images array throws out of the factory.
            string imgUrl = objFTVEmission.images[0].reg_img_url;
            object objEmission = objFTVEmission;
            EmissionHelper emissionTmp = new EmissionHelper(nomEmission, dateDiffusion, finDateDiffusion, resume, imgUrl, objEmission, 2, objConfig);
            return emissionTmp;
        }

        // Convert V17 to EmissionHelper
        public static EmissionHelper ConvertV17(mediasMedia objV17Emission, configApplication objConfig)
        {
            // Titles combine programme and title with " - ". This source gives no broadcast dates,
            // so both date fields are empty strings.
            string nomEmission = objV17Emission.programme + " - " + objV17Emission.title;
            string dateDiffusion = "";
            string finDateDiffusion = "";
            string resume = objV17Emission.information;
            // Image URL = home URL + "/" + imageFolder + the first image's Value, joined without
            // checking for duplicate slashes.
            string imgUrl = Properties.Settings.Default.V17HomeUrl + @"/" + objConfig.imageFolder + objV17Emission.images[0].Value;
            object objEmission = objV17Emission;
            EmissionHelper emissionTmp = new EmissionHelper(nomEmission, dateDiffusion, finDateDiffusion, resume, imgUrl, objEmission, 3, objConfig);
            return emissionTmp;
        }

        // Convert Arte to EmissionHelper
        public static EmissionHelper ConvertArte(videosVideo objArteEmission)
        {
            string nomEmission = objArteEmission.bigTitle;
            string dateDiffusion = objArteEmission.startDate.Replace('T', ' ');
            string finDateDiffusion = objArteEmission.offlineDate.Replace('T', ' ');
            string resume = objArteEmission.title;
            string imgUrl = objArteEmission.previewPictureURL;
            object objEmission = objArteEmission;
            // Uses code 5 with a null config, which the constructor and Download do not handle.
            // Only _downloadPath is filled, with the folder and "\".
            EmissionHelper emissionTmp = new EmissionHelper(nomEmission, dateDiffusion, finDateDiffusion, resume, imgUrl, objEmission, 5, null);
            return emissionTmp;
        }

        // Convert TF1 to EmissionHelper
        public static EmissionHelper ConvertTF1(object objEmission, object objConfig)
        {
            // The parameter is untyped; anything other than a WatObject throws
            // InvalidCastException to the caller. The display name comes from its ToString.
            WatObject objTF1Emission = (WatObject)objEmission;
            string nomEmission = objTF1Emission.ToString();
            string dateDiffusion = objTF1Emission.DateDiffusion;
            string finDateDiffusion = "";
            string resume = objTF1Emission.Description;
            string imgUrl = objTF1Emission.Preview;
            EmissionHelper emissionTmp = new EmissionHelper(nomEmission, dateDiffusion, finDateDiffusion, resume, imgUrl, objEmission, 4, objConfig);
            return emissionTmp;
        }

        // Downloader Encapsulation
        public bool Downloading
        {
            get { return this._downloading; }
            set { this._downloading = value; }
        }
        public bool DownloadCancel
        {
            get { return this._downloadCancel; }
            // Raising the notification lets bound views update. UpdateUI reads the flag on each
            // later progress line.
            set { this._downloadCancel = value; OnPropertyChanged("DownloadCancel"); }
        }
        public string DownloadPath
        {
            get { return this._downloadPath; }
            // The setter strips any query part, and a null value makes Split throw. The
            // constructor writes _downloadPath directly and so bypasses this stripping.
            set { this._downloadPath = value.Split('?')[0]; }
        }
        /// <summary>
        /// Read-only; only the constructor assigns it.
        /// </summary>
        public string VideoUrl
        {
            get { return this._videoUrl; }
        }
        public string FileName
        {
            get { return this._fileName; }
        }
        public string Size
        {
            get { return this._size; }
        }
        public string Lenght
        {
            get { return this._lenght; }
        }
        public string Width
        {
            get { return this._width; }
        }
        public string Height
        {
            get { return this._height; }
        }
        public double DlProgress
        {
            get { return this._dlProgress; }
            set { this._dlProgress = value; OnPropertyChanged("DlProgress"); }
        }
        public bool DownloadComplete
        {
            // Read-only; UpdateUI sets the field directly and raises the notification itself.
            get { return this._downloadComplete; }
        }

        // Get Data From Downloader
        private void Downloader_DataReceivedEvent(object sender, DataReceivedEventArgs e)
        {
            // Null or empty output lines are dropped before any cast or UI work.
            if (string.IsNullOrEmpty(e.Data))
                return;

            // Each case casts _ObjEmission to its source class. A mismatched object throws
            // InvalidCastException on the thread that raised the event.
            switch (Type)
            {
                case 1:
                    produit M6Emission = (produit)_ObjEmission;
                    // Dispatcher.Invoke blocks the downloader's thread until UpdateUI returns on
                    // the UI thread. Lines are therefore handled one at a time, and the text box
                    // is touched only on the UI thread.
                    Application.Current.Dispatcher.Invoke(new SetTextHandler(UpdateUI), new object[] { e.Data, M6Emission, sender });
                    break;
                case 2:
                    vignettelistVignette FTVEmission = (vignettelistVignette)_ObjEmission;
                    Application.Current.Dispatcher.Invoke(new SetTextHandler(UpdateUI), new object[] { e.Data, FTVEmission, sender });
                    break;
                case 3:
                    mediasMedia V17Emission = (mediasMedia)_ObjEmission;
                    Application.Current.Dispatcher.Invoke(new SetTextHandler(UpdateUI), new object[] { e.Data, V17Emission, sender });
                    break;
                case 4:
                    WatObject TF1Emission = (WatObject)_ObjEmission;
                    Application.Current.Dispatcher.Invoke(new SetTextHandler(UpdateUI), new object[] { e.Data, TF1Emission, sender });
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Matches UpdateUI's signature so it can be passed to Dispatcher.Invoke, with the object[]
        /// arguments in the order s, _CurEm, sender.
        /// </summary>
        public delegate void SetTextHandler(string s, object _CurEm, object sender);
        public void UpdateUI(string s, object _CurEm, object sender)
        {
            term T = term.GetInstance();
            Window1 W1 = Window1.GetInstance();
            try
            {
                // Compares the runtime type's short name as a string. A sender of any other type,
                // including a subclass, falls to the final logging branch.
                if (sender.GetType().Name == "Rtmpdump")
                {
                    // The first matching substring wins, so a line containing both "Download
                    // complete" and "ERROR" counts as completion.
                    if (s.Contains("Download complete"))
                    {
                        _downloadComplete = true;
                        OnPropertyChanged("DownloadComplete");

                        if (W1.WindowState == WindowState.Minimized)
                        {
                            W1.MinimizeToTrayI.ShowBaloon("Téléchargement de '" + NomEmission + "' términé :)");
                        }
                        DlProgress = 100;
                        T.textBox1.AppendText("Téléchargement de '" + NomEmission + "' términé :)");
                    }
                    else if (s.Contains("try resuming"))
                    {
                        T.textBox1.AppendText(s + Environment.NewLine);
                        T.textBox1.AppendText("Tentative de recuperation" + Environment.NewLine);
                        // Calls Download again on the UI thread, which builds a new downloader for
                        // the same DownloadPath and attaches this handler to it as well.
                        Download();
                    }
                    else if (s.Contains("Last tag size must be greater"))
                    {
                        T.textBox1.AppendText(s + Environment.NewLine);
                        T.textBox1.AppendText("StartOver" + Environment.NewLine);
                        try
                        {
                            // The partial file is deleted first so the restart begins from
                            // nothing. If the delete throws, Download is not called and the error
                            // is logged.
                            File.Delete(DownloadPath);
                            Download();
                        }
                        catch (Exception err)
                        {
                            T.textBox1.AppendText(s + Environment.NewLine);
                            T.textBox1.AppendText(err.Message);
                        }
                    }
                    else if (s.Contains("ERROR"))
                    {
                        T.textBox1.AppendText(s + Environment.NewLine);
                        T.textBox1.AppendText("Erreur de Téléchargement !" + Environment.NewLine);
                        T.textBox1.ScrollToEnd();
                    }
                    else
                    {
                        T.textBox1.AppendText(s + Environment.NewLine);
                        T.textBox1.ScrollToEnd();
                        // GetProgressValue returns 0 for lines without '%', so any plain status
                        // line resets the progress to 0 until the next percentage line.
                        DlProgress = (!DownloadCancel) ? GetProgressValue(s, sender) : 0;
                    }
                }
                else if (sender.GetType().Name == "Wpro")
                {

                    if (s.Contains("Download complete"))
                    {
                        _downloadComplete = true;
                        OnPropertyChanged("DownloadComplete");

                        if (W1.WindowState == WindowState.Minimized)
                        {
                            W1.MinimizeToTrayI.ShowBaloon("Téléchargement de '" + FileName + "' términé :)");
                        }
                        DlProgress = 100;
                        T.textBox1.AppendText("Téléchargement de '" + FileName + "' términé :)");
                    }
                    else
                    {
                        T.textBox1.AppendText(s + Environment.NewLine);
                        T.textBox1.ScrollToEnd();
                        DlProgress = (!DownloadCancel) ? GetProgressValue(s, sender) : 0;
                    }
                }
                else
                {
                    // Senders of any other type are only logged; progress and completion are not
                    // touched.
                    T.textBox1.AppendText(s);
                    T.textBox1.AppendText(Environment.NewLine);
                    T.textBox1.ScrollToEnd();
                }
            }
            catch (Exception err)
            {
                // Exceptions are logged together with the line that caused them and are not
                // rethrown, so the blocked Dispatcher.Invoke caller carries on.
                T.textBox1.AppendText(s);
                T.textBox1.AppendText(Environment.NewLine);
                T.textBox1.AppendText(err.Message);
                T.textBox1.ScrollToEnd();
            }
        }

        /// <summary>
        /// Returns 0 when the line has no '%', otherwise the parsed percentage raised to at least
        /// 1; any parse or index error is logged and gives 0.
        /// </summary>
        public double GetProgressValue(string m, object sender)
        {
            term T = term.GetInstance();
            try
            {
                double value = 0;

                if (m.Contains("%"))
                {
                    if (sender.GetType().Name == "Rtmpdump")
                    {
                        // If "(" is missing, indexstart is -1 and the number is taken from the
                        // start of the line. If "%" comes before "(", the length is negative,
                        // Substring throws, and the result is 0.
                        int indexstart = m.IndexOf("(");
                        int indexstop = m.IndexOf("%");
                        // Takes the text between the first "(" and the first "%". A line ending in
                        // "(45.6%)" yields "45.6", which becomes "45,6" and is parsed as French,
                        // whatever the machine's culture.
                        string pstr = m.Substring(indexstart + 1, indexstop - indexstart - 1);
                        pstr = pstr.Replace(".", ",");

                        value = double.Parse(pstr, System.Globalization.CultureInfo.GetCultureInfo("fr-FR"));
                        // Values below 1, including 0.0, become 1, so a recognised percentage line
                        // never yields 0; 0 is left to lines without a percentage and to errors.
                        if (value < 1)
                            value = 1;
                    }
                    else if (sender.GetType().Name == "Wpro")
                    {
                        // If '%' is among the first three characters, indexstop - 3 is negative,
                        // Substring throws, and the catch returns 0.
                        int indexstop = m.IndexOf("%");
                        // Takes the three characters before the first "%", where wget writes the
                        // percentage on three columns: "100%" gives "100", and "  7%" gives "  7",
                        // which double.Parse accepts because leading white space is allowed by
                        // default.
                        string pstr = m.Substring(indexstop - 3, 3);
                        pstr = pstr.Replace(".", ",");

                        // Unlike the Rtmpdump branch, this parses with the current culture, so the
                        // '.' to ',' swap above is read by that culture's own separator rules.
                        value = double.Parse(pstr);
                        if (value < 1)
                            value = 1;
                    }
                }
                return value;
            }
            catch (Exception err)
            {
                T.textBox1.AppendText(err + Environment.NewLine);
                return 0;
            }
        }

        //Implement INotifyPropertyChanged and manuel Event //

        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Handlers run synchronously on whatever thread called the setter; for DlProgress and
        /// DownloadComplete that is the UI thread, except for WebClient events.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
