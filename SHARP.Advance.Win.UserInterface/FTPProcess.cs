/*
 * Wraps one secure-FTP client connection so callers can upload, download, create and remove server
 * files and directories, and build recursive listings of server and local trees into P0902List
 * collections. The constructor configures the client from the server, user and password plus
 * default port, timeout and passive settings, and callers then attach handlers and filters and
 * call the Do* and listing methods. Most server operations retry up to RetryCount more times after
 * a first failure, report through the FtpMessageLog event, and return false instead of throwing.
 * The allow patterns, exclude paths and cancel flag are shared state that decide which server
 * paths the listings and deletions touch. Release, or Dispose, frees the client, and members that
 * use it directly must be called before that.
 */
#region
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Dart.PowerTCP.SecureFtp;
using SHARP.Advance.Win.Common;
using System.Collections.Generic;
#endregion

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// Implements IDisposable explicitly, so Dispose is reachable only through the interface or a
	/// using block, and it just calls Release.
	/// </summary>
	public class FTPProcess : IDisposable
	{
		#region -- 定数宣言 --

		/// <summary>
		/// Counts extra attempts after a failed first try, so with the default an operation runs at
		/// most four times.
		/// </summary>
		public const int DEFAULT_RETRY_COUNT = 3;

		private const int FTP_SERVER_PORT = 21;

		private const int FTP_TIMEOUT = 30000;
		#endregion

		#region -- 変数宣言 --

		/// <summary>
		/// Backing delegate for FtpMessageLog; both the event accessor and
		/// SetEventHandlerFtpMessageLog add to it, and AddLog raises it.
		/// </summary>
		private FtpEventHandler _FtpMessageLog;
		/// <summary>
		/// Holds the directory the server reports after each successful DoCwd, not the argument
		/// that was passed.
		/// </summary>
		private string currentDirectory = string.Empty;
		private Ftp ftpTransfer = null;
		/// <summary>
		/// Lower-case extensions without a leading dot, filled once by the static constructor and
		/// searched by GetTransferMode.
		/// </summary>
		private static readonly List<string> BINARY_EXTENSION;
		/// <summary>
		/// Exact server paths; the listings and deletions skip any path equal to one of them.
		/// </summary>
		private List<string> excludePath = new List<string>();
		/// <summary>
		/// Regular expressions a server path must match; while the list is empty every non-empty
		/// path is allowed.
		/// </summary>
		private List<string> allowPath = new List<string>();
		/// <summary>
		/// Pairs of a regex kept in ServerFullPath and a permission string, searched in insertion
		/// order by GetDirectoryPermission.
		/// </summary>
		private P0902List dir_permission = new P0902List();
		/// <summary>
		/// Same layout as dir_permission, searched by GetFilePermission.
		/// </summary>
		private P0902List file_permission = new P0902List();
		private int retryCount = DEFAULT_RETRY_COUNT;
		/// <summary>
		/// Running byte totals from successful Put and Get calls; Clear does not reset them, so
		/// they add up across transfers.
		/// </summary>
		private long uploadSize = 0;
		private long downloadSize = 0;
		/// <summary>
		/// Checked at the start of every recursive server listing call, so setting it stops a walk
		/// at the next directory.
		/// </summary>
		private bool cancelFlg = false;

		private Logging _log;
		#endregion

		#region -- プロパティ定義 --

		private string ftpServer;

		private string ftpUseerId;

		private string ftpPassword;

		/// <summary>
		/// These defaults are copied into the client by the constructor; the matching property
		/// setters change both copies.
		/// </summary>
		private bool ftpPassive = true;

		private int ftpServerPort = 21;

		private int ftpTimeOut = 30000;

		#endregion

		#region -- 定義 --

		public event FtpEventHandler FtpMessageLog
		{
			add
			{
				_FtpMessageLog += value;
			}
			remove
			{
				_FtpMessageLog -= value;
			}
		}

		public int RetryCount
		{
			get { return this.retryCount; }
			set { this.retryCount = value; }
		}

		public long UploadSize
		{
			get { return this.uploadSize; }
		}

		public long DownloadSize
		{
			get { return this.downloadSize; }
		}

		public bool CancelFlg
		{
			get { return this.cancelFlg; }
			set { this.cancelFlg = value; }
		}

		public bool Connected
		{
			get
			{
				if (this.ftpTransfer != null)
				{
					return this.ftpTransfer.Connected;
				}

				return false;
			}
		}

		/// <summary>
		/// Pushes the value to the live client at once, so it needs the client that Release sets to
		/// null.
		/// </summary>
		public bool FtpPassive
		{
			get { return this.ftpPassive; }

			set
			{
				ftpPassive = value;

				ftpTransfer.Passive = value;
			}
		}

		public int FtpServerPort
		{
			get { return this.ftpServerPort; }

			set
			{
				ftpServerPort = value;

				ftpTransfer.ServerPort = value;
			}
		}

		public int FtpTimeOut
		{
			get { return this.ftpTimeOut; }

			set
			{
				ftpTimeOut = value;

				ftpTransfer.Timeout = value;
			}
		}
		#endregion

		#region -- コンストラクタ・デストラクタ --

		/// <summary>
		/// Applies transfer settings before server and credentials; files start in ASCII mode, and
		/// DoStore and DoRetr switch the mode per file.
		/// </summary>
		public FTPProcess(string server, string username, string password, Logging logging)
		{
			// FTP情報
			this.ftpServer = server;

			this.ftpUseerId = username;

			this.ftpPassword = password;

			// FTP設定一式
			ftpTransfer = new Ftp();

			ftpTransfer.ServerPort = this.ftpServerPort;

			ftpTransfer.Timeout = this.ftpTimeOut;

			ftpTransfer.Passive = this.ftpPassive;

			ftpTransfer.DoEvents = true;

			ftpTransfer.FileType = FileType.Ascii;

			ftpTransfer.StoreType = StoreType.None;

			ftpTransfer.Restart = false;

			ftpTransfer.MaxTransferRate = 0;

			// ログ
			this._log = logging;

			// FTPの初期化
			ftpTransfer.Server = ftpServer;
			ftpTransfer.Username = this.ftpUseerId;
			ftpTransfer.Password = this.ftpPassword;

			// 除外パスのクリア
			this.Clear();

			this._log.Debug("FTP Process Start");
		}

		/// <summary>
		/// Empties the filters and permission tables only; the byte counters and the cancel flag
		/// keep their values.
		/// </summary>
		public void Clear()
		{
			if (this.excludePath != null) { this.excludePath.Clear(); }
			if (this.allowPath != null) { this.allowPath.Clear(); }
			if (this.dir_permission != null) { this.dir_permission.Clear(); }
			if (this.file_permission != null) { this.file_permission.Clear(); }
		}

		/// <summary>
		/// Disposes the client and sets it to null, logging instead of rethrowing any error;
		/// afterwards Connected returns false.
		/// </summary>
		public void Release()
		{
			try
			{
				this.Clear();
				if (this.ftpTransfer != null)
				{
					this.ftpTransfer.Dispose();
					this.ftpTransfer = null;
				}
			}
			catch (Exception ex)
			{
				this._log.Error(ex);
			}
		}

		/// <summary>
		/// Subscribes straight to the client's event, so this and the next two methods must run
		/// while the client exists.
		/// </summary>
		public void SetEventHandlerFtpConnectedChanged(EventHandler e)
		{
			this.ftpTransfer.ConnectedChanged += e;
		}

		public void SetEventHandlerFtpTrace(SegmentEventHandler e)
		{
			this.ftpTransfer.Trace += e;
		}

		public void SetEventHandlerProgress(FtpProgressEventHandler e)
		{
			this.ftpTransfer.Progress += e;
		}

		public void SetEventHandlerFtpMessageLog(FtpEventHandler e)
		{
			this._FtpMessageLog += e;
		}

		#endregion

		#region -- イベント --
		/// <summary>
		/// Raises the message event only when something is subscribed, passing this instance as the
		/// sender.
		/// </summary>
		private void AddLog(string entryLog)
		{
			if (this._FtpMessageLog != null)
			{
				this._FtpMessageLog(this, new FtpEventArgs(entryLog));
			}
		}
		#endregion

		#region -- メソッド --
		/// <summary>
		/// Logs the exception when one is given, but shows the generic error dialog even when ex is
		/// null.
		/// </summary>
		private void ShowErrorMsg(Exception ex)
		{
			if (ex != null)
			{
				this._log.Error(ex);
			}

			AdvanceMessageBox msgBox = new AdvanceMessageBox();
			msgBox.ShowUnKnownError(this);
		}

		#region -- キープライブメソッド

		/// <summary>
		/// 疎通
		/// </summary>
		public bool DoNoop()
		{
			try
			{
				// The reply is discarded; success means only that the command did not throw, and
				// the failure message asks the user to check host, user ID and password.
				Invoke results = this.ftpTransfer.Invoke(FtpCommand.Noop);
			}
			catch (Exception ex)
			{
				this._log.Error(ex);

				// メッセージ出力
				this.AddLog("接続に失敗しました。" + Environment.NewLine + "接続先、ユーザーID、パスワードを確認してください。");
				return false;

			}

			return true;
		}
		#endregion

		#region -- ディレクトリパーミッション操作メソッド

		/// <summary>
		/// Change Dir Permission
		/// </summary>
		public bool DoChmod(string path, string permission)
		{
			try
			{
				// An empty or null permission means nothing to apply, so it counts as success
				// without contacting the server.
				if (string.IsNullOrEmpty(permission))
				{
					// 指定なしは見送る
					return true;
				}

				// CHMOD goes through QUOTE, and the FTP component sends it as SITE CHMOD. A
				// failure is only logged at debug level and returns false.
				string cmdText = string.Format("CHMOD {0} {1}", permission, path);
				this.ftpTransfer.Invoke(FtpCommand.Quote, cmdText);
			}
			catch (Exception ex)
			{
				this._log.Debug(ex);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Change file Permission Default
		/// </summary>
		public bool DoUmask(string mask)
		{
			try
			{
			}
			catch (Exception ex)
			{
				this._log.Error(ex);
				return false;
			}
			return true;
		}
		#endregion

		#region -- ディレクトリ操作メソッド

		/// <summary>
		/// カレントディレクトリ変更
		/// </summary>
		public bool DoCwd(string dir)
		{
			try
			{
				// Any failure here returns false without logging, because DoMkdir uses this call
				// as an existence test.
				this.ftpTransfer.Invoke(FtpCommand.ChangeWorkingDirectory, dir);

				this.currentDirectory = this.ftpTransfer.GetDirectory();
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// ディレクトリ作成
		/// </summary>
		public bool DoMkdir(string dir)
		{
			try
			{
				// A successful change means the directory already exists, so nothing is created
				// and the working directory is left inside it.
				bool doresult = DoCwd(dir);
				if (!doresult)
				{
					try
					{
						this.ftpTransfer.Invoke(FtpCommand.MakeDir, dir);
					}
					catch (Exception ex)
					{
						this._log.Error(ex);

						this.AddLog("make directory error! retry start : " + dir);

						bool isError = true;

						// With RetryCount 3, a failed first MKD is followed by up to three more,
						// and the first success ends the loop.
						for (int i = 1; i <= this.retryCount; i++)
						{
							try
							{
								this.ftpTransfer.Invoke(FtpCommand.MakeDir, dir);
								isError = false;
								break;
							}
							catch (Exception e)
							{
								this._log.Error(e);
								if (i <= this.retryCount)
								{
									this.AddLog("retry (" + i.ToString() + ") error. continue ");
								}
							}
						}

						if (isError)
						{
							this.AddLog("make directory retry error. " + dir);
							return false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				this._log.Error(ex);
				return false;
			}
			return true;
		}

		/// <summary>
		/// ディレクトリ削除
		/// </summary>
		public bool DoRmdir(string path)
		{
			try
			{
				// Paths failing the allow patterns or listed as excluded return true, so callers
				// such as a batch delete treat them as done and carry on.
				if (!IsAllow(path)) { return true; }

				if (IsExclude(path, false)) { return true; }

				Dart.PowerTCP.SecureFtp.Invoke results = this.ftpTransfer.Invoke(FtpCommand.RemoveDir, path);
			}
			catch (Exception ex)
			{
				// The filter checks sit inside the same try, so any exception in them also leads
				// into this retry loop.
				this._log.Error(ex);

				this.AddLog("remove directory error! retry start : " + path);

				bool isError = true;

				for (int i = 1; i <= this.retryCount; i++)
				{
					try
					{
						Dart.PowerTCP.SecureFtp.Invoke results = this.ftpTransfer.Invoke(FtpCommand.RemoveDir, path);
						isError = false;
						break;
					}
					catch (Exception e)
					{
						this._log.Error(e);
						if (i <= this.retryCount)
						{
							this.AddLog("retry (" + i.ToString() + ") error. continue ");
						}
					}
				}

				if (isError)
				{
					this.AddLog("remove directory retry error. " + path);
					return false;
				}
			}
			return true;
		}
		#endregion

		#region -- ファイル操作メソッド
		public bool DoDelete(string path)
		{
			try
			{
				if (!IsAllow(path)) { return true; }

				if (IsExclude(path, false)) { return true; }

				// A filtered path never reaches the server; only a thrown error starts the retries
				// below.
				Dart.PowerTCP.SecureFtp.FtpFile[] results = this.ftpTransfer.Delete(path, false, false);
			}
			catch (Exception ex)
			{
				this._log.Error(ex);

				this.AddLog("delete error! retry start : " + path);

				bool isError = true;

				for (int i = 1; i <= this.retryCount; i++)
				{
					try
					{
						Dart.PowerTCP.SecureFtp.FtpFile[] results = this.ftpTransfer.Delete(path, false, false);
						isError = false;
						break;
					}
					catch (Exception e)
					{
						this._log.Error(e);
						if (i <= this.retryCount)
						{
							this.AddLog("retry (" + i.ToString() + ") error. continue ");
						}
					}
				}

				if (isError)
				{
					this.AddLog("delete retry error. " + path);
					return false;
				}
			}
			return true;
		}

		public bool DoStore(string localFilePath, string serverFilePath, P0902List.TRANSFER_MODE transfer_mode)
		{
			FtpFile tempFile = null;
			try
			{
				// Sets the client's file type and also sends TYPE explicitly; the retry loop only
				// repeats Put, relying on the file type already set here.
				if (transfer_mode == P0902List.TRANSFER_MODE.BINARY)
				{
					ftpTransfer.FileType = FileType.Binary;
					ftpTransfer.Invoke(FtpCommand.Transmission, "TYPE I");
				}
				else
				{
					ftpTransfer.FileType = FileType.Ascii;
					ftpTransfer.Invoke(FtpCommand.Transmission, "TYPE A");
				}
				tempFile = ftpTransfer.Put(localFilePath, serverFilePath);
			}
			catch (Exception ex)
			{
				#region catch 1
				this._log.Error(ex);

				this.AddLog("upload error! retry start : " + localFilePath);

				bool isError = true;

				for (int i = 1; i <= this.retryCount; i++)
				{
					try
					{
						tempFile = ftpTransfer.Put(localFilePath, serverFilePath);
						isError = false;
						break;
					}
					catch (Exception e)
					{
						this._log.Error(e);
						if (i <= this.retryCount)
						{
							this.AddLog("retry (" + i.ToString() + ") error. continue ");
						}
					}
				}

				if (isError)
				{
					this.AddLog("upload retry error. " + localFilePath);
					return false;
				}
				#endregion
			}

			// Reached only after some Put succeeded, so tempFile holds the transferred file whose
			// Count is added to the upload total.
			this.uploadSize += tempFile.Count;

			return true;
		}

		public bool DoRetr(string serverFilePath, string localFilePath, P0902List.TRANSFER_MODE transfer_mode)
		{
			FtpFile tempFile = null;
			try
			{
				// Unlike DoStore, only the client's file type is set and no TYPE command is sent.
				if (transfer_mode == P0902List.TRANSFER_MODE.BINARY)
				{
					ftpTransfer.FileType = FileType.Binary;
				}
				else
				{
					ftpTransfer.FileType = FileType.Ascii;
				}
				tempFile = ftpTransfer.Get(serverFilePath, localFilePath);
			}
			catch (Exception ex)
			{
				#region catch 1
				this._log.Error(ex);

				this.AddLog("download error! retry start : " + serverFilePath);

				bool isError = true;

				for (int i = 1; i <= this.retryCount; i++)
				{
					try
					{
						tempFile = ftpTransfer.Get(serverFilePath, localFilePath);
						isError = false;
						break;
					}
					catch (Exception e)
					{
						this._log.Error(e);
						if (i <= this.retryCount)
						{
							this.AddLog("retry (" + i.ToString() + ") error. continue ");
						}
					}
				}

				if (isError)
				{
					this.AddLog("download retry error. " + serverFilePath);
					return false;
				}
				#endregion
			}

			// Reached only after some Get succeeded; its Count is added to the download total.
			this.downloadSize += tempFile.Count;

			return true;
		}
		#endregion

		/// <summary>
		/// Passes each entry's ServerFullPath to DoMkdir in list order and stops at the first
		/// false, leaving directories already made in place.
		/// </summary>
		public bool DoMkdirAll(P0902List list)
		{
			foreach (P0902Data dirdata in list)
			{
				bool doresult = this.DoMkdir(dirdata.ServerFullPath);
				if (!doresult)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Stops at the first failed delete; entries skipped by the filters count as success.
		/// </summary>
		public bool DoDeleteAll(P0902List list)
		{
			foreach (P0902Data dirdata in list)
			{
				bool doresult = this.DoDelete(dirdata.ServerFullPath);
				if (!doresult)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Aborts a running transfer before closing, and does nothing while disconnected; errors
		/// are only logged.
		/// </summary>
		public void DoClose()
		{
			try
			{
				if (this.ftpTransfer.Connected)
				{
					if (this.ftpTransfer.Busy)
					{
						//中断する
						this.ftpTransfer.AbortTransfer();
					}
					//接続終了する
					this.ftpTransfer.Close();
				}
			}
			catch (Exception ex)
			{
				this._log.Error(ex);
			}
		}

		/// <summary>
		/// Sets the cancel flag before aborting, so a listing walk stops too; the flag stays set
		/// until a caller clears it through CancelFlg, and until then listing calls return false at
		/// once.
		/// </summary>
		public void DoAbortProcess()
		{
			try
			{
				cancelFlg = true;

				if (this.ftpTransfer.Busy)
				{
					//中断する
					this.ftpTransfer.AbortTransfer();
				}
			}
			catch (Exception ex)
			{
				this._log.Error(ex);
			}
		}
		#region -- メソッド_ファイル一覧取得 --

		/// <summary>
		/// ディレクトリ・ファイルのリストをdesc的に取得する
		/// </summary>
		public bool GetServerDirectoryFileDesc(string path, P0902List dir, P0902List file)
		{
			Listing filelist = null;

			#region -- 一覧取得 --
			if (this.cancelFlg)
			{
				return false;
			}

			try
			{
				bool result = DoCwd(path);
				if (!result)
				{
					// An unreachable directory is skipped silently and the walk goes on with its
					// siblings.
					return true;
				}

				try
				{
					// Lists the working directory just set by DoCwd, which is why the empty path
					// is passed.
					filelist = this.ftpTransfer.List("", true);
				}
				catch (Exception ex)
				{
					this._log.Error(ex);

					bool isError = true;

					for (int i = 1; i <= this.retryCount; i++)
					{
						try
						{
							filelist = this.ftpTransfer.List("", true);
							isError = false;
							break;
						}
						catch (Exception e)
						{
							this._log.Error(e);
						}
					}

					if (isError)
					{
						// Thrown into the outer catch, which logs it, reports its message through
						// AddLog and returns false.
						throw new AdvanceException("サイトのファイル一覧取得に失敗しました。");
					}
				}
			}
			catch (Exception ex)
			{
				this._log.Error(ex);
				this.AddLog(ex.Message);
				return false;
			}
			#endregion

			// A Raw listing could not be split into entries, so it is logged and treated as a
			// failure.
			if (filelist.Format != ListingFormat.Raw)
			{
				#region -- ディレクトリ --
				foreach (ListEntry entry in filelist)
				{
					if (entry.Type == EntryType.Directory && entry.Name != "." && entry.Name != "..")
					{
						// Child paths are joined with a single slash, so "/www" and "sub" give
						// "/www/sub".
						string fullpath = path + "/" + entry.Name;
						if (!IsAllow(fullpath) || IsExclude(fullpath, false))
						{
							continue;
						}
						// The recursion moves the server's working directory, which is harmless
						// because this loop walks the listing it has already fetched.
						if (!GetServerDirectoryFileDesc(fullpath, dir, file))
						{
							return false;
						}

						P0902Data temp = new P0902Data();
						temp.Name = entry.Name;
						temp.ServerFullPath = fullpath;
						temp.Type = entry.Type;
						temp.FileSize = entry.Size;
						temp.Permission = ConvertPermissionsString(entry.Permissions);
						temp.LastUpdate = ConvertDateString(entry.TimeStamp);
						dir.Add(temp);

					}
				}

				#endregion

				#region -- ファイル --
				foreach (ListEntry entry in filelist)
				{
					// Links are collected with the files, but only plain files get a transfer
					// mode; links keep the P0902Data default.
					if (entry.Type == EntryType.File || entry.Type == EntryType.Link)
					{
						string fullpath = path + "/" + entry.Name;
						if (!IsAllow(fullpath) || IsExclude(fullpath, false))
						{
							continue;
						}

						P0902Data temp = new P0902Data();
						temp.Name = entry.Name;
						temp.ServerFullPath = fullpath;
						temp.Type = entry.Type;
						temp.FileSize = entry.Size;
						temp.Permission = ConvertPermissionsString(entry.Permissions);
						temp.LastUpdate = ConvertDateString(entry.TimeStamp);
						if (entry.Type == EntryType.File)
						{
							temp.TransferMode = GetTransferMode(Path.GetExtension(entry.Name));
						}
						file.Add(temp);
					}
				}
				#endregion
			}
			else
			{
				// An empty raw text is not logged, but the result is still false.
				if (filelist.ToString() != string.Empty)
				{
					this._log.Error(filelist.ToString());
				}
				return false;
			}

			return true;
		}

		/// <summary>
		/// ディレクトリ・ファイルのリストをasc的に取得する
		/// </summary>
		public bool GetServerDirectoryFileAsc(string path, P0902List dir, P0902List file)
		{
			Listing filelist = null;

			#region -- 一覧取得 --
			if (this.cancelFlg)
			{
				return false;
			}

			try
			{
				bool result = DoCwd(path);
				if (!result)
				{
					return true;
				}

				try
				{
					filelist = this.ftpTransfer.List("", true);
				}
				catch (Exception ex)
				{
					this._log.Error(ex);

					bool isError = true;

					for (int i = 1; i <= this.retryCount; i++)
					{
						try
						{
							filelist = this.ftpTransfer.List("", true);
							isError = false;
							break;
						}
						catch (Exception e)
						{
							this._log.Error(e);
						}
					}

					if (isError)
					{
						throw new AdvanceException("サイトのファイル一覧取得に失敗しました。");
					}
				}
			}
			catch (Exception ex)
			{
				this._log.Error(ex);
				this.AddLog(ex.Message);
				return false;
			}
			#endregion

			if (filelist.Format != ListingFormat.Raw)
			{
				#region -- ファイル --
				foreach (ListEntry entry in filelist)
				{
					if (entry.Type == EntryType.File || entry.Type == EntryType.Link)
					{
						string fullpath = path + "/" + entry.Name;
						if (!IsAllow(fullpath) || IsExclude(fullpath, false))
						{
							continue;
						}

						P0902Data temp = new P0902Data();
						temp.Name = entry.Name;
						temp.ServerFullPath = fullpath;
						temp.Type = entry.Type;
						temp.FileSize = entry.Size;
						temp.Permission = ConvertPermissionsString(entry.Permissions);
						temp.LastUpdate = ConvertDateString(entry.TimeStamp);
						if (entry.Type == EntryType.File)
						{
							temp.TransferMode = GetTransferMode(Path.GetExtension(entry.Name));
						}
						file.Add(temp);
					}
				}
				#endregion

				#region -- ディレクトリ --
				foreach (ListEntry entry in filelist)
				{
					if (entry.Type == EntryType.Directory && entry.Name != "." && entry.Name != "..")
					{
						string fullpath = path + "/" + entry.Name;
						if (!IsAllow(fullpath) || IsExclude(fullpath, false))
						{
							continue;
						}

						P0902Data temp = new P0902Data();
						temp.Name = entry.Name;
						temp.ServerFullPath = fullpath;
						temp.Type = entry.Type;
						temp.FileSize = entry.Size;
						temp.Permission = ConvertPermissionsString(entry.Permissions);
						temp.LastUpdate = ConvertDateString(entry.TimeStamp);
						dir.Add(temp);
						// Unlike the Desc variant, the directory entry is added before its
						// children. The recursion calls GetServerDirectoryFileAsc, so every level
						// follows the Asc order.
						if (!GetServerDirectoryFileAsc(fullpath, dir, file))
						{
							return false;
						}
					}
				}
				#endregion
			}
			else
			{
				if (filelist.ToString() != string.Empty)
				{
					this._log.Error(filelist.ToString());
				}
				return false;
			}

			return true;
		}

		/// <summary>
		/// UNIXシステムのパーミッションの表記を数字に変更する
		/// </summary>
		public static string ConvertPermissionsString(string entry)
		{
			if (string.IsNullOrEmpty(entry))
			{
				return string.Empty;
			}

			string result = string.Empty;

			entry = entry.Substring(1, entry.Length - 1);

			for (int j = 0; j < 3; j++)
			{
				int digit = 0;
				if (entry.Substring(j * 3, 1) == "r")
				{
					digit += 4;
				}
				if (entry.Substring(j * 3 + 1, 1) == "w")
				{
					digit += 2;
				}
				if (entry.Substring(j * 3 + 2, 1) == "x")
				{
					digit += 1;
				}
				result += digit.ToString();
			}

			return result;
		}

		/// <summary>
		/// PowerTCPから来る日付文字列を変換
		/// </summary>
		public static DateTime ConvertDateString(string RawData)
		{
			DateTime convDate;

			if (string.IsNullOrEmpty(RawData))
			{
				return DateTime.Now;
			}

			try
			{
				// Collapses the double space listings use to pad single-digit days, so index 2 is
				// the time or year.
				string[] splitData = RawData.Replace("  ", " ").Split(' ');
				//年代がない場合は、自動で年代を付けてしまう
				if (splitData[2].IndexOf(":") != -1)
				{
					string newyear = DateTime.Now.Year.ToString();
					// Convert.ToDateTime parses with the current culture, so month names must be
					// readable in it or the catch returns now.
					convDate = Convert.ToDateTime(splitData[0] + " " + splitData[1] + " " + newyear + " " + splitData[2]);
					//日付は未来にならないように
					if (convDate > DateTime.Now)
						convDate = convDate.Subtract(new TimeSpan(365, 0, 0, 0));
				}
				else
				{
					string year = splitData[2];
					splitData[2] = "12:00";
					convDate = Convert.ToDateTime(splitData[0] + " " + splitData[1] + " " + year + " " + splitData[2]);
				}
			}
			catch
			{
				convDate = DateTime.Now;
			}
			return convDate;
		}
		#endregion

		#region -- レギュラー文字列管理
		public void AddExcludePath(string path)
		{
			this.excludePath.Add(path);
		}

		public void ClearExcludePath()
		{
			this.excludePath.Clear();
		}

		/// <summary>
		/// True means prefix matching against each entry, false means exact equality; every call in
		/// this class passes false.
		/// </summary>
		private bool IsExclude(string value, bool pattern_macht)
		{
			if (string.IsNullOrEmpty(value))
			{
				return false;
			}

			if (this.excludePath.Count <= 0)
			{
				return false;
			}

			if (pattern_macht)
			{
				foreach (string line in this.excludePath)
				{
					// Under prefix matching, an entry "/www/tmp" excludes "/www/tmp/a.txt".
					if (line == value.Substring(0, line.Length))
					{
						return true;
					}
				}
			}
			else
			{
				if (this.excludePath.IndexOf(value) >= 0)
				{
					return true;
				}
			}
			return false;
		}

		public void AddAllowPath(string path)
		{
			this.allowPath.Add(path);
		}

		public void ClearAllowPath()
		{
			this.allowPath.Clear();
		}

		/// <summary>
		/// An empty value is never allowed; patterns are unanchored regexes, so "img" matches any
		/// path containing it.
		/// </summary>
		private bool IsAllow(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return false;
			}

			if (this.allowPath.Count <= 0)
			{
				return true;
			}

			foreach (string line in this.allowPath)
			{
				if (Regex.IsMatch(value, line))
				{
					return true;
				}
			}

			return false;
		}
		#endregion

		#region -- ディレクトリパーミッション管理
		/// <summary>
		/// Returns the permission of the first pattern that matches, in insertion order, or an
		/// empty string, which DoChmod skips.
		/// </summary>
		public string GetDirectoryPermission(string path)
		{
			// 指定されたPathに一致するか調査して、その値を返却する
			foreach (P0902Data data in this.dir_permission)
			{
				if (Regex.IsMatch(path, data.ServerFullPath, RegexOptions.Compiled))
				{
					return data.Permission;
				}
			}
			return string.Empty;
		}

		public string GetFilePermission(string path)
		{
			// 指定されたPathに一致するか調査して、その値を返却する
			foreach (P0902Data data in this.file_permission)
			{
				if (Regex.IsMatch(path, data.ServerFullPath, RegexOptions.Compiled))
				{
					return data.Permission;
				}
			}
			return string.Empty;
		}

		public void AddDirPermission(string path, string permission)
		{
			this.dir_permission.Add(path, permission);
		}

		public void AddFilePermission(string path, string permission)
		{
			this.file_permission.Add(path, permission);
		}

		public void ClearDirPermission()
		{
			this.dir_permission.Clear();
		}

		public void ClearFilePermission()
		{
			this.file_permission.Clear();
		}
		#endregion

		#region -- 転送モードを算出 --
		/// <summary>
		/// Case and a leading dot are ignored, so ".JPG" gives BINARY; a missing or unlisted
		/// extension, such as ".txt", gives ASCII.
		/// </summary>
		public static P0902List.TRANSFER_MODE GetTransferMode(string extension)
		{
			if (string.IsNullOrEmpty(extension))
			{
				return P0902List.TRANSFER_MODE.ASCII;
			}

			string inExtension = extension;
			if (extension.StartsWith("."))
			{
				inExtension = extension.Substring(1);
			}


			if (BINARY_EXTENSION.IndexOf(inExtension.ToLower()) < 0)
			{
				return P0902List.TRANSFER_MODE.ASCII;
			}

			return P0902List.TRANSFER_MODE.BINARY;
		}

		/// <summary>
		/// Fills only LocalFullPath, not ServerFullPath, and picks the transfer mode from the local
		/// extension.
		/// </summary>
		private static P0902Data GetLocalFileData(string path)
		{
			P0902Data result = new P0902Data();

			FileInfo fi = new FileInfo(path);

			result.LocalFullPath = fi.FullName;

			result.Name = fi.Name;

			result.Type = EntryType.File;

			result.FileSize = fi.Length;

			result.LastUpdate = fi.LastWriteTime;

			result.TransferMode = GetTransferMode(fi.Extension);

			return result;
		}

		/// <summary>
		/// Directories are recorded with size 0, so they add nothing to the size totals.
		/// </summary>
		private static P0902Data GetLocalDirectoryData(string path)
		{
			P0902Data result = new P0902Data();

			DirectoryInfo di = new DirectoryInfo(path);

			result.LocalFullPath = di.FullName;

			result.Name = di.Name;

			result.Type = EntryType.Directory;

			result.FileSize = 0;

			result.LastUpdate = di.LastWriteTime;

			return result;
		}

		/// <summary>
		/// Adds each directory's files before descending, with no filters, and adds every file size
		/// to localFileSize without resetting it; a missing path adds nothing.
		/// </summary>
		public static void GetLocalDirectoryFile(string path, ref long localFileSize, P0902List dir, P0902List file)
		{
			if (!Directory.Exists(path))
			{
				return;
			}

			string[] localfiles = Directory.GetFiles(path);
			for (int i = 0; i < localfiles.Length; i++)
			{
				string localfilepath = localfiles[i];
				P0902Data localdata = GetLocalFileData(localfilepath);
				localFileSize += localdata.FileSize;
				file.Add(localdata);
			}

			localfiles = Directory.GetDirectories(path);
			for (int i = 0; i < localfiles.Length; i++)
			{
				string localdirpath = localfiles[i];
				dir.Add(GetLocalDirectoryData(localdirpath));
				GetLocalDirectoryFile(localdirpath, ref localFileSize, dir, file);
			}
		}

		/// <summary>
		/// Visits subdirectories first and adds each after its contents, the local mirror of the
		/// server Desc walk; an excluded directory drops its whole subtree, excluded files add no
		/// size, and null exclusion lists exclude nothing.
		/// </summary>
		public static void GetLocalDirectoryFileDesc(string path, ref long localFileSize, P0902List dir, P0902List file, List<string> excludeDir, List<string> excludeFile)
		{
			if (!Directory.Exists(path))
			{
				return;
			}

			string[] localfiles = Directory.GetDirectories(path);
			for (int i = 0; i < localfiles.Length; i++)
			{
				string localdirpath = localfiles[i];
				bool isExclude = false;
				if (excludeDir != null)
				{
					foreach (string ex in excludeDir)
					{
						if (Regex.IsMatch(localdirpath, ex))
						{
							isExclude = true;
							break;
						}
					}
				}

				if (!isExclude)
				{
					GetLocalDirectoryFileDesc(localdirpath, ref localFileSize, dir, file, excludeDir, excludeFile);
					// Added after the recursion, so for x/y/z the list holds x/y/z before x/y.
					dir.Add(GetLocalDirectoryData(localdirpath));
				}
			}

			localfiles = Directory.GetFiles(path);
			for (int i = 0; i < localfiles.Length; i++)
			{
				string localfilepath = localfiles[i];
				bool isExclude = false;
				if (excludeFile != null)
				{
					foreach (string ex in excludeFile)
					{
						// Each pattern is a regex tested against the full local path, not just the
						// file name.
						if (Regex.IsMatch(localfilepath, ex))
						{
							isExclude = true;
							break;
						}
					}
				}
				if (!isExclude)
				{
					P0902Data localdata = GetLocalFileData(localfilepath);
					localFileSize += localdata.FileSize;
					file.Add(localdata);
				}
			}
		}
		#endregion

		#region - Dispose when Disconnect -

		void IDisposable.Dispose()
		{
			this.Release();
		}
		#endregion

		#endregion

		#region ref 初期化宣言
		/// <summary>
		/// Runs once before first use of the class, so GetTransferMode always finds the list
		/// filled.
		/// </summary>
		static FTPProcess()
		{
			// 初期化
			BINARY_EXTENSION = new List<string>(new string[] {"jpg","jpeg","png","gif","bmp","tiff","psd",
																																									 "doc","xls","ppt","docx","xlsx",
																																									 "pptx","pdf","rdf","mpg","wmv","avi",
																																									 "mov","amc","mp3","wav","swf","lzh",
																																									 "zip","rar"});
		}
    #endregion
	}
}
