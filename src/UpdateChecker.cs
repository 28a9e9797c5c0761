/*
 * Checks for a newer release on a background worker. Checkupdate passes a URL and model code, and
 * the worker downloads the bytes and parses them as XML. It stores the first VerEntry whose Code
 * attribute matches as Ver and its URL attribute as SupportUrl. The worker result is true only
 * when that version exceeds Application.ProductVersion, and CheckCompleted then receives the
 * worker's completion arguments. Download, parse and version errors are logged and yield false.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace MPlayer_FormVer
{
  public class UpdateChecker : IDisposable
  {
    private BackgroundWorker bgWorker;
    private bool isDisposed = false;

    private const string NODE_ENTRIES = "VerEntry";
    private const string ATTRIBUTE_MODELCODE = "Code";
    private const string ATTRIBUTE_SUPPORTURL = "URL";

    /// <summary>
    /// TLS 1.2 and 1.3 are tried first; if that assignment throws, 1.2 alone is used.
    /// </summary>
    private const SecurityProtocolType TLS_WIN10 = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13;
    private const SecurityProtocolType TLS_WIN81 = SecurityProtocolType.Tls12;

    public bool HasSupportUrl {
      // True only for a non-empty, well-formed absolute URI.
      get { return !(string.IsNullOrEmpty(SupportUrl)) && Uri.IsWellFormedUriString(SupportUrl, UriKind.Absolute); }
    }

    public string SupportUrl 
    { 
      get; 
      private set; 
    }

    public Version Ver
    {
      get;
      private set;
    }

    public event RunWorkerCompletedEventHandler CheckCompleted = null;

    public UpdateChecker() {
      this.bgWorker = new BackgroundWorker();
      this.bgWorker.DoWork += new DoWorkEventHandler(BgWorker_DoWork);
      this.bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BgWork_RunWorkerCompleted);
    }


    ~UpdateChecker() {
      this.Dispose(true);
    }


    /// <summary>
    /// After Dispose the worker is null and the call is ignored; calling again while a check is
    /// still running makes RunWorkerAsync throw.
    /// </summary>
    public void Checkupdate(string checkUrl_, string modelCode_) {
      if (bgWorker != null) {
        bgWorker.RunWorkerAsync(new string[] { checkUrl_, modelCode_ });
      }
    }

    #region "Dispose関連"
    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }


    /// <summary>
    /// Unhooks the worker handlers and clears CheckCompleted so no callback arrives after disposal.
    /// isDisposed is set either way, so repeated calls do nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      if (!this.isDisposed) {
        if (disposing) {
          this.CheckCompleted = null;
          if (this.bgWorker != null) {
            this.bgWorker.DoWork -= new DoWorkEventHandler(BgWorker_DoWork);
            this.bgWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(BgWork_RunWorkerCompleted);
            this.bgWorker.Dispose();
            this.bgWorker = null;
          }
        }
      }
      this.isDisposed = true;
    }
    #endregion
    #region "内部処理"
    #region "新しいクラス作った"
    private void BgWorker_DoWork(object sender, DoWorkEventArgs e) {
      var supportUrl = string.Empty;
      // The result defaults to false. Ver and SupportUrl are set whenever an entry matches, even
      // when that version is not newer.
      e.Result = false;
      string checkUrl = ((string[])e.Argument)[0];
      string modelCode = ((string[])e.Argument)[1];
      if (GetVersionFromUrl(checkUrl, modelCode, out Version getVer, out supportUrl)) {
        this.Ver = getVer;
        this.SupportUrl = supportUrl;
        if (Ver.CompareTo(Version.Parse(Application.ProductVersion)) > 0) {
          e.Result = true;
        }
      }
    }


    private void BgWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
      // BackgroundWorker raises this on the thread that started the worker when that thread has a
      // synchronization context, such as the UI thread.
      this.CheckCompleted?.Invoke(this, e);
    }


    /// <summary>
    /// The first matching entry wins. An exception while reading an entry ends the search with
    /// false rather than trying the remaining entries.
    /// </summary>
    private bool GetVersionFromUrl(string url_, string modelCode_, out Version ver_, out string supportUrl_) {
      if (GetXmlFromUrl(url_, out XmlDocument doc)) {
        ver_ = null;
        supportUrl_ = string.Empty;
        var entries = doc.GetElementsByTagName(NODE_ENTRIES);
        foreach (XmlElement entry in entries) {
          try {
            var modelCode = entry.GetAttribute(ATTRIBUTE_MODELCODE);
            if (modelCode_ == modelCode) {
              ver_ = Version.Parse(entry.InnerText);
              supportUrl_ = entry.GetAttribute(ATTRIBUTE_SUPPORTURL);
              return true;
            }
          }
          catch (Exception ex) {
            MainForm.Log.Write("GetVersionFromUrl: {0}", ex);
            return false;
          }
        }
        return false;
      }
      ver_ = null;
      supportUrl_ = string.Empty;
      return false;
    }


    private bool GetXmlFromUrl(string url_, out XmlDocument xmldoc_) {
      if (GetDataFromUrl(url_, out byte[] xmlData)) {
        try {
          // The bytes are copied into a stream that is rewound before Load. A null XmlResolver
          // stops external DTDs and entities from being resolved.
          using (var stream = new MemoryStream()) {
            stream.Write(xmlData, 0, xmlData.Length);
            stream.Seek(0, SeekOrigin.Begin);
            xmldoc_ = new XmlDocument();
            xmldoc_.XmlResolver = null;
            xmldoc_.Load(stream);
            return true;
          }
        }
        catch (Exception ex) {
          MainForm.Log.Write("GetXmlFromUrl: {0}", ex);
          xmldoc_ = null;
          return false;
        }
      }
      xmldoc_ = null;
      return false;
    }


    private bool GetDataFromUrl(string url_, out byte[] data_) {
      try {
        try {
          ServicePointManager.SecurityProtocol = TLS_WIN10;
        }
        catch {
          ServicePointManager.SecurityProtocol = TLS_WIN81;
        }
        using (var client = new WebClient()) {
          data_ = client.DownloadData(url_);
        }
        return true;
      }
      catch (WebException e) {
        // HTTP errors log the numeric and named status, for example "404 NotFound"; other web
        // failures log the whole exception.
        if (e.Status == WebExceptionStatus.ProtocolError) {
          if (e.Response is HttpWebResponse response) {
            MainForm.Log.Write("GetDataFromUrl : {0}", (int)response.StatusCode + " " + response.StatusCode);
          }
        }
        else {
          MainForm.Log.Write("GetDataFromUrl : {0}", e);
        }
        data_ = null;
        return false;
      }
      catch (Exception e) {
        MainForm.Log.Write("GetDataFromUrl : {0}", e);
        data_ = null;
        return false;
      }
    }
    #endregion

    #endregion
  }
}
