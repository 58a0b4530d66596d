/*
 * Runs an update from a remote server inside a small progress form. On load it reads the latest
 * version and the update file name from a text file on the server, compares that version with the
 * installed executable's file version, and fetches a file list (dic.xml) whose timestamps decide
 * whether a shared Files.zip is needed. The needed archives are downloaded over FTP with
 * credentials on a BackgroundWorker, one after the other, reporting into progressBar1. When the
 * work finishes, RunAuoUpdate copies newer files from Files.zip into the startup folder, extracts
 * the update archive, starts the extracted executable with Info.CurrentProgram as argument and
 * kills this process. UpdateFileName must be set before any path built from AutoUpdateZip or
 * AutoUpdateExe is used, and the static IsDownloding flag tells OnClosing whether closing would
 * interrupt a transfer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using Ionic.Zip;
using Lib;

namespace _Update
{
    /// <summary>
    /// Form that drives the whole update; its Load handler starts the work, so showing the form is
    /// enough to begin.
    /// </summary>
    public class OnlineUpdate : Form
    {
        /// <summary>
        /// Local folder for downloaded archives and extracted files; it ends in a backslash, so
        /// AutoUpdateExe and AutoUpdateZip are appended to it directly.
        /// </summary>
        public static string AutoUpdatePath = Application.StartupPath + "\\AutoUpdate\\";
        /// <summary>
        /// Base name of the update package, set from the second line of the server's info file in
        /// button1_Click; while it is empty, AutoUpdateZip is just ".zip".
        /// </summary>
        public static string UpdateFileName = "";



        private static Regex versionNumberRegex = new Regex(@"([0-9]+\.)*[0-9]+"); // matches text in form "1.2.3.4"
        /// <summary>
        /// Fallback executable whose version is read when no exe named after Info.ProductName
        /// exists in the startup folder.
        /// </summary>
        private static string MainExeFile = "Start.exe";
        ////Ftp Data
        private static string FtpDomain = "ftpuser@updates.example";
        /// <summary>
        /// Together with FtpPwd and FtpDomain this builds the NetworkCredential used by the FTP
        /// requests in this class.
        /// </summary>
        private static string FtpUserName = "ftpuser";
        private static string FtpPwd = "<FTP_PASSWORD>";
        /// <summary>
        /// Chooses the transport: false, as set, points MainAddress at the FTP tree and makes
        /// DownloadStringData send credentials; true uses plain HTTP without them.
        /// </summary>
        private static bool WithUri = false;
        /// <summary>
        /// Set in button1_Click when dic.xml is empty or lists a file that is missing locally or
        /// older than its listed time; it makes Files.zip part of the download.
        /// </summary>
        private bool MustDownloadFileZip = false;

        /// <summary>
        /// Thread started by DownloadLatestAssemblyAsync to begin its asynchronous download.
        /// </summary>
        private Thread thread;
        /// <summary>
        /// Worker created anew by each DownloadAsync call; it runs one or two downloads in
        /// sequence.
        /// </summary>
        private BackgroundWorker bg;

        //Source
        private static string AutoUpdateZip { get { return UpdateFileName + ".zip"; } }
        /// <summary>
        /// Both names follow UpdateFileName, e.g. "Setup" gives "Setup.zip" and "Setup.exe", both
        /// looked up under AutoUpdatePath.
        /// </summary>
        private static string AutoUpdateExe { get { return UpdateFileName + ".exe"; } }

        private static string MainAddress
        {
            get
            {
                return WithUri ? "http://updates.example/" :
                 "ftp://ftpuser@updates.example/httpdocs/";
            }
        }

        private static string UpdateAddress { get { return MainAddress + "update/"; } }

        private string FilesUri
        {
            get
            {
                // When FtpDomain contains the update host's name, as it does with the values
                // shown, files come from MainAddress itself; otherwise they come from the Files
                // folder under UpdateAddress.
                return FtpDomain.Contains("updates.example") ? MainAddress : UpdateAddress + "Files/";
            }
        }

        private static string latestDic
        {
            get
            {
                return UpdateAddress + "dic.xml";
            }
        }
        /// <summary>
        /// Info file named after Lib.Info.CurProductName; GetLatestVersion reads its first line and
        /// GetLatestFileName its second.
        /// </summary>
        private static string UpdateInfoPath { get { return UpdateAddress + Lib.Info.CurProductName + ".txt"; } }


        /// <summary>
        /// False until the first asynchronous completion has queued the update archive; the next
        /// completion then runs the update instead.
        /// </summary>
        private bool DownloadingAutoUpdate = false;

        /// <summary>
        /// Returns the FileVersion of the product exe, else that of Start.exe, else null, which
        /// button1_Click turns into "0.0" so that any server version counts as newer.
        /// </summary>
        private string GetLocalVersion()
        {
            string FilPath = Application.StartupPath + "\\" + Info.ProductName +
                ".exe";
            if (!System.IO.File.Exists(FilPath))
                FilPath = Application.StartupPath + "\\" + MainExeFile;
            if (System.IO.File.Exists(FilPath))
            {
                System.Diagnostics.FileVersionInfo fi = System.Diagnostics.FileVersionInfo.GetVersionInfo(
                    FilPath);
                return fi.FileVersion;
            }
            return null;
        }
        /// <summary>
        /// Reports the version of an update already on disk: the exe's FileVersion if it exists,
        /// otherwise the zip is extracted and the exe read from that; an empty string means nothing
        /// usable is cached, which AskIfDownloadTheLatestVersion treats as a reason to download.
        /// </summary>
        private string GetLatesUpdateFileVersion()
        {
            string FilPath = AutoUpdatePath.ToString() + AutoUpdateExe;
            if (System.IO.File.Exists(FilPath))
            {
                System.Diagnostics.FileVersionInfo fi = System.Diagnostics.FileVersionInfo.GetVersionInfo(
                    FilPath);
                return fi.FileVersion;
            }
            else if (System.IO.File.Exists(AutoUpdatePath.ToString() + AutoUpdateZip))
            {
                try
                {
                    string file = Lib.Zip.ExtrctFile(AutoUpdatePath.ToString() + AutoUpdateZip, true);
                    // When ExtrctFile's result ends in .zip, the cached zip is deleted and the
                    // empty result forces a fresh download.
                    if (file.ToLower().EndsWith(".zip"))
                    {
                        System.IO.File.Delete(AutoUpdatePath.ToString() + AutoUpdateZip);
                        return "";
                    }
                }
                catch
                {
                    // A failing extraction is handled the same way: the zip is deleted and nothing
                    // is reported as cached.
                    System.IO.File.Delete(AutoUpdatePath.ToString() + AutoUpdateZip);
                    return "";
                }
                // Reads the exe that the extraction is expected to have produced at FilPath.
                System.Diagnostics.FileVersionInfo fi = System.Diagnostics.FileVersionInfo.GetVersionInfo(
                    FilPath);
                return fi.FileVersion;
            }
            return "";
        }//GetLatesUpdateFileVersion
        /// <summary>
        /// Writes into the same Version.txt that OnClosing empties when a running download is
        /// cancelled.
        /// </summary>
        private void SetLocalVersionNumber(string version)
        {
            File.WriteAllText(Info.CurrentProgram + "Version.txt", version);
        }
        private string GetLatestVersion()
        {
            string latestVersion = DownloadStringData(UpdateInfoPath);
            // IsMatch may succeed anywhere in the text, so a single digit is enough; only the
            // first line, trimmed, is returned. A failed download leaves an empty string, which
            // does not match, so the result is null and button1_Click goes straight to
            // RunAuoUpdate.
            return versionNumberRegex.IsMatch(latestVersion) ? latestVersion.Split('\r', '\n')[0].Trim() : null;
        }
        private string GetLatestFileName()
        {
            string latestVersion = DownloadStringData(UpdateInfoPath);
            // Splits on '\n' only and then trims, so a CRLF file still yields a clean name; the
            // text is expected to have a second line.
            return versionNumberRegex.IsMatch(latestVersion) ? latestVersion.Split('\n')[1].Trim() : null;
        }
        /// <summary>
        /// Errors are swallowed in both branches and the result stays empty, which callers read as
        /// no data; only the HTTP branch trims the text.
        /// </summary>
        private static string DownloadStringData(string uri)
        {
            string ret = string.Empty;
            if (WithUri)
            {
                try
                {
                    WebClient wc = new WebClient();
                    ret = wc.DownloadString(uri).Trim();

                }
                catch (WebException webEx) { }
            }
            else
            {
                try
                {
                    using (WebClient wc = new WebClient())
                    {
                        wc.Credentials = new NetworkCredential(FtpUserName, FtpPwd, FtpDomain);
                        ret = wc.DownloadString(uri);
                    }
                }
                catch (Exception ex)
                {
                }

            }
            return ret;
        }//DownloadStringData

        /// <summary>
        /// Latest server version set by button1_Click; null means the info file could not be read
        /// or held no version.
        /// </summary>
        public string LastVersion { get; set; }

        /// <summary>
        /// Applies whatever is on disk: first the shared files from Files.zip, then the update
        /// package if its zip exists.
        /// </summary>
        private void RunAuoUpdate()
        {
            ///First Copy file From "AutoUpdatePath + "\\Files" to current Directory
            Directory.CreateDirectory(AutoUpdatePath + "\\Files");
            Lib.Zip.ExtrctFile(AutoUpdatePath + "\\Files\\Files.zip", true);
            string[] Files = Directory.GetFiles(AutoUpdatePath + "\\Files");
            foreach (string s in Files)
            {
                FileInfo file = new FileInfo((string)s);
                string DesPath = Application.StartupPath + "\\" + file.Name;
                // A file is copied only when the destination is missing or older, e.g. a 10:00
                // copy in Files overwrites a 09:00 copy in the startup folder but not an 11:00
                // one.
                if (!File.Exists(DesPath) || File.GetLastWriteTime(DesPath) < File.GetLastWriteTime(s))
                {
                    File.Copy(s, DesPath, true);
                }
            }
            string fi = AutoUpdatePath.ToString() + AutoUpdateExe;
            if (File.Exists(AutoUpdatePath.ToString() + AutoUpdateZip))
            {
                // Deleting the old exe first means the exe at fi can only come from this
                // extraction.
                if (File.Exists(fi)) File.Delete(fi);
                Lib.Zip.ExtrctFile(AutoUpdatePath.ToString() + AutoUpdateZip, true);

                try
                {
                    System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(
                        fi);
                    // The started updater receives Info.CurrentProgram as its only argument.
                    info.Arguments = Info.CurrentProgram.ToString();
                    info.UseShellExecute = true;
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo = info;
                    process.Start();
                }
                catch (Exception ex)
                {
                    // If the updater cannot be started, this process stays alive and the method
                    // simply returns.
                    return;
                }
                // Ends this process at once, without running OnClosing or any other shutdown code.
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
        }//RunAuoUpdate

        /// <summary>
        /// Decides whether the update package must be fetched: an empty cached version means yes; a
        /// cached version at least as new as latestVersion means no, e.g. cached 2.1 against latest
        /// 2.0 returns false; otherwise the user is asked when shouldAskFirst is true.
        /// </summary>
        private bool AskIfDownloadTheLatestVersion(string localVersion, string latestVersion, string LastUpdateVersion,
            bool shouldAskFirst)
        {
            if (LastUpdateVersion == "") return true;
            if (new Version(LastUpdateVersion).CompareTo(new Version(latestVersion)) >= 0)
                return false;

            if (!shouldAskFirst)
                return true;

            // Right-aligned Yes/No prompt that names latestVersion and the program; only Yes
            // counts as consent.
            return DialogResult.Yes == MessageBox.Show(
                  "نسخه جديد  (" + latestVersion + ") نرم افزار " +
                  Lib.Info.CurrentProgramName +  " در دسترس است. آيا مايل به دانلود آن هستيد؟"
                                , "سوال", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1
                                , MessageBoxOptions.RightAlign);
        }
        /// <summary>
        /// Sends a HEAD request; the cast needs an HTTP URI, and error statuses such as 404 arrive
        /// as a WebException from GetResponse rather than as false.
        /// </summary>
        private bool FileExistsInWebServer(string uri)
        {
            WebRequest request = WebRequest.Create(uri);
            request.Method = "HEAD";

            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            return (response.StatusCode == HttpStatusCode.OK);
        }
        /// <summary>
        /// Blocking download of SouFileUri into DesDirectoryPath, creating the folder first;
        /// exceptions from DownloadFile propagate, and true is returned once the file is written.
        /// </summary>
        private bool DownloadLatestAssembly(string SouFileUri, string DesDirectoryPath, string DesFileName)
        {
            WebClient wClient = new WebClient();
            wClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler
              (client_DownloadProgressChanged);
            wClient.DownloadFileCompleted += new AsyncCompletedEventHandler
              (client_DownloadFileCompleted);
            wClient.Credentials = new NetworkCredential(FtpUserName, FtpPwd, FtpDomain);

            if (!Directory.Exists(DesDirectoryPath))
                Directory.CreateDirectory(DesDirectoryPath);

            //change the web server's assembly name to your assembly name
            wClient.DownloadFile(new Uri(SouFileUri), DesDirectoryPath + "\\" + DesFileName);
            return true;
        }//Sub DownloadLatestAssembly



        /// <summary>
        /// Starts an FTP download on a new thread and returns before it finishes;
        /// client_DownloadFileCompleted handles the end of the transfer.
        /// </summary>
        private bool DownloadLatestAssemblyAsync(string SouFileUri, string DesDirectoryPath, string DesFileName)
        {
            // This one URI is refused with false before any flag is set or any file is marked.
            if (SouFileUri == @"https://mirror.example/programs/update/dic.xml") return false;


            IsDownloding = true;
            WebClient wClient = new WebClient();
            wClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler
              (client_DownloadProgressChanged);
            wClient.DownloadFileCompleted += new AsyncCompletedEventHandler
              (client_DownloadFileCompleted);

            if (!Directory.Exists(DesDirectoryPath))
                Directory.CreateDirectory(DesDirectoryPath);
            using (WebClient request = wClient)
            {
                thread = new Thread(() =>
                {
                    WebClient client = new WebClient();
                    client.Credentials = new NetworkCredential(FtpUserName, FtpPwd, FtpDomain);
                    client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
                    client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
                    try
                    {
                        client.DownloadFileAsync(new Uri(SouFileUri), DesDirectoryPath + "\\" + DesFileName);
                    }
                    catch (Exception ex)
                    {
                    }
                });
                thread.Start();
            }
            // First throws InvalidOperationException when Map_list has no entry keyed DesFileName,
            // so that entry must exist before this call.
            Map_list.First(x => x.Key == DesFileName).HasDownload = true;
            return true;
        }//Sub DownloadLatestAssemblyAsync
        /// <summary>
        /// The percentage is bytes received over the total, e.g. 512 of 2048 bytes gives 25; a
        /// total of -1 means the size is unknown, and nothing is updated. UI writes go through
        /// Invoke because the event can arrive off the UI thread.
        /// </summary>
        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            double bytesIn = double.Parse(e.BytesReceived.ToString());
            double totalBytes = double.Parse(e.TotalBytesToReceive.ToString());
            if (totalBytes == -1) return;
            double percentage = bytesIn / totalBytes * 100;
            this.Invoke((MethodInvoker)(() =>
            {
                label1.Text = "Downloaded " + e.BytesReceived + " of " + e.TotalBytesToReceive;
                progressBar1.Value = int.Parse(Math.Truncate(percentage).ToString());
            }));
        }

        /// <summary>
        /// Treats the progress bar reaching 100 as the sign that a file finished; below that the
        /// event does nothing. The first finish queues the update zip into the AutoUpdate folder
        /// under the current directory, and a second one runs RunAuoUpdate.
        /// </summary>
        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            string dir = Environment.CurrentDirectory;
            if (progressBar1.Value == 100)
                this.Invoke((MethodInvoker)(() =>
                    {

                        // Reset so that the next file's progress starts at zero and its own 100
                        // can be detected.
                        progressBar1.Value = 0;
                        if (!DownloadingAutoUpdate)
                        {
                            DownloadLatestAssemblyAsync(FilesUri + "/" + AutoUpdateZip, dir + "\\AutoUpdate", AutoUpdateZip);
                            DownloadingAutoUpdate = true;
                        }
                        else
                            RunAuoUpdate();


                    }));
        }
        /// <summary>
        /// Downloads up to two files on one BackgroundWorker, strictly in order; a null source URI
        /// skips that file. IsDownloding is set before the worker starts, so OnClosing already sees
        /// it.
        /// </summary>
        private void DownloadAsync(string SouFileUri, string DesDirectoryPath, string DesFileName,
            string NextFileUri = null, string NextDirectoryPath = null, string NextFileName = null)
        {

            //change the web server's assembly name to your assembly name
            bg = new BackgroundWorker();
            // An exception from the first download ends DoWork, so the second file is not fetched
            // and the error reaches bg_RunWorkerCompleted.
            bg.DoWork += (a, b) =>
            {
                if (SouFileUri != null) download(SouFileUri, DesDirectoryPath, DesFileName);
                if (NextFileUri != null) download(NextFileUri, NextDirectoryPath, NextFileName);
            };
            bg.ProgressChanged += new ProgressChangedEventHandler(bg_ProgressChanged);
            bg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bg_RunWorkerCompleted);

            IsDownloding = true;
            bg.RunWorkerAsync();
        }

        private void bg_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Copies the worker's ProgressPercentage onto progressBar1 on the UI thread.
            this.Invoke((MethodInvoker)(() => progressBar1.Value = e.ProgressPercentage));
        }
        private void bg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string dir = Environment.CurrentDirectory;
            IsDownloding = false;
            // The update runs only if no download threw and the bar moved; a bar still at 0 means
            // no bytes were written.
            if (e.Error == null && progressBar1.Value > 0)
                this.Invoke((MethodInvoker)(() =>
                {
                    RunAuoUpdate();

                }));
            return;
        }
        /// <summary>
        /// Makes two FTP requests per file: GetFileSize sets progressBar1.Maximum, then
        /// DownloadFile streams into File.Create, which overwrites an older copy. After each 100 KB
        /// chunk the bar is set to the bytes written so far, e.g. a 300 KB file moves it to 102400,
        /// 204800, then 307200.
        /// </summary>
        private void download(string SouFileUri, string DesDirectoryPath, string DesFileName)
        {
            try
            {

                string ftp = SouFileUri;

                //create a network cendentional object
                //provided FTP domian, username and password 
                NetworkCredential cred = new NetworkCredential(FtpUserName, FtpPwd, FtpDomain);


                //create a webrequest to get the file size
                WebRequest request = WebRequest.Create(ftp);
                request.Credentials = cred;
                request.Method = WebRequestMethods.Ftp.GetFileSize;
                // The size is cast to int, so the bar's Maximum is the file length in bytes.
                int size = (int)request.GetResponse().ContentLength;

                //This Invoke will do a Cross Thread operation 
                //Hence set the Max value of progress bar
                progressBar1.Invoke(new MethodInvoker(() => progressBar1.Maximum = size));

                //Create a new WebRequest to Steam the Contents of the file
                //From Server to the Client
                request = WebRequest.Create(ftp);
                request.Credentials = cred;
                request.Method = WebRequestMethods.Ftp.DownloadFile;

                //get the stream from the webResponse

                using (Stream reader = request.GetResponse().GetResponseStream())
                {
                    using (FileStream writer = File.Create(DesDirectoryPath + "\\" + DesFileName))
                    {
                        byte[] buffer = new byte[1024 * 100];
                        int bytesRead;

                        while ((bytesRead = reader.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            writer.Write(buffer, 0, bytesRead);
                            int position = (int)writer.Position;
                            progressBar1.Invoke(new MethodInvoker(() => progressBar1.Value = position));
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The message is shown from the worker thread before the exception continues.
                MessageBox.Show(ex.Message);
                // Passed on to bg_RunWorkerCompleted, so a broken download is not applied.
                throw;
            }
        }//Private

        /// <summary>
        /// Holds the parsed dic.xml; its Map_list pairs a file name (Key) with the write time
        /// (Value) the local copy must reach.
        /// </summary>
        private SerializeTest ReadTest = new SerializeTest();

        /// <summary>
        /// Name and timestamp record; HasDownload is set by DownloadLatestAssemblyAsync once that
        /// file's download has been started.
        /// </summary>
        public class FileToDownload
        {
            DateTime _TimeCreation;
            string _Key;
            string _FilePath;
            public bool HasDownload = false;
            public FileToDownload(string key, DateTime t)
            {
                Key = key; TimeCreation = t;
            }
            public DateTime TimeCreation { get { return _TimeCreation; } set { _TimeCreation = value; } }
            public string Key { get { return _Key; } set { _Key = value; } }
            public string FilePath { get { return _FilePath; } set { _FilePath = value; } }
        }
        /// <summary>
        /// Entries looked up by file name in DownloadLatestAssemblyAsync.
        /// </summary>
        List<FileToDownload> Map_list = new List<FileToDownload>();
        /// <summary>
        /// Sets the title with the program name and starts the update check at once by calling
        /// button1_Click.
        /// </summary>
        private void AutoUpdate_Load(object sender, EventArgs e)
        {
            this.Text = "دانلود فايل به روزرساني " + Lib.Info.CurrentProgramName;
            button1_Click(sender, e);
        }
        /// <summary>
        /// Main decision path; the order matters because GetLatestFileName must set UpdateFileName
        /// before GetLatesUpdateFileVersion and the download paths build names from it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            LastVersion = GetLatestVersion();
            UpdateFileName = GetLatestFileName();
            // No readable version on the server: skip the network and apply whatever is already on
            // disk.
            if (string.IsNullOrEmpty(LastVersion))
            {
                RunAuoUpdate();
                return;
            }

            string versi = GetLocalVersion() ?? "0.0";
            string LastUpdateVersion = GetLatesUpdateFileVersion();

            // Local version not older than the server's: the user may update again, otherwise the
            // application exits. For example, local 3.0.1 against server 3.0 enters this branch.
            if (new Version(versi).CompareTo(new Version(LastVersion)) >= 0)
            {
                if (DialogResult.Yes != MessageBox.Show(
                " نرم‌افزار قبلا به روزرساني شده. آيا مايل به‌روزرساني مجدد آن هستيد؟"
                    , "", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign))
                {
                    Application.Exit();
                    return;

                }

            }
            // Prompts when needed; Ret says whether the update package itself must be fetched.
            bool Ret = AskIfDownloadTheLatestVersion(versi, LastVersion, LastUpdateVersion, true);
            string dir = Application.StartupPath;
            string De = DownloadStringData(latestDic);
            if (!Directory.Exists(dir + "\\AutoUpdate"))
                Directory.CreateDirectory(dir + "\\AutoUpdate");
            if (!Directory.Exists(dir + "\\AutoUpdate\\Files"))
                Directory.CreateDirectory(dir + "\\AutoUpdate\\Files");
            // An empty result means dic.xml could not be downloaded; it is still written locally,
            // empty, replacing any old copy.
            bool digExist = De != "";
            if (File.Exists(dir + "\\AutoUpdate\\dic.xml")) File.Delete(dir + "\\AutoUpdate\\dic.xml");
            File.WriteAllText(dir + "\\AutoUpdate\\dic.xml", De);
            if (digExist)
            {
                ReadTest = SerializeTest.DeSerialize(dir + "\\AutoUpdate\\dic.xml");
                foreach (var lx in ReadTest.Map_list)
                {
                    string FullFilePath = dir + "\\" + lx.Key;
                    // One missing or outdated file is enough, and the loop stops at the first,
                    // e.g. a local copy written before the listed time.
                    if (!File.Exists(FullFilePath) || File.GetLastWriteTime(FullFilePath) < lx.Value)
                    {
                        MustDownloadFileZip = true;
                        break;
                    }
                }
            }
            else MustDownloadFileZip = true;
            // One download after the other on one progress bar; the update is applied once both are done.
            if (MustDownloadFileZip || Ret)
            {
                string FilePath = FilesUri + AutoUpdateZip;

                // Files.zip goes to the Files subfolder and the update zip to AutoUpdatePath; a
                // null URI drops that half of the pair.
                DownloadAsync(MustDownloadFileZip ? FilesUri + "/Files.zip" : null, AutoUpdatePath + "\\Files", "Files.zip",
                    Ret ? FilePath : null, AutoUpdatePath, AutoUpdateZip);

            }
            else RunAuoUpdate();


        }//Private Sub button1_Click(object sender, EventArgs e)

        /// <summary>
        /// Shared flag, true from the start of DownloadAsync or DownloadLatestAssemblyAsync until
        /// bg_RunWorkerCompleted; while it is set, OnClosing asks before closing.
        /// </summary>
        static bool IsDownloding = false;
        protected override void OnClosing(CancelEventArgs e)
        {
            string dir = Application.StartupPath + "\\AutoUpdate";
            // While a download runs, Yes empties Version.txt and kills the process, and No cancels
            // the close; with no download the form closes normally.
            if (IsDownloding)
                if (DialogResult.Yes == MessageBox.Show(
                "آيا مايل به توقف دريافت فايل به روزرساني داريد؟"
                        , "سوال", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2
                        , MessageBoxOptions.RightAlign))
                {
                    File.WriteAllText(Info.CurrentProgram + "Version.txt", "");
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
                else { e.Cancel = true; return; }

            base.OnClosing(e);
        }//OnClosing

        #region Windows Form Designer generated code

        /// <summary>
        /// Download sets its Maximum to the file size in bytes and its Value to the bytes written;
        /// the other handlers use it as a percentage.
        /// </summary>
        ProgressBar progressBar1;
        /// <summary>
        /// Shows received and total bytes from client_DownloadProgressChanged.
        /// </summary>
        Label label1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls; the Load event wired there then starts the update.
        /// </summary>
        public OnlineUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(6, 15);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(733, 23);
            this.progressBar1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 20);
            this.label1.TabIndex = 3;
            // 
            // OnlineUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(746, 57);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Font = new System.Drawing.Font("B Yekan", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlineUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "دانلود فايل به روزرساني";
            this.Load += new System.EventHandler(this.AutoUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }//Form
}
