using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Collections;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// S0501ロジック
	/// </summary>
	internal class S0501Logic
	{
		/// <summary>
		/// TabIndex
		/// </summary>
		public enum ETabIndex
		{
			/// <summary> 全部 </summary>
			TabIndex_All = 0,
			/// <summary> ABC </summary>
			TabIndex_ABC,
			/// <summary> DEF </summary>
			TabIndex_DEF,
			/// <summary> GHI </summary>
			TabIndex_GHI,
			/// <summary> JKL </summary>
			TabIndex_JKL,
			/// <summary> MNO </summary>
			TabIndex_MNO,
			/// <summary> PQRS </summary>
			TabIndex_PQRS,
			/// <summary> TUV </summary>
			TabIndex_TUV,
			/// <summary> WXYZ </summary>
			TabIndex_WXYZ,
			/// <summary> 数字 </summary>
			TabIndex_0_9,
			/// <summary> その他 </summary>
			TabIndex_Other,
			/// <summary> 件数 </summary>
			TabIndex_CNT,
		}

		/// <summary>
		/// 画像ファイルを取得する
		/// </summary>
		/// <param name="tabIndex"></param>
		/// <param name="list"></param>
		/// <param name="imageDir"></param>
		/// <param name="extention"></param>
		/// <returns></returns>
		public static ArrayList GetImageFileList(int tabIndex, ArrayList list, string imageDir, string extention)
		{
			string[] destFiles = Directory.GetFiles(imageDir, "*." + extention, SearchOption.TopDirectoryOnly);
			destFiles = GetTabIndexToFiles(tabIndex, destFiles);
			// ファイル分だけ繰り返し
			foreach (string file in destFiles)
			{
				// 512000 bytes is 500 × 1024. Paths already in the list are skipped, and the
				// caller's list is extended and returned.
				if ((list.IndexOf(file) == -1 && AdvanceUtil.IsValidFileName(new FileInfo(file).Name)) && (new FileInfo(file).Length <= 512000))
				{
					list.Add(file);
				}
			}

			return list;
		}

		/// <summary>
		/// Images名の重複確認
		/// </summary>
		/// <param name="imageFiles"></param>
		/// <param name="checkFile"></param>
		/// <returns></returns>
		public static bool CheckRepeatName(string[] imageFiles, string checkFile)
		{
			string FileName = string.Empty;
			string setFile = Path.GetFileName(checkFile);
			foreach (string file in imageFiles)
			{
				FileName = Path.GetFileName(file);
				if (FileName == setFile)
				{
					// Returns false when the name is already taken. Only the file name part is
					// compared, and the comparison is case-sensitive.
					return false;
				}
			}
			return true;
		}


		/// <summary>
		/// 渡されたファイル名の集合が条件の文字から始まる物かどうかをチェック、該当ファイル名を返す。
		/// </summary>
		/// <param name="tabIndex"></param>
		/// <param name="strFiles"></param>
		/// <returns></returns>
		private static string[] GetTabIndexToFiles(int tabIndex, string[] strFiles)
		{
			List<string> ls = new List<String>(strFiles);

			string strSearhPattern = "";
			// Values outside the named tabs also fall to default.
			switch ((ETabIndex)tabIndex)
			{
				case ETabIndex.TabIndex_ABC:
					strSearhPattern = @"^[^abcABC]";
					break;
				case ETabIndex.TabIndex_DEF:
					strSearhPattern = @"^[^defDEF]";
					break;
				case ETabIndex.TabIndex_GHI:
					strSearhPattern = @"^[^ghiGHI]";
					break;
				case ETabIndex.TabIndex_JKL:
					strSearhPattern = @"^[^jklJKL]";
					break;
				case ETabIndex.TabIndex_MNO:
					strSearhPattern = @"^[^mnoMNO]";
					break;
				case ETabIndex.TabIndex_PQRS:
					strSearhPattern = @"^[^pqrsPQRS]";
					break;
				case ETabIndex.TabIndex_TUV:
					strSearhPattern = @"^[^tuvTUV]";
					break;
				case ETabIndex.TabIndex_WXYZ:
					strSearhPattern = @"^[^wxyzWXYZ]";
					break;
				case ETabIndex.TabIndex_0_9:
					strSearhPattern = @"^[^0-9]";
					break;
				case ETabIndex.TabIndex_Other:
					// Unlike the other tabs, this drops names starting with an ASCII letter or
					// digit, so only names starting with any other character stay.
					strSearhPattern = @"^[a-zA-Z0-9]";
					break;
				default:
					strSearhPattern = @"^[.*]";
					break;
			}
			// 除外パターンにマッチするファイルをリストから取り除く。
			for (int cnt = ls.Count - 1; cnt >= 0; cnt--)
			{
				// Each pattern names the files to drop, not keep. The loop runs backwards so
				// RemoveAt never shifts an entry that is still to be checked.
				if (Regex.IsMatch(Path.GetFileName(ls[cnt]), strSearhPattern)) ls.RemoveAt(cnt);
			}
			return ls.ToArray();
		}

		/// <summary>
		/// ファイル一覧からTabIndexを抽出して返す。
		/// </summary>
		/// <param name="imageFiles"></param>
		/// <returns></returns>
		public static int GetTabIndex(string[] imageFiles)
		{
			// Starts after TabIndex_All, so the first letter group with files wins. TabIndex_All
			// is returned only when every group is empty.
			for (int cnt = (int)ETabIndex.TabIndex_ABC; cnt < (int)ETabIndex.TabIndex_CNT; cnt++)
			{
				if (GetTabIndexToFiles(cnt, imageFiles).Length > 0) return cnt;
			}
			return (int)ETabIndex.TabIndex_All;
		}
	}
}
