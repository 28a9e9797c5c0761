/*
 * Shows three virtual-mode lists in tabs (recorded videos, events inside them, and photos), fills
 * their thumbnails in the background, and starts playback or marks items when a row is clicked.
 * Loading a list copies paths, dates and a placeholder image into parallel lists, and the grids
 * ask for each cell on demand from those lists. GetFileThumbs starts a chain of background
 * workers: files, then events, then pictures, each started from the previous one's completion
 * handler. Each worker overwrites placeholders with real thumbnails under a lock on the row's
 * image. The operation mode decides how thumbnails are drawn and what a click does besides
 * playing, and reloading files first cancels the workers and kills any thumbnail-creator processes
 * still running.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DsPlayer;
using System.Threading;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using MPlayer_FormVer.DataClass;
using System.Linq;
using Microsoft.VisualBasic;

namespace MPlayer_FormVer.ChildForms
{
	public partial class PlayListWindow : UserControl
	{
		/// <summary>
		/// NORMAL only plays, PROTECT toggles the read-only flag of clicked files, and DELETE
		/// collects clicked files into videoDelete or pictureDelete; the mode also picks the icon
		/// overlaid on each thumbnail.
		/// </summary>
		public enum OPERATION_MODE
		{
			NORMAL,
			PROTECT,
			DELETE
		}

		/// <summary>
		/// Tells PlayItem and GetCurrentIndex which of the three grids a row index belongs to.
		/// </summary>
		public enum PLAY_TARGET
		{
			FILE,
			EVENT,
			PICTURE
		}

		/// <summary>
		/// Parallel lists where index i in every list describes the same row; the file and picture
		/// grids read row i from all of them, so AddItem and ClearItems must keep them the same
		/// length.
		/// </summary>
		public class FileDatas
		{
			Size thumSize = new Size(ConstC.THUMB_WIDTH, ConstC.THUMB_HEIGHT);

			public List<string> Paths { get; set; }
			public List<string> Parents { get; set; }
			public List<string> Names { get; set; }
			public List<DateTime> Dates { get; set; }
			public List<Image> Thumbs { get; set; }

			/// <summary>
			/// Row count is taken from Paths alone, which stays correct only while every list is
			/// filled through AddItem.
			/// </summary>
			public int Count
			{
				get { return Paths.Count; }
			}

			public FileDatas()
			{
				Paths = new List<string>();
				Parents = new List<string>();
				Names = new List<string>();
				Dates = new List<DateTime>();
				Thumbs = new List<Image>();
			}

			/// <summary>
			/// Disposes every thumbnail before clearing, which is safe because AddItem stores a
			/// clone rather than the caller's image.
			/// </summary>
			public void ClearItems()
			{
				Paths.Clear();
				Parents.Clear();
				Names.Clear();
				Dates.Clear();
				foreach(Image img in Thumbs)
				{
					if (img != null) img.Dispose();
				}
				Thumbs.Clear();
			}

			/// <summary>
			/// Parents holds only the immediate folder name, e.g. a path ending in EVENT\A001.MP4
			/// gives Parent "EVENT" and Name "A001.MP4". The thumbnail is cloned so each row owns
			/// its own image, can be disposed on its own, and gives each row a distinct lock
			/// object.
			/// </summary>
			public void AddItem(string path_, DateTime date_, Image thumb)
			{
				Paths.Add(path_);
				Parents.Add(Path.GetFileName(Path.GetDirectoryName(path_)));
				Names.Add(Path.GetFileName(path_));
				Dates.Add(date_);
				Thumbs.Add((Image)thumb.Clone());
			}
		}

		/// <summary>
		/// Same scheme as FileDatas but keyed by EventData; each event's Path points at a video
		/// that may also appear in the file list.
		/// </summary>
		public class EventDatas
		{
			Size thumSize = new Size(ConstC.THUMB_WIDTH, ConstC.THUMB_HEIGHT);

			public List<EventData> Event { get; set; }
			public List<Image> Thumbs { get; set; }

			public int Count
			{
				get { return Event.Count; }
			}

			public EventDatas()
			{
				Event = new List<EventData>();
				Thumbs = new List<Image>();
			}

			public void ClearItems()
			{
				Event.Clear();
				foreach (Image img in Thumbs)
				{
					if (img != null) img.Dispose();
				}
				Thumbs.Clear();
			}

			public void AddItem(EventData ev_, Image thumb_)
			{
				Event.Add(ev_);
				Thumbs.Add((Image)thumb_.Clone());
			}
		}

		private VideoPlayer mediaPlayer;
		private MainForm mainForm;
		/// <summary>
		/// Shared by the three CellValueNeeded handlers and the click handlers; changed only
		/// through EnterDeleteMode, EnterProtectMode and ExitToNormalMode, each of which returns
		/// early if the mode change makes no sense.
		/// </summary>
		private OPERATION_MODE operationMode = OPERATION_MODE.NORMAL;

		private ProtectWindow protecWnd;
		private DeleteWindow deleteWnd;

		private Size thumSize = new Size(ConstC.THUMB_WIDTH, ConstC.THUMB_HEIGHT);
		/// <summary>
		/// Where AddIcon stamps the 32 by 32 mode icon, 5 pixels in from the top-left corner of the
		/// thumbnail cell.
		/// </summary>
		private Rectangle iconRegion = new Rectangle(5, 5, 32, 32);
		private Size cellSize;
		/// <summary>
		/// Replaces the designer row height of 21 in DGridSetting, and the thumbnail column width
		/// is derived from it.
		/// </summary>
		private int dataGridCellHeight = 97;
		private int dataGridDefaultWidth = 417;
		private int dataGridCellMargin = 5;
		/// <summary>
		/// nullImg is the placeholder shown until a thumbnail loads; it is cloned into rows and
		/// never handed to the grid directly, so ClearItems never disposes it. The icons are
		/// pre-scaled copies of the resource images.
		/// </summary>
		private Image nullImg, protectIcon, unProtectIcon, banProtectIcon, selectIcon, unselectIcon;

		FileDatas files = new FileDatas();
		EventDatas events = new EventDatas();
		FileDatas pictures = new FileDatas();
		/// <summary>
		/// Maps a video or picture path to its DCFInfo; videoDic is used to find the info file that
		/// must follow a video's read-only flag, and both dictionaries supply the values added to
		/// the delete selections.
		/// </summary>
		Dictionary<string, DCFInfo> videoDic, pictureDic;
		/// <summary>
		/// Files marked in delete mode, keyed by path; both dictionaries are cleared on entering
		/// and on leaving delete mode.
		/// </summary>
		Dictionary<string, DCFInfo> videoDelete = new Dictionary<string, DCFInfo>();
		Dictionary<string, DCFInfo> pictureDelete = new Dictionary<string, DCFInfo>();
		// 背景スレッドのリクエストプロセス保持用
		List<Process> waitingProcess = new List<Process>();

		#region Color Setting
		/// <summary>
		/// cellColor is both the normal row background and the fill of the placeholder image, so an
		/// empty thumbnail blends into the row; the MouseOver colors are applied per row while the
		/// pointer is over it.
		/// </summary>
		Color cellColor = Color.FromArgb(48, 48, 48);
		Color cellColor_Selected = Color.FromArgb(51, 158, 255);
		Color cellColorMouseOver = Color.FromArgb(66, 66, 66);
		Color cellColorMouseOver_Selected = Color.FromArgb(79, 176, 255);

		Color tabBgColor = Color.FromArgb(32, 32, 32);
		Color tabNormalColor = Color.FromArgb(32, 32, 32);
		Color tabNormalText = Color.FromArgb(160, 160, 160);
		Color tabSelectColor = Color.FromArgb(48, 48, 48);
		Color tabSelectText = Color.White;
		Color borderActiveColor = Color.FromArgb(96, 96, 96);
		float borderActiveWidth = 1;
		#endregion

		/// <summary>
		/// Order matters: DGridSetting must run before the column widths are computed, because the
		/// widths are derived from the row height it sets.
		/// </summary>
		public PlayListWindow(VideoPlayer mediaPlayer_, MainForm mainForm_)
		{
			InitializeComponent();
			var controlList = new List<Control>();
			controlList.Add(tabPageFiles);
			controlList.Add(tabPageEvents);
			controlList.Add(tabPagePicture);
			foreach (Control cl in controlList)
			{
				// Font sizes are scaled by the main form's multiplier, e.g. 10.5 with a multiplier
				// of 1.2 becomes 12.6.
				cl.Font = new Font(cl.Font.Name, cl.Font.Size * MainForm.Instance.FontMulti);
			}
			var styleList = new List<DataGridViewCellStyle>();
			styleList.Add(dGridFile.DefaultCellStyle);
			styleList.Add(dGridEvent.DefaultCellStyle);
			styleList.Add(dGridPicture.DefaultCellStyle);
			foreach(DataGridViewCellStyle ds in styleList)
			{
				ds.Font = new Font(ds.Font.Name, ds.Font.Size * MainForm.Instance.FontMulti);
			}

			mediaPlayer = mediaPlayer_;
			mainForm = mainForm_;

			Text = Properties.Resources.STRING_TITLE_LISTWINDOW;
			// Filled with the row background color so rows without a thumbnail look empty rather
			// than transparent.
			nullImg = new Bitmap(thumSize.Width, thumSize.Height);
			protectIcon = new Bitmap(iconRegion.Width, iconRegion.Height);
			unProtectIcon = new Bitmap(iconRegion.Width, iconRegion.Height);
			banProtectIcon = new Bitmap(iconRegion.Width, iconRegion.Height);
			selectIcon = new Bitmap(iconRegion.Width, iconRegion.Height);
			unselectIcon = new Bitmap(iconRegion.Width, iconRegion.Height);
			using (Graphics g = Graphics.FromImage(nullImg))
			{
				g.FillRectangle(new SolidBrush(cellColor), 0, 0, nullImg.Width, nullImg.Height);
			}

			using (Graphics g = Graphics.FromImage(protectIcon))
			{
				g.DrawImage(Properties.Resources.Protect_On, new Rectangle(Point.Empty, iconRegion.Size));
			}

			using (Graphics g = Graphics.FromImage(unProtectIcon))
			{
				g.DrawImage(Properties.Resources.Protect_Off, new Rectangle(Point.Empty, iconRegion.Size));
			}

			using (Graphics g = Graphics.FromImage(banProtectIcon))
			{
				g.DrawImage(Properties.Resources.Protect_Ban, new Rectangle(Point.Empty, iconRegion.Size));
			}

			using (Graphics g = Graphics.FromImage(selectIcon))
			{
				g.DrawImage(Properties.Resources.Check_On, new Rectangle(Point.Empty, iconRegion.Size));
			}

			using (Graphics g = Graphics.FromImage(unselectIcon))
			{
				g.DrawImage(Properties.Resources.Check_Off, new Rectangle(Point.Empty, iconRegion.Size));
			}

			protecWnd = new ProtectWindow(this);
			deleteWnd = new DeleteWindow(this);
			// Manual start position lets EnterDeleteMode and EnterProtectMode place these windows
			// beside the list by setting Location.
			deleteWnd.StartPosition = protecWnd.StartPosition = FormStartPosition.Manual;

			tabPageFiles.Text = Properties.Resources.STRING_FILES;
			tabPageEvents.Text = Properties.Resources.STRING_EVENTS;
			tabPagePicture.Text = Properties.Resources.STRING_PICTURE;
			tabPlaylist.ActiveTabs = new OriginalTabControl.TabProperties(tabSelectColor, tabSelectText, tabSelectColor, 0);
			tabPlaylist.ActiveTabs.Border.Color = borderActiveColor;
			tabPlaylist.ActiveTabs.Border.Width = borderActiveWidth;
			tabPlaylist.NormalTabs = new OriginalTabControl.TabProperties(tabNormalColor, tabNormalText, tabNormalColor, 0);
			tabPlaylist.BgColor = tabBgColor;

			DGridSetting(dGridFile);
			DGridSetting(dGridEvent);
			DGridSetting(dGridPicture);

			files.ClearItems();
			events.ClearItems();
			pictures.ClearItems();

			dGridFile.RowCount = dGridEvent.RowCount = dGridPicture.RowCount = 0;
			// Keeps a 16:9 thumbnail at the row height: with the 97-pixel row height from
			// DGridSetting, 97 / 9 * 16 = 172.44, truncated to 172.
			EventThumb.Width = Thumb.Width = pictureThumb.Width = (int)((double)dGridFile.RowTemplate.Height / 9 * 16);
			// The text column takes what is left of the 417-pixel grid after the thumbnail, a
			// vertical scrollbar and a 5-pixel margin; e.g. with a 17-pixel scrollbar, 417 - 172 -
			// 17 - 5 = 223.
			EventInfoText.Width = InfoText.Width = pictureInfoText.Width = dataGridDefaultWidth - Thumb.Width - new VScrollBar().Width - dataGridCellMargin;
			// ファイル用サムネイルの保存用ディレクトリを指定
			ThumbSearchPath = Path.Combine(MainForm.Instance.AppFilesPath, "thumbs");

			// AddIcon draws composited thumbnails at this size, so overlays match the thumbnail
			// column exactly.
			cellSize = new Size(Thumb.Width, dGridFile.RowTemplate.Height);
			// Only the file grid gets tooltips, used to explain why NORMAL-folder files cannot be
			// protected.
			dGridFile.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler(DGridFile_CellToolTipTextNeeded);
		}

		/// <summary>
		/// Overrides the designer's colors and row height for one grid, and turns on wrapping so
		/// the date, blank line and name in the info cell show on separate lines.
		/// </summary>
		private void DGridSetting(DataGridView g_dGrid)
		{
			g_dGrid.DefaultCellStyle.BackColor = cellColor;
			g_dGrid.DefaultCellStyle.SelectionBackColor = cellColor_Selected;
			g_dGrid.RowTemplate.Height = dataGridCellHeight;
			g_dGrid.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
		}

		public DataGridView FileList
		{
			get { return dGridFile; }
			set { dGridFile = value; }
		}

		public DataGridView EventList
		{
			get { return dGridEvent; }
			set { dGridEvent = value; }
		}

		public DataGridView PictureList
		{
			get { return dGridPicture; }
			set { dGridPicture = value; }
		}

		public OriginalTabControl TabControl
		{
			get { return tabPlaylist; }
			set { tabPlaylist = value; }
		}

		public List<string> FilePaths
		{
			get { return files.Paths; }
			set { files.Paths = value; }
		}

		/// <summary>
		/// Built anew on each call, so IndexOf on it gives the event row for a video path, or -1.
		/// </summary>
		public List<string> EventPaths
		{
			get { return events.Event.Select(d => d.Path).ToList(); }
		}

		public List<string> PicturePaths
		{
			get { return pictures.Paths; }
			set { pictures.Paths = value; }
		}

		public string ThumbSearchPath { get; set; }

		public Dictionary<string, DCFInfo> VideoDelete
		{
			get { return videoDelete; }
			set { videoDelete = value; }
		}
		public Dictionary<string, DCFInfo> PictDelete
		{
			get { return pictureDelete; }
			set { pictureDelete = value; }
		}

		/// <summary>
		/// Builds a thumbnail file name that changes whenever the video is replaced. E.g. A001.MP4
		/// in folder NORMAL with 1234 bytes gives "NORMALA001" + "0000001234" + fourteen date
		/// digits + ".jpg". The same video always maps to the same name, so file and event rows
		/// share one thumbnail file.
		/// </summary>
		public static string CreateThumbFileName(string fileName_)
		{
			var dirName = Path.GetFileName(Path.GetDirectoryName(fileName_));
			var fName = Path.GetFileNameWithoutExtension(fileName_);
			string fileSize, lwt;
			try
			{
				var fI = new FileInfo(fileName_);
				fileSize = string.Format("{0:D10}", fI.Length);
				lwt = fI.LastWriteTime.ToString("yyyyMMddhhmmss");
			}
			catch
			{
				// When the file cannot be read, size and date fall back to all zeros, so such
				// files still get a fixed name.
				fileSize = string.Format("{0:D10}", 0);
				lwt = "00000000000000";
			}
			return dirName + fName + fileSize + lwt + ".jpg";
		}

		public void StopThumb()
		{
			CancelAndWaitBgWorker();
		}

		/// <summary>
		/// Reloads the video list and starts the thumbnail chain. Workers are stopped first because
		/// they index into files.Thumbs, which is about to be cleared.
		/// </summary>
		public void LoadFiles(Dictionary<string, DCFInfo> dic)
		{
			StopThumb();

			// The grid is emptied before the lists are cleared so virtual mode never asks for a
			// row that no longer exists.
			dGridFile.RowCount = 0;
			files.ClearItems();

			// A null dictionary leaves the grid empty and keeps the previous videoDic.
			if (dic == null) return;

			videoDic = dic;

			foreach (KeyValuePair<string, DCFInfo> pair in dic)
			{
				files.AddItem(pair.Value.FilePath, pair.Value.FileDate, nullImg);
			}

			dGridFile.RowCount = files.Count;
			// Event and picture thumbnails are produced later in the same chain, from whatever
			// events and pictures are loaded when each stage starts.
			GetFileThumbs();
		}

		/// <summary>
		/// Rows start with the placeholder; their real thumbnails come from the event stage of the
		/// chain started by GetFileThumbs.
		/// </summary>
		public void LoadEvents(List<EventData> events_)
		{
			dGridEvent.RowCount = 0;
			events.ClearItems();

			foreach (EventData ev in events_)
			{
				events.AddItem(ev, nullImg);
			}

			dGridEvent.RowCount = events.Count;
		}

		/// <summary>
		/// Also replaces pictureDic, which delete-mode clicks read to record the selected picture's
		/// info.
		/// </summary>
		public void LoadPictures(Dictionary<string, DCFInfo> pics_)
		{
			dGridPicture.RowCount = 0;
			pictures.ClearItems();

			pictureDic = pics_;

			foreach (KeyValuePair<string, DCFInfo> pair in pics_)
			{
				pictures.AddItem(pair.Value.FilePath, pair.Value.FileDate, nullImg);
			}

			dGridPicture.RowCount = pictures.Count;
		}

		#region BackGroundWorker

		BackgroundWorker bgWorkerFile, bgWorkerEvent, bgWorkerPicture;

		/// <summary>
		/// Requests cancellation, then pumps the message loop until the worker stops or 5 seconds
		/// pass. The pumping lets RunWorkerCompleted run on the UI thread while this method waits.
		/// After a timeout the worker may still be running, which is why the DoWork methods check
		/// their own sender and the completion handlers compare sender with the field.
		/// </summary>
		internal static void CancelAndWaitBgWorker(BackgroundWorker bg, string name_)
		{
			bool normal_time = true;
			if (bg != null && bg.IsBusy)
			{
				MainForm.Log.Write("{0} cancelAsync", name_);
				bg.CancelAsync();
				Stopwatch timeout = new Stopwatch();
				timeout.Start();
				while (bg.IsBusy)
				{
					// Without pumping, a worker whose completion is marshalled to this thread
					// could not finish, and every wait would run to the timeout.
					Application.DoEvents();
					if (timeout.Elapsed.TotalSeconds > 5)
					{
						timeout.Stop();
						normal_time = false;
						break;
					}
				}
				string donemsg = normal_time ? "{0} 正常終了" : "{0} タイムアウトによる強制終了";
				MainForm.Log.Write(string.Format(donemsg, name_));
			}
		}

		/// <summary>
		/// 子プロセスの強制終了を含めたキャンセル＆待機処理
		/// </summary>
		private void CancelAndWaitBgWorker()
		{
			// 裏スレッドに対しキャンセルを要求
			CancelAndWaitBgWorker(bgWorkerFile, "bgWorkerFile");
			CancelAndWaitBgWorker(bgWorkerEvent, "bgWorkerEvent");
			CancelAndWaitBgWorker(bgWorkerPicture, "gbWorkerPicture");

			// Thumbnail-creator processes started by the workers are ended here so a reload does
			// not leave them writing thumbnails for the old list.
			for (int i = 0; i < waitingProcess.Count; i++)
			{
				try
				{
					if (!waitingProcess[i].HasExited)
					{
						Process killTarget = waitingProcess[i];
						int killIndex = i;
						// Kill and WaitForExit run on a separate thread so the UI thread does not
						// block on a slow process; index and target are copied first so the
						// closure does not read the loop variable.
						Thread ThreadKillProc = new Thread(delegate ()
						{
							killTarget.Kill();
							killTarget.WaitForExit();
							MainForm.Log.Write("Process {0} force-kill", killIndex);
						});
						ThreadKillProc.Start();
					}
					else
					{
						waitingProcess[i].Close();
					}
					// The slot is emptied whatever the process state, and the list is cleared
					// after the loop, so every stored process is handled once per cancel.
					waitingProcess[i] = null;
				}
				catch (Exception e)
				{
					MainForm.Log.Write("Process kill failed : " + e.ToString());
					MainForm.Log.Write(e.ToString());
				}
			}
			waitingProcess.Clear();
		}

		/// <summary>
		/// 探索スレッドを開始する
		/// </summary>
		public void GetFileThumbs()
		{
			// サムネイルフォルダが存在しなかったら作成
			if (!Directory.Exists(ThumbSearchPath))
			{
				Directory.CreateDirectory(ThumbSearchPath);
			}

			// A new worker replaces the field on each call; an older one, still running after a
			// timeout, is told apart by reference in BGFileWorkCompleted.
			bgWorkerFile = new BackgroundWorker { WorkerSupportsCancellation = true };
			bgWorkerFile.DoWork += new DoWorkEventHandler(BGFileDoWork);
			bgWorkerFile.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BGFileWorkCompleted);
			bgWorkerFile.RunWorkerAsync();
		}

		public void GetEventThumbs()
		{
			// サムネイルフォルダが存在しなかったら作成
			if (!Directory.Exists(ThumbSearchPath))
			{
				Directory.CreateDirectory(ThumbSearchPath);
			}

			bgWorkerEvent = new BackgroundWorker();
			bgWorkerEvent.DoWork += new DoWorkEventHandler(BGEventDoWork);
			bgWorkerEvent.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BGWorkerEventCompleted);
			bgWorkerEvent.WorkerSupportsCancellation = true;
			bgWorkerEvent.RunWorkerAsync();
		}

		/// <summary>
		/// No thumbnail folder is needed here because picture thumbnails are made in memory by
		/// ImageProcess rather than by an external process writing files.
		/// </summary>
		public void GetPictureThumbs()
		{
			bgWorkerPicture = new BackgroundWorker();
			bgWorkerPicture.DoWork += new DoWorkEventHandler(BGPictureDoWork);
			bgWorkerPicture.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BGWorkerPictureCompleted);
			bgWorkerPicture.WorkerSupportsCancellation = true;
			bgWorkerPicture.RunWorkerAsync();
		}

		// ファイルサムネイルを探索
		private void BGFileDoWork(object sender, DoWorkEventArgs e)
		{
			// Paths are snapshotted and every thumbnail file name is computed up front, before any
			// thumbnail is made.
			var mPaths = files.Paths.ToList();
			var fNames = mPaths.Select(d => Path.Combine(ThumbSearchPath, CreateThumbFileName(d))).ToList();
			for (int i = 0; i < mPaths.Count; i++)
			{
				// 中断時はリターン (タイムアウト後は新しい探索がフィールドを使うので、自分自身を見る)
				if (((BackgroundWorker)sender).CancellationPending)
				{
					return;
				}

				// Loops per row: create the thumbnail file if missing, load it, and, if loading
				// fails, delete the file and go round again to recreate it. It stops when the file
				// still does not exist, when cancellation is pending, or when the delete fails.
				while (true)
				{
					if (!File.Exists(fNames[i]))
					{
						// 無ければExeを起動して作成する依頼
						Process thumbCreator = ImageProcess.CreateThumbProcess(mPaths[i], fNames[i]);
						if (thumbCreator != null)
						{
							waitingProcess.Add(thumbCreator);
							thumbCreator.Start();
							// Priority is set after Start because a process has no handle to
							// adjust before it starts.
							thumbCreator.PriorityClass = ProcessPriorityClass.BelowNormal;
							thumbCreator.WaitForExit();
						}
					}

					// 無かったら、または待つ間に中断されたら飛ばして次へ
					if (!File.Exists(fNames[i]) || ((BackgroundWorker)sender).CancellationPending)
					{
						break;
					}

					try
					{
						// The grid's CellValueNeeded locks the same element before reading it, so
						// a row is never read while this worker replaces it.
						lock (files.Thumbs[i])
						{
							// アクセス権をロックしたので、オブジェクトの上書き
							using (var fs = new FileStream(fNames[i], FileMode.Open, FileAccess.Read))
							using (var img = Image.FromStream(fs))
							{
								// Copying into a new Bitmap lets the stream and file close right
								// away; an image read straight from a stream needs the stream kept
								// open.
								files.Thumbs[i] = new Bitmap(img);
							}
						}
					}
					catch (Exception ee)
					{
						MainForm.Log.Write(ee.ToString());
						try
						{
							// A file that cannot be read as an image is deleted and the loop
							// repeats, so the creator process runs again for it.
							File.Delete(fNames[i]);
							continue;
						}
						catch (Exception eee)
						{
							MainForm.Log.Write(eee.ToString());
						}
					}
					break;
				}

				e.Result = i;
			}
		}

		// ファイルサムネイル探索完了
		private void BGFileWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// タイムアウトで打ち切られた古い探索からは続けない
			if (sender != bgWorkerFile) return;
			// Repaints so virtual mode requests the newly loaded thumbnails, then starts the event
			// stage.
			dGridFile.Refresh();
			// Event サムネイル探索へ
			GetEventThumbs();
		}
		// イベントサムネイルを探索
		private void BGEventDoWork(object sender, DoWorkEventArgs e)
		{
			// Eventのパスのみのリストを作成
			var mPaths = events.Event.Select(d => d.Path).ToList();
			// サムネイル名のリストを作成
			var fNames = mPaths.Select(d => Path.Combine(ThumbSearchPath, CreateThumbFileName(d))).ToList();
			// Same procedure as BGFileDoWork, reading paths from the events; because thumbnail
			// names depend only on the video path, events in files already handled by the file
			// stage find their thumbnail file at once.
			for (int i = 0; i < mPaths.Count; i++)
			{
				// 中断時はリターン (タイムアウト後は新しい探索がフィールドを使うので、自分自身を見る)
				if (((BackgroundWorker)sender).CancellationPending)
				{
					return;
				}

				while (true)
				{
					if (!File.Exists(fNames[i]))
					{
						// 無ければExeを起動して作成する依頼
						Process thumbCreator = ImageProcess.CreateThumbProcess(mPaths[i], fNames[i]);
						if (thumbCreator != null)
						{
							waitingProcess.Add(thumbCreator);
							thumbCreator.Start();
							thumbCreator.PriorityClass = ProcessPriorityClass.BelowNormal;
							thumbCreator.WaitForExit();
						}
					}

					// 無かったら、または待つ間に中断されたら飛ばして次へ
					if (!File.Exists(fNames[i]) || ((BackgroundWorker)sender).CancellationPending)
					{
						break;
					}

					try
					{
						// サムネイルをリストに読み込み＆ロック
						lock (events.Thumbs[i])
						{
							// アクセス権をロックしたので、オブジェクトの上書き
							using (var fs = new FileStream(fNames[i], FileMode.Open, FileAccess.Read))
							using (var img = Image.FromStream(fs))
							{
								events.Thumbs[i] = new Bitmap(img);
							}
						}
					}
					catch (Exception ee)
					{
						MainForm.Log.Write(ee.ToString());
						try
						{
							File.Delete(fNames[i]);
							continue;
						}
						catch (Exception eee)
						{
							MainForm.Log.Write(eee.ToString());
						}
					}
					break;
				}

				e.Result = i;
			}
		}

		// イベントサムネイル探索完了
		private void BGWorkerEventCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// タイムアウトで打ち切られた古い探索からは続けない
			if (sender != bgWorkerEvent) return;
			dGridEvent.Refresh();
			GetPictureThumbs();
		}
		// 写真プレビューサムネイルを探索
		private void BGPictureDoWork(object sender, DoWorkEventArgs e)
		{
			// List<string>をImage化
			var mPaths = pictures.Paths.ToList();
			for (int i = 0; i < mPaths.Count; i++)
			{
				// 中断時はリターン
				if (bgWorkerPicture.CancellationPending)
				{
					return;
				}

				// Made in memory for each photo; a null result is replaced by a placeholder clone
				// so every row keeps its own image.
				var img = ImageProcess.CreateThumbPicture(mPaths[i], thumSize);
				try
				{
					// サムネイルが生成できない場合はnullImageを当てる
					lock (pictures.Thumbs[i])
					{
						pictures.Thumbs[i] = img ?? (Image)nullImg.Clone();
					}
				}
				catch (Exception ex)
				{
					MainForm.Log.Write(ex.ToString());
				}
				e.Result = i;
			}
		}

		// 写真プレビューサムネイル探索完了
		private void BGWorkerPictureCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Last stage of the chain; repaints so the photo grid picks up the new thumbnails.
			dGridPicture.Refresh();
		}

		#endregion

		#region DataGridView

		/// <summary>
		/// Stops the player and starts the item unless PreviewCheck reports that the clicked video
		/// is already playing in protect or delete mode.
		/// </summary>
		public void PlayItem(int selectedIndex, PLAY_TARGET playTarget)
		{
			if (PreviewCheck(selectedIndex, playTarget)) return;

			mediaPlayer.Stop();

			switch (playTarget)
			{
				case PLAY_TARGET.FILE:
					PlayFile(selectedIndex);
					break;
				case PLAY_TARGET.EVENT:
					PlayEvents(selectedIndex);
					break;
				case PLAY_TARGET.PICTURE:
					PlayPictures(selectedIndex);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Returns true only in protect or delete mode while playing, when the clicked file, or the
		/// file an event belongs to, is the one playing, so a click there changes flags without
		/// restarting playback. Pictures never block.
		/// </summary>
		public bool PreviewCheck(int selectedIndex, PLAY_TARGET playTarget)
		{
			if (operationMode != OPERATION_MODE.NORMAL && mediaPlayer.PlayState == VideoPlayer.PLAYSTATE.PLAYING)
			{
				switch (playTarget)
				{
					case PLAY_TARGET.PICTURE:
						break;
					case PLAY_TARGET.FILE:
						if (mediaPlayer.CurrentIndex == selectedIndex) return true;
						break;
					case PLAY_TARGET.EVENT:
						// The event row is selected here because the caller returns without
						// reaching PlayEvents, which would otherwise select it.
						dGridEvent.Rows[selectedIndex].Selected = true;
						var evPath = events.Event[selectedIndex].Path;
						selectedIndex = files.Paths.IndexOf(evPath);
						if (mediaPlayer.CurrentIndex == selectedIndex) return true;
						break;
				}
			}
			return false;
		}

		/// <summary>
		/// True only when the file's immediate folder is named exactly NORMAL (case-sensitive); in
		/// protect mode such files show the ban icon and file-grid clicks on them are ignored.
		/// </summary>
		public bool NormalCheck(string videoPath_)
		{
			string dir = Path.GetFileName(Path.GetDirectoryName(videoPath_));
			if (dir == "NORMAL")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// MultiSelect is off on all grids, so the first selected row is the only one; -1 means
		/// nothing is selected.
		/// </summary>
		public int GetCurrentIndex(PLAY_TARGET playTarget)
		{
			switch (playTarget)
			{
				case PLAY_TARGET.FILE:
					return FileList.SelectedRows.Count == 0 ? -1 : FileList.SelectedRows[0].Index;
				case PLAY_TARGET.EVENT:
					return EventList.SelectedRows.Count == 0 ? -1 : EventList.SelectedRows[0].Index;
				case PLAY_TARGET.PICTURE:
					return PictureList.SelectedRows.Count == 0 ? -1 : PictureList.SelectedRows[0].Index;
				default:
					return -1;
			}
		}

		/// <summary>
		/// A video selection clears the photo grid and selects the matching row in both the file
		/// and event grids; the event grid is cleared if the path is not an event.
		/// </summary>
		public void ChangeVideoSelection(string selectFilePath_)
		{
			PictureList.ClearSelection();
			ChangeSelection(selectFilePath_, FilePaths, FileList);
			ChangeSelection(selectFilePath_, EventPaths, dGridEvent);
		}

		public void ChangeImageSelection(string selectFilePath_)
		{
			FileList.ClearSelection();
			EventList.ClearSelection();
			ChangeSelection(selectFilePath_, PicturePaths, PictureList);
		}

		/// <summary>
		/// Selects the row for the path and scrolls only when it is off screen. E.g. rows 10 to 14
		/// visible (5 rows) and path at 20: 20 - 5 + 1 = 16, so rows 16 to 20 show; a path at row 3
		/// makes 3 the first visible row.
		/// </summary>
		public void ChangeSelection(string filePath_, List<string> lists_, DataGridView dgv_)
		{
			int newSelection = lists_.IndexOf(filePath_);
			if (newSelection == -1)
			{
				dgv_.ClearSelection();
				return;
			}
			dgv_.ClearSelection();
			dgv_.Rows[newSelection].Selected = true;
			int startIndex = dgv_.FirstDisplayedScrollingRowIndex;
			int displayedCount = dgv_.DisplayedRowCount(false);
			int endIndex = startIndex + displayedCount - 1;
			if (startIndex > newSelection)
			{
				dgv_.FirstDisplayedScrollingRowIndex = newSelection;
			}
			if (endIndex < newSelection)
			{
				// Capped at the last row so the first displayed index never exceeds the row count.
				dgv_.FirstDisplayedScrollingRowIndex = Math.Min(dgv_.RowCount - 1, newSelection - displayedCount + 1);
			}
		}
		#endregion

		/// <summary>
		/// Works only from normal mode; empties both delete selections, shows the delete window and
		/// turns off repeat while items are being marked.
		/// </summary>
		public void EnterDeleteMode()
		{
			if (operationMode != OPERATION_MODE.NORMAL) return;

			Visible = false;
			operationMode = OPERATION_MODE.DELETE;
			videoDelete.Clear();
			pictureDelete.Clear();
			Point pt = PointToScreen(Location);
			// Places the window 10 pixels to the left of the list and 10 pixels down from its top.
			pt.Offset(-deleteWnd.Width - 10, 10);
			deleteWnd.Location = pt;
			deleteWnd.Show();
			mediaPlayer.Repeat = VideoPlayer.REPEATMODE.repeatNone;
			Visible = true;
		}

		public void EnterProtectMode()
		{
			if (operationMode != OPERATION_MODE.NORMAL) return;

			Visible = false;
			operationMode = OPERATION_MODE.PROTECT;
			Point pt = PointToScreen(Location);
			pt.Offset(-protecWnd.Width - 10, 10);
			protecWnd.Location = pt;
			protecWnd.Show();
			mediaPlayer.Repeat = VideoPlayer.REPEATMODE.repeatNone;
			Visible = true;
			FileList.Focus();
		}

		/// <summary>
		/// Closes whichever mode window is open, discards any delete selection and restores
		/// repeat-all.
		/// </summary>
		public void ExitToNormalMode()
		{
			if (operationMode == OPERATION_MODE.NORMAL) return;

			Visible = false;
			operationMode = OPERATION_MODE.NORMAL;
			if (protecWnd.Visible)
			{
				protecWnd.Close();
			}
			if (deleteWnd.Visible)
			{
				deleteWnd.Close();
			}
			videoDelete.Clear();
			pictureDelete.Clear();
			mediaPlayer.Repeat = VideoPlayer.REPEATMODE.repeatAll;
			Visible = true;
		}

		/// <summary>
		/// Returns a new image every time, with the ban icon for NORMAL-folder files in protect
		/// mode, the protect icon for read-only files, or an unmarked copy. Any file error falls
		/// back to an unmarked copy.
		/// </summary>
		private Image AddProtectIcon(Image org, string videoPath_)
		{
			try
			{
				if (operationMode == OPERATION_MODE.PROTECT && NormalCheck(videoPath_))
				{
					return AddIcon(org, banProtectIcon, iconRegion);
				}

				if (File.Exists(videoPath_) && new FileInfo(videoPath_).IsReadOnly)
				{
					return AddIcon(org, protectIcon, iconRegion);
				}

				return (Image)org.Clone();
			}
			catch(Exception er)
			{
				MainForm.Log.Write("プロテクト属性読み込み失敗 : {0}", er);
				return (Image)org.Clone();
			}
		}

		/// <summary>
		/// Read-only files show the protect icon instead of a checkbox, matching the click
		/// handlers, which refuse to select read-only files; otherwise the checkbox shows whether
		/// the path is in either delete selection.
		/// </summary>
		private Image AddDeleteIcon(Image org, string videoPath_)
		{
			try
			{
				if (File.Exists(videoPath_) && new FileInfo(videoPath_).IsReadOnly)
				{
					return AddIcon(org, protectIcon, iconRegion);
				}

				if (videoDelete.ContainsKey(videoPath_) || pictureDelete.ContainsKey(videoPath_))
				{
					return AddIcon(org, selectIcon, iconRegion);
				}

				return AddIcon(org, unselectIcon, iconRegion);
			}
			catch(Exception er)
			{
				MainForm.Log.Write("ファイル情報読み込み失敗 : {0}", er);
				return (Image)org.Clone();
			}
		}

		// imageに指定マークを付けて表示
		private Image AddIcon(Image org, Image icon, Rectangle iconLocation)
		{
			// Stretches the thumbnail to cellSize before stamping the icon, so the result matches
			// the column size whatever the source size.
			Bitmap img = new Bitmap(cellSize.Width, cellSize.Height);
			using (Graphics g = Graphics.FromImage(img))
			{
				g.DrawImage(org, new Rectangle(0, 0, img.Width, img.Height));
				g.DrawImage(icon, iconLocation);
			}
			return img;
		}

		// ファイルのプロテクトフラグを変更
		private bool ProtectFile(string path_)
		{
			// Flips the read-only flag and, for a video in videoDic, copies the new flag to its
			// info file so both stay protected or unprotected together. Returns false for a
			// missing file or any error, which is logged.
			try
			{
				if (File.Exists(path_))
				{
					var fInfo = new FileInfo(path_);
					fInfo.IsReadOnly = !fInfo.IsReadOnly;

					if (videoDic.ContainsKey(path_))
					{
						var infoFile = videoDic[path_].InfoFilePath;
						if (File.Exists(infoFile))
						{
							var infoInfo = new FileInfo(infoFile);
							infoInfo.IsReadOnly = fInfo.IsReadOnly;
						}
					}

					return true;
				}
				else
				{
					return false;
				}
			}
			catch(Exception ee)
			{
				MainForm.Log.Write("プロテクト属性変更失敗 : {0}", ee);
				return false;
			}
		}

		/// <summary>
		/// Uses the file row index as the player's index, the same correspondence PreviewCheck
		/// relies on when comparing with CurrentIndex.
		/// </summary>
		private void PlayFile(int selectedIndex)
		{
			mediaPlayer.Play(selectedIndex, 0, false, false);
		}

		/// <summary>
		/// Selects and scrolls to the event row, then finds the event's video in the file list and
		/// starts it at the event's offset; an event whose video is not listed selects the row but
		/// plays nothing.
		/// </summary>
		private void PlayEvents(int selectedIndex)
		{
			dGridEvent.Rows[selectedIndex].Selected = true;
			if (!dGridEvent.Rows[selectedIndex].Displayed)
			{
				dGridEvent.FirstDisplayedScrollingRowIndex = selectedIndex;
			}
			var evPath = events.Event[selectedIndex].Path;
			var evDate = events.Event[selectedIndex].Date;
			selectedIndex = files.Paths.IndexOf(evPath);
			if (selectedIndex != -1)
			{
				var recDate = files.Dates[selectedIndex];
				// Offset is event time minus the file's recording date, e.g. an event 90 seconds
				// after the recording date starts playback at 90.0 seconds.
				double startPos = evDate.Subtract(recDate).TotalSeconds;
				mediaPlayer.Play(selectedIndex, startPos, false, false);
			}
		}

		/// <summary>
		/// Out-of-range indexes are ignored; otherwise the picture window loads the photo by index
		/// from this list, and the map is centered on that window's location.
		/// </summary>
		private void PlayPictures(int selectedIndex)
		{
			if (selectedIndex < 0 || pictures.Count <= selectedIndex) return;

			// 写真を見る
			MainForm.Instance.PicWindow.LoadImage(this, selectedIndex);
			Maps.SetMapCenter(MainForm.Instance.PicWindow.Loc, MainForm.Instance.MapBrowser);
		}

		/// <summary>
		/// Docks the list to the right edge of the main form and matches its height, but only when
		/// the main form is in normal window state.
		/// </summary>
		private void PlayListWindow_Load(object sender, EventArgs e)
		{
			if (MainForm.Instance.WindowState == FormWindowState.Normal)
			{
				Location = new Point(mainForm.Left + mainForm.Width, mainForm.Top);
				Height = mainForm.Height;
			}
		}

		private void PlayListWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			Hide();
			e.Cancel = true;
		}

		#region datagridview : DataGridView.CellValueNeeded Event
		/// <summary>
		/// Virtual mode asks for each visible cell; column 0 is built from the date and the folder
		/// and file names, column 1 from the thumbnail list.
		/// </summary>
		private void DataGrid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			// Fileのセルを描画
			if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
			switch (e.ColumnIndex)
			{
				case 0: //info
					string dateText = files.Dates[e.RowIndex].ToString(Properties.Resources.FORMAT_DATETIME, Thread.CurrentThread.CurrentUICulture);
					// A 1900-01-01 00:00:00 date is treated as no time information and replaced by
					// the resource text.
					if (files.Dates[e.RowIndex] == StringParse.ToDateTime("1900/1/1 0:0:0"))
					{
						dateText = Properties.Resources.STRING_NO_TIME_INFO;
					}
					e.Value = dateText + Environment.NewLine
												 + Environment.NewLine
												 + Path.Combine(files.Parents[e.RowIndex], files.Names[e.RowIndex]);
					break;
				case 1: //thumb
					if (e.RowIndex < files.Thumbs.Count)
					{
						// Locks the same element the worker locks before replacing it, so a
						// half-replaced entry is never handed to the grid.
						lock (files.Thumbs[e.RowIndex])
						{
							switch (operationMode)
							{
								case OPERATION_MODE.NORMAL: e.Value = files.Thumbs[e.RowIndex]; break;
								// Protect and delete modes return a fresh composited copy each
								// time, leaving the stored thumbnail unchanged.
								case OPERATION_MODE.PROTECT: e.Value = AddProtectIcon(files.Thumbs[e.RowIndex], files.Paths[e.RowIndex]); break;
								case OPERATION_MODE.DELETE: e.Value = AddDeleteIcon(files.Thumbs[e.RowIndex], files.Paths[e.RowIndex]); break;
								default: break;
							}
						}
					}
					break;
				default:
					break;
			}
		}

		//------------------------------------------------------------------------------------------------------------------------
		// Eventのセルを描画
		//------------------------------------------------------------------------------------------------------------------------
		private void DataGridEvent_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			// Same layout as the file grid, but the second text line is the event's own text
			// instead of a folder and file name.
			if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
			switch (e.ColumnIndex)
			{
				case 0: //info
					string dateText = events.Event[e.RowIndex].Date.ToString(Properties.Resources.FORMAT_DATETIME, Thread.CurrentThread.CurrentUICulture);
					if (events.Event[e.RowIndex].Date == StringParse.ToDateTime("1900/1/1 0:0:0"))
					{
						dateText = Properties.Resources.STRING_NO_TIME_INFO;
					}
					e.Value = dateText + Environment.NewLine
												 + Environment.NewLine
												 + events.Event[e.RowIndex].Event;
					break;
				case 1: //thumb
					if (e.RowIndex < events.Thumbs.Count)
					{
						lock (events.Thumbs[e.RowIndex])
						{
							switch (operationMode)
							{
								case OPERATION_MODE.NORMAL: e.Value = events.Thumbs[e.RowIndex]; break;
								case OPERATION_MODE.PROTECT: e.Value = AddProtectIcon(events.Thumbs[e.RowIndex], events.Event[e.RowIndex].Path); break;
								case OPERATION_MODE.DELETE: e.Value = AddDeleteIcon(events.Thumbs[e.RowIndex], events.Event[e.RowIndex].Path); break;
								default: break;
							}
						}
					}
					break;
				default:
					break;
			}
		}

		//------------------------------------------------------------------------------------------------------------------------
		// 写真のセルを描画
		//------------------------------------------------------------------------------------------------------------------------
		private void DGridPicture_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			// Same layout and locking as the file grid, using the picture lists.
			if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
			switch (e.ColumnIndex)
			{
				case 0: //info
					string dateText = pictures.Dates[e.RowIndex].ToString(Properties.Resources.FORMAT_DATETIME, Thread.CurrentThread.CurrentUICulture);
					if (pictures.Dates[e.RowIndex] == StringParse.ToDateTime("1900/1/1 0:0:0"))
					{
						dateText = Properties.Resources.STRING_NO_TIME_INFO;
					}
					e.Value = dateText + Environment.NewLine
												 + Environment.NewLine
												 + Path.Combine(pictures.Parents[e.RowIndex], pictures.Names[e.RowIndex]);
					break;
				case 1: //thumb
					if (e.RowIndex < pictures.Thumbs.Count)
					{
						lock (pictures.Thumbs[e.RowIndex])
						{
							switch (operationMode)
							{
								case OPERATION_MODE.NORMAL: e.Value = pictures.Thumbs[e.RowIndex]; break;
								case OPERATION_MODE.PROTECT: e.Value = AddProtectIcon(pictures.Thumbs[e.RowIndex], pictures.Paths[e.RowIndex]); break;
								case OPERATION_MODE.DELETE: e.Value = AddDeleteIcon(pictures.Thumbs[e.RowIndex], pictures.Paths[e.RowIndex]); break;
								default: break;
							}
						}
					}
					break;
				default:
					break;
			}
		}
		#endregion

		#region datagridview : DataGridView.CellClick Event

		private void DGridFile_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
		}

		/// <summary>
		/// Left clicks on data rows only. In protect or delete mode the click first changes the
		/// flag or selection and redraws that thumbnail, then plays the file unless a branch
		/// returned early.
		/// </summary>
		private void DGridFile_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left) return;
			if (e.RowIndex < 0) return;

			string videoPath = files.Paths[e.RowIndex];
			if (File.Exists(videoPath))
			{
				switch (operationMode)
				{
					case OPERATION_MODE.PROTECT:
						// NORMAL-folder files can neither be protected nor played from here while
						// in protect mode.
						if (NormalCheck(videoPath)) return;
						ProtectFile(videoPath);
						dGridFile.Rows[e.RowIndex].Cells[1].Value = AddProtectIcon(files.Thumbs[e.RowIndex], videoPath);
						break;
					case OPERATION_MODE.DELETE:
						try
						{
							var finfo = new FileInfo(videoPath);
							// Looks up by full path; a video missing from videoDic throws, the
							// catch logs it, nothing is selected and the file still plays.
							var infofile = videoDic[finfo.FullName].InfoFilePath;

							if (File.Exists(infofile))
							{
								var infoinfo = new FileInfo(infofile);
								infoinfo.IsReadOnly = finfo.IsReadOnly;
							}

							// Read-only files cannot be marked for deletion, and the click returns
							// before playing.
							if (finfo.IsReadOnly) return;

							if (videoDelete.ContainsKey(videoPath))
							{
								videoDelete.Remove(videoPath);
							}
							else
							{
								videoDelete.Add(videoPath, videoDic[videoPath]);
							}
							dGridFile.Rows[e.RowIndex].Cells[1].Value = AddDeleteIcon(files.Thumbs[e.RowIndex], videoPath);
						}
						catch (Exception er)
						{
							MainForm.Log.Write(er.ToString());
						}
						break;
					default: break;
				}
			}
			else
			{
				// A vanished file gets the placeholder back, but PlayItem is still called for it.
				files.Thumbs[e.RowIndex] = (Image)nullImg.Clone();
				dGridFile.Refresh();
			}
			PlayItem(e.RowIndex, PLAY_TARGET.FILE);
		}

		/// <summary>
		/// Takes focus only while the main form is active, so hovering never pulls focus from
		/// another window; the row gets the hover colors until CellMouseLeave restores them.
		/// </summary>
		private void DGridFile_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (Form.ActiveForm == MainForm.Instance)
			{
				FileList.Focus();
			}
			FileList.Rows[e.RowIndex].DefaultCellStyle.BackColor = cellColorMouseOver;
			FileList.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = cellColorMouseOver_Selected;
		}

		private void DGridFile_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			FileList.Rows[e.RowIndex].DefaultCellStyle.BackColor = cellColor;
			FileList.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = cellColor_Selected;
		}

		/// <summary>
		/// Explains, in protect mode only, why a NORMAL-folder row shows the ban icon.
		/// </summary>
		private void DGridFile_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
		{
			if (operationMode != OPERATION_MODE.PROTECT) return;
			if (!NormalCheck(files.Paths[e.RowIndex])) return;
			e.ToolTipText = Properties.Resources.STRING_TOOLTIP_NORMAL;
		}

		private void DGridEvent_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
		}

		/// <summary>
		/// Same handling as file clicks, except protect mode has no NORMAL-folder check, so any
		/// existing event file can be toggled.
		/// </summary>
		private void DGridEvent_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left) return;
			if (e.RowIndex < 0) return;

			string eventPath = events.Event[e.RowIndex].Path;
			if (File.Exists(eventPath))
			{
				switch (operationMode)
				{
					case OPERATION_MODE.PROTECT:
						ProtectFile(eventPath);
						dGridEvent.Rows[e.RowIndex].Cells[1].Value = AddProtectIcon(events.Thumbs[e.RowIndex], eventPath);
						break;
					case OPERATION_MODE.DELETE:
						try
						{
							var finfo = new FileInfo(eventPath);
							var infofile = videoDic[finfo.FullName].InfoFilePath;

							if (File.Exists(infofile))
							{
								var infoinfo = new FileInfo(infofile);
								infoinfo.IsReadOnly = finfo.IsReadOnly;
							}

							if (finfo.IsReadOnly) return;

							if (videoDelete.ContainsKey(eventPath))
							{
								videoDelete.Remove(eventPath);
							}
							else
							{
								videoDelete.Add(eventPath, videoDic[eventPath]);
							}
							dGridEvent.Rows[e.RowIndex].Cells[1].Value = AddDeleteIcon(events.Thumbs[e.RowIndex], eventPath);
						}
						catch (Exception er)
						{
							MainForm.Log.Write(er.ToString());
						}
						break;
					default:
						break;
				}
			}
			else
			{
				events.Thumbs[e.RowIndex] = (Image)nullImg.Clone();
				dGridEvent.Refresh();
			}
			PlayItem(e.RowIndex, PLAY_TARGET.EVENT);
		}

		private void DGridEvent_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (Form.ActiveForm == MainForm.Instance)
			{
				EventList.Focus();
			}
			EventList.Rows[e.RowIndex].DefaultCellStyle.BackColor = cellColorMouseOver;
			EventList.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = cellColorMouseOver_Selected;
		}

		private void DGridEvent_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			EventList.Rows[e.RowIndex].DefaultCellStyle.BackColor = cellColor;
			EventList.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = cellColor_Selected;
		}

		private void DGridPicture_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
		}

		/// <summary>
		/// Same pattern as file clicks, but photos have no info file, so delete mode only checks
		/// the photo's own read-only flag and uses pictureDic.
		/// </summary>
		private void DGridPicture_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left) return;
			if (e.RowIndex < 0) return;

			string picturePath = pictures.Paths[e.RowIndex];
			if (File.Exists(picturePath))
			{
				switch (operationMode)
				{
					case OPERATION_MODE.PROTECT:
						ProtectFile(picturePath);
						dGridPicture.Rows[e.RowIndex].Cells[1].Value = AddProtectIcon(pictures.Thumbs[e.RowIndex], picturePath);
						break;
					case OPERATION_MODE.DELETE:
						try
						{
							var finfo = new FileInfo(picturePath);
							if (finfo.IsReadOnly) return;

							if (pictureDelete.ContainsKey(picturePath))
							{
								pictureDelete.Remove(picturePath);
							}
							else
							{
								pictureDelete.Add(picturePath, pictureDic[picturePath]);
							}
							dGridPicture.Rows[e.RowIndex].Cells[1].Value = AddDeleteIcon(pictures.Thumbs[e.RowIndex], picturePath);
						}
						catch (Exception er)
						{
							MainForm.Log.Write(er.ToString());
						}
						break;
					default:
						break;
				}
			}
			else
			{
				pictures.Thumbs[e.RowIndex] = (Image)nullImg.Clone();
				dGridPicture.Refresh();
			}
			PlayItem(e.RowIndex, PLAY_TARGET.PICTURE);
		}

		private void DGridPicture_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (Form.ActiveForm == MainForm.Instance)
			{
				PictureList.Focus();
			}
			PictureList.Rows[e.RowIndex].DefaultCellStyle.BackColor = cellColorMouseOver;
			PictureList.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = cellColorMouseOver_Selected;
		}

		private void DGridPicture_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
		{
			PictureList.Rows[e.RowIndex].DefaultCellStyle.BackColor = cellColor;
			PictureList.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = cellColor_Selected;
		}
		#endregion

		/// <summary>
		/// Disposes the placeholder and designer components along with the control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				nullImg.Dispose();
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
