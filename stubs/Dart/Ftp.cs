// Stands in for the Ftp component of Dart PowerTCP SecureFtp (Dart.PowerTCP.SecureFtp.Ftp), with only
// the members that FTPProcess uses. The FTP work is handed to the FluentFTP package.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using FluentFTP;
using FluentFTP.Exceptions;

namespace Dart.PowerTCP.SecureFtp
{
	/// <summary>
	/// FTP クライアント。最初のコマンドで接続・ログインし、Close で切断する。
	/// </summary>
	public class Ftp : IDisposable, IProgress<FtpProgress>
	{
		private AsyncFtpClient client;
		private CancellationTokenSource cancel;
		private Task running;
		private List<string> listed;

		public string Server { get; set; }

		public string Username { get; set; }

		public string Password { get; set; }

		public int ServerPort { get; set; } = 21;

		/// <summary>
		/// 接続・応答・データ転送の待ち時間 (ミリ秒)
		/// </summary>
		public int Timeout { get; set; } = 30000;

		public bool Passive { get; set; } = true;

		/// <summary>
		/// true なら、待っている間も画面のメッセージを処理する
		/// </summary>
		public bool DoEvents { get; set; }

		public FileType FileType { get; set; }

		/// <summary>
		/// StoreType is never read in this stub, so an upload always replaces the remote file. The
		/// Dart component can append or store uniquely by it.
		/// </summary>
		public StoreType StoreType { get; set; }

		/// <summary>
		/// Restart is never read in this stub, so a transfer always starts from the beginning. The
		/// Dart component resumes a transfer when it is true.
		/// </summary>
		public bool Restart { get; set; }

		/// <summary>
		/// 転送速度の上限。0 は無制限 (FluentFTP の既定) で、呼び出し側は 0 しか設定しない。
		/// </summary>
		public long MaxTransferRate { get; set; }

		public bool Connected
		{
			get { return client != null && client.IsConnected; }
		}

		/// <summary>
		/// コマンドまたは転送の実行中
		/// </summary>
		public bool Busy
		{
			get { return running != null; }
		}

		public event EventHandler ConnectedChanged;

		/// <summary>
		/// 制御接続で送ったコマンドと受けた応答、1 行ごと。パスワードは FluentFTP が伏せる。
		/// </summary>
		public event SegmentEventHandler Trace;

		public event FtpProgressEventHandler Progress;

		public Invoke Invoke(FtpCommand command)
		{
			return Invoke(command, null);
		}

		/// <summary>
		/// コマンドを 1 つ送る。失敗応答なら FtpCommandException。
		/// </summary>
		public Invoke Invoke(FtpCommand command, string args)
		{
			string line;
			switch (command)
			{
				case FtpCommand.Noop: line = "NOOP"; break;
				case FtpCommand.ChangeWorkingDirectory: line = "CWD " + args; break;
				case FtpCommand.MakeDir: line = "MKD " + args; break;
				case FtpCommand.RemoveDir: line = "RMD " + args; break;
				default:
					// Quote / Transmission はそのまま送る。CHMOD は SITE コマンドとして送る。
					line = Regex.IsMatch(args, @"^CHMOD\s", RegexOptions.IgnoreCase) ? "SITE " + args : args;
					break;
			}
			FtpReply reply = Run(t => client.Execute(line, t));
			if (!reply.Success)
			{
				throw new FtpCommandException(reply);
			}
			return new Invoke();
		}

		public string GetDirectory()
		{
			return Run(t => client.GetWorkingDirectory(t));
		}

		public FtpFile Put(string localPath, string remotePath)
		{
			FtpStatus status = Run(t =>
			{
				client.Config.UploadDataType = DataType;
				return client.UploadFile(localPath, remotePath, FtpRemoteExists.NoCheck, false, FtpVerify.None, this, t);
			});
			if (status != FtpStatus.Success)
			{
				throw new FtpException("Upload " + status + ": " + localPath);
			}
			return new FtpFile(new FileInfo(localPath).Length);
		}

		public FtpFile Get(string remotePath, string localPath)
		{
			// ASCII では進行通知を渡さない: FluentFTP は通知用に SIZE で得た長さで読み込みを打ち切り、
			// 改行の変換で長くなったファイルが切れる。
			FtpStatus status = Run(t =>
			{
				client.Config.DownloadDataType = DataType;
				return client.DownloadFile(localPath, remotePath, FtpLocalExists.Overwrite, FtpVerify.None, FileType == FileType.Binary ? this : null, t);
			});
			if (status != FtpStatus.Success)
			{
				throw new FtpException("Download " + status + ": " + remotePath);
			}
			return new FtpFile(new FileInfo(localPath).Length);
		}

		/// <summary>
		/// ファイルを 1 つ削除する (DELE)。呼び出し側は二つの bool を常に false で渡す。
		/// </summary>
		public FtpFile[] Delete(string remotePath, bool recursive, bool directories)
		{
			Run(async t => { await client.DeleteFile(remotePath, t); return 0; });
			return new FtpFile[] { new FtpFile(0) };
		}

		/// <summary>
		/// path (空ならカレントディレクトリ) の一覧 (LIST)。呼び出し側は full を常に true で渡す。
		/// FluentFTP が解析できなかった行があれば Format は Raw。
		/// </summary>
		public Listing List(string path, bool full)
		{
			List<string> lines = listed = new List<string>();
			FtpListItem[] items = Run(t => client.GetListing(path, FtpListOption.ForceList, t));
			listed = null;
			List<ListEntry> entries = new List<ListEntry>();
			foreach (FtpListItem item in items)
			{
				entries.Add(new ListEntry
				{
					Type = item.Type == FtpObjectType.Directory ? EntryType.Directory : item.Type == FtpObjectType.Link ? EntryType.Link : EntryType.File,
					Name = item.Name,
					Size = item.Size,
					Permissions = item.RawPermissions ?? string.Empty,
					TimeStamp = UnixDate(item),
				});
			}
			// "total n" と "." ".." は項目にならない
			int unparsed = lines.FindAll(l => !Regex.IsMatch(l, @"^total \d+$|\s\.\.?$")).Count - items.Length;
			return new Listing(entries, string.Join("\r\n", lines), unparsed > 0 ? ListingFormat.Raw : ListingFormat.Unix);
		}

		/// <summary>
		/// 実行中の転送を止める
		/// </summary>
		public void AbortTransfer()
		{
			if (cancel != null)
			{
				cancel.Cancel();
			}
		}

		/// <summary>
		/// 実行中のコマンドが終わるのを待って切断する
		/// </summary>
		public void Close()
		{
			if (client == null)
			{
				return;
			}
			Wait(running);
			try
			{
				Wait(async t => { await client.Disconnect(t); return 0; });
			}
			finally
			{
				client.Dispose();
				client = null;
				ConnectedChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public void Dispose()
		{
			Close();
		}

		void IProgress<FtpProgress>.Report(FtpProgress value)
		{
			Progress?.Invoke(this, new FtpProgressEventArgs());
		}

		private FtpDataType DataType
		{
			get { return FileType == FileType.Binary ? FtpDataType.Binary : FtpDataType.ASCII; }
		}

		/// <summary>
		/// 未接続なら接続・ログインしてから work を実行する
		/// </summary>
		private T Run<T>(Func<CancellationToken, Task<T>> work)
		{
			if (!Connected)
			{
				if (client != null)
				{
					client.Dispose();
				}
				client = new AsyncFtpClient(Server, Username, Password, ServerPort);
				client.Config.DataConnectionType = Passive ? FtpDataConnectionType.AutoPassive : FtpDataConnectionType.AutoActive;
				client.Config.ConnectTimeout = Timeout;
				client.Config.ReadTimeout = Timeout;
				client.Config.DataConnectionConnectTimeout = Timeout;
				client.Config.DataConnectionReadTimeout = Timeout;
				client.Config.LogDurations = false;
				client.Config.LogUserName = true;
				client.LegacyLogger = OnLog;
				try
				{
					Wait(async t => { await client.Connect(t); return 0; });
				}
				catch
				{
					// ログインに失敗した接続は使わない
					client.Dispose();
					client = null;
					throw;
				}
				ConnectedChanged?.Invoke(this, EventArgs.Empty);
			}
			return Wait(work);
		}

		/// <summary>
		/// work を別スレッドで実行し、終わるまで待つ (DoEvents なら画面のメッセージを処理しながら)
		/// </summary>
		private T Wait<T>(Func<CancellationToken, Task<T>> work)
		{
			Task previous = running;
			CancellationTokenSource previousCancel = cancel;
			cancel = new CancellationTokenSource();
			CancellationToken token = cancel.Token;
			Task<T> task = Task.Run(() => work(token));
			running = task;
			try
			{
				Wait(task);
				return task.GetAwaiter().GetResult();
			}
			finally
			{
				running = previous;
				cancel = previousCancel;
			}
		}

		private void Wait(Task task)
		{
			while (task != null && !task.IsCompleted)
			{
				if (DoEvents)
				{
					Application.DoEvents();
				}
				Task.WaitAny(new Task[] { task }, 10);
			}
		}

		/// <summary>
		/// FluentFTP のログから、送ったコマンドと受けた応答の行を Trace に渡し、一覧の生の行を集める
		/// </summary>
		private void OnLog(FtpTraceLevel level, string message)
		{
			foreach (string line in message.Split('\n'))
			{
				if (Trace != null && (line.StartsWith("Command:  ") || line.StartsWith("Response: ")))
				{
					Trace(this, new SegmentEventArgs(line.Substring(10).TrimEnd('\r') + "\r\n"));
				}
				else if (listed != null && line.StartsWith("Listing:  "))
				{
					listed.Add(line.Substring(10));
				}
			}
		}

		/// <summary>
		/// 一覧の行にある UNIX 形式の日付。なければ更新日時をその形式にする。
		/// </summary>
		private static string UnixDate(FtpListItem item)
		{
			Match m = Regex.Match(item.Input ?? string.Empty, @"\s([A-Z][a-z]{2}\s+\d{1,2}\s+(\d{1,2}:\d{2}|\d{4}))\s");
			if (m.Success)
			{
				return m.Groups[1].Value;
			}
			if (item.Modified == DateTime.MinValue)
			{
				return string.Empty;
			}
			return item.Modified.ToString(item.Modified > DateTime.Now.AddMonths(-6) ? "MMM d HH:mm" : "MMM d yyyy", CultureInfo.InvariantCulture);
		}
	}
}
