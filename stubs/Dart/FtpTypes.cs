// Stands in for the result, listing, enum and event types of Dart PowerTCP SecureFtp
// (Dart.PowerTCP.SecureFtp), with only the members that FTPProcess, P0902 and P0902Data use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Dart.PowerTCP.SecureFtp
{
	/// <summary>
	/// Ftp.Invoke の結果。失敗応答は例外になるため、呼び出し側は受け取るだけ。
	/// </summary>
	public class Invoke
	{
	}

	/// <summary>
	/// 転送・削除したファイル
	/// </summary>
	public class FtpFile
	{
		internal FtpFile(long count)
		{
			Count = count;
		}

		/// <summary>
		/// 転送したバイト数
		/// </summary>
		public long Count { get; private set; }
	}

	/// <summary>
	/// LIST の結果 (ListEntry の並び)
	/// </summary>
	public class Listing : IEnumerable
	{
		private readonly List<ListEntry> entries;
		private readonly string text;

		internal Listing(List<ListEntry> entries, string text, ListingFormat format)
		{
			this.entries = entries;
			this.text = text;
			Format = format;
		}

		/// <summary>
		/// 一覧の形式。Raw は行を項目に分解できなかったことを表す。
		/// </summary>
		public ListingFormat Format { get; private set; }

		public IEnumerator GetEnumerator()
		{
			return entries.GetEnumerator();
		}

		/// <summary>
		/// サーバーから届いた一覧の生テキスト
		/// </summary>
		public override string ToString()
		{
			return text;
		}
	}

	/// <summary>
	/// 一覧の 1 項目
	/// </summary>
	public class ListEntry
	{
		public EntryType Type { get; internal set; }

		public string Name { get; internal set; }

		public long Size { get; internal set; }

		/// <summary>
		/// UNIX 形式のパーミッション 10 文字 ("drwxr-xr-x")。分からなければ空。
		/// </summary>
		public string Permissions { get; internal set; }

		/// <summary>
		/// UNIX 形式の一覧にあるままの日付 ("Mon DD HH:MM" または "Mon DD YYYY")
		/// </summary>
		public string TimeStamp { get; internal set; }
	}

	public enum EntryType { File, Directory, Link }

	public enum ListingFormat { Raw, Unix }

	public enum FileType { Ascii, Binary }

	public enum StoreType { None }

	public enum FtpCommand { Noop, Quote, ChangeWorkingDirectory, MakeDir, RemoveDir, Transmission }

	public delegate void SegmentEventHandler(object sender, SegmentEventArgs e);

	/// <summary>
	/// 制御接続で送受信した 1 行 (改行付き)
	/// </summary>
	public class SegmentEventArgs : EventArgs
	{
		internal SegmentEventArgs(string segment)
		{
			Segment = segment;
		}

		public string Segment { get; private set; }
	}

	public delegate void FtpProgressEventHandler(object sender, FtpProgressEventArgs e);

	/// <summary>
	/// 転送の進行の通知
	/// </summary>
	public class FtpProgressEventArgs : EventArgs
	{
	}

	public delegate void FtpEventHandler(object sender, FtpEventArgs e);

	/// <summary>
	/// FTPProcess.FtpMessageLog で渡すメッセージ
	/// </summary>
	public class FtpEventArgs : EventArgs
	{
		public FtpEventArgs(string log)
		{
			Log = log;
		}

		public string Log { get; private set; }
	}
}
