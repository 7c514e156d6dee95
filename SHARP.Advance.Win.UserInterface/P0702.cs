/*
 * Lists the files that the FTP helper reports as unused on the site's server, showing for each one
 * an icon, size in KB, type description, server timestamp and path. On Load, InitializeControl
 * shows the wait label, turns the close button into a cancel button, reads the site's server
 * settings into serverSetting through P0702Logic, and sets up the list columns. On Shown,
 * GetUnUsedFileList configures a P0902 from serverSetting, runs UnusedFileResearch into a
 * P0902List and closes it, and on success ViewUnUsedFileList fills the list. ftpControl is
 * non-null only while that research runs, and the button and closing handlers check it to decide
 * between requesting cancellation and plain closing.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	/// ----------------------------------------------------------------------
	/// <summary>
	/// 未使用ファイル調査画面
	/// </summary>
	/// ----------------------------------------------------------------------
	public class P0702 : BasePopUpForm
	{
		#region プロパティ

		/// <summary>
		/// Created in the constructor and used by every handler to record caught exceptions.
		/// </summary>
		private Logging log;

		/// <summary>
		/// Holds the FTP helper only during GetUnUsedFileList; it is null before and after, which
		/// tells the close handlers whether a research is in progress.
		/// </summary>
		private P0902 ftpControl = null;

		#endregion

		#region データメンバー

		#region FtpServerInfo
		/// <summary>
		/// FTPサーバー情報
		/// </summary>

		private P0702Server serverSetting;

		#endregion

		#endregion

		#region 構築子

		/// <summary>
		/// 未使用ファイル調査画面
		/// </summary>
		public P0702()
		{
			InitializeComponent();

			// The logger is keyed to the type that declares the constructor, which is P0702.
			log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		}

		#endregion

		#region フォームイベント

		/// <summary>
		/// Loadイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void P0702_Load(object sender, EventArgs e)
		{
			// Any failure is logged and shown as a generic error box instead of propagating, so
			// the form still opens.
			try
			{
				// サーバー情報の取得、画面項目初期化
				InitializeControl();

			}
			catch (Exception ex)
			{
				log.Error(ex);
				AdvanceMessageBox localMessage = new AdvanceMessageBox();
				localMessage.ShowUnKnownError();
			}
		}
		/// <summary>
		/// Shownイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void P0702_Shown(object sender, EventArgs e)
		{
			// The wait label is hidden and the button text restored after this try block, so both
			// happen whether the research succeeded, returned false or threw.
			try
			{
				//サーバー上の未使用ファイルを表示する
				P0902List unusedFileList = new P0902List();
				// On a false result nothing is added, and the list keeps only the empty columns
				// set up during Load.
				if (GetUnUsedFileList(unusedFileList) == true)
				{
					// 取得した未使用ファイル情報に基づき、一覧にファイルを表示する
					ViewUnUsedFileList(unusedFileList);
				}

			}
			catch (Exception ex)
			{
				log.Error(ex);
				AdvanceMessageBox localMessage = new AdvanceMessageBox();
				localMessage.ShowUnKnownError();
			}

			// ワーク整理
			lblWait.Visible = false;

			// ボタン表示を閉じるにする
			btnClose.Text = "閉じる";

		}
		/// <summary>
		/// FormClosingイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void P0702_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				//処理中キャンセル
				if (ftpControl != null)
				{
					// Only asks the running research to stop; the close itself continues.
					ftpControl.Cancel = true;
				}

				// The caller receives OK however the form is closed, even though btnClose itself
				// carries DialogResult.Cancel.
				this.DialogResult = DialogResult.OK;


			}
			catch (Exception ex)
			{
				log.Error(ex);
				AdvanceMessageBox localMessage = new AdvanceMessageBox();
				localMessage.ShowUnKnownError();
			}

		}

		/// <summary>
		/// Clickイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClose_Click(object sender, EventArgs e)
		{
			try
			{
				//  処理中にキャンセルするとき
				if (ftpControl != null)
				{
					// While the research runs, a click only requests cancellation and logs it.
					ftpControl.Cancel = true;
					log.Info("処理はキャンセルされました。");
					// 呼び出し先で画面をクローズするのでここではしない。
				}
				//  サーバー情報が取得できてないとき
				else
				{
					// 呼び出し先で画面をクローズするのでここではしない。
					this.DialogResult = DialogResult.OK;

				}

			}
			catch (Exception ex)
			{
				log.Error(ex);
				AdvanceMessageBox localMessage = new AdvanceMessageBox();
				localMessage.ShowUnKnownError();
			}
		}

		#endregion

		#region メソッド

		#region コントロール初期化

		/// <summary>
		/// コントロール初期化
		/// </summary>
		public void InitializeControl()
		{
			// Must run before Shown, because GetUnUsedFileList reads the serverSetting assigned
			// here.
			P0702Logic dlg = new P0702Logic();

			// Stays visible during the server query and the research; P0702_Shown hides it again.
			lblWait.Visible = true;

			// ボタン表示をキャンセルにする
			btnClose.Text = "キャンセル";

			//サーバー情報を取得する
			serverSetting = dlg.GetServerSetting();


			// ファイル一欄
			InitializeListView();

		}

		/// <summary>
		/// 「使用していないファイル一覧」のListViewを初期化する
		/// </summary>
		private void InitializeListView()
		{
			//アイコン初期化
			imlIcon.Images.Clear();

			//アイコンの大きさの設定
			int iconX = 16;
			int iconY = 16;
			// Sets the 16x16 size each time the list is rebuilt, before any icons are added.
			imlIcon.ImageSize = new System.Drawing.Size(iconX, iconY);

			//リストビューの見えているアイコンをクリアする
			this.lsvUnUsedFileList.Clear();

			//詳細表示
			this.lsvUnUsedFileList.View = View.Details;

			//カラムをクリア
			this.lsvUnUsedFileList.Columns.Clear();

			//カラム作成
			ColumnHeader h1 = new ColumnHeader();
			ColumnHeader h2 = new ColumnHeader();
			ColumnHeader h3 = new ColumnHeader();
			ColumnHeader h4 = new ColumnHeader();
			ColumnHeader h5 = new ColumnHeader();

			//タイトル設定
			h1.Text = "名前";		//名前
			h2.Text = "サイズ";		//サイズ
			// Right-aligns the size column so that the comma-grouped KB figures line up.
			h2.TextAlign = HorizontalAlignment.Right;						// 右寄せ
			h3.Text = "種類";		//種類
			h4.Text = "サーバ側の日時";	//サーバ側の日時
			h5.Text = "サーバパス";	//サーバパス


			// カラム名の決定
			lsvUnUsedFileList.Columns.Add(h1);
			// The order of the columns must match the order of the fileInfo array built in
			// ViewUnUsedFileList.
			lsvUnUsedFileList.Columns.Add(h2);
			lsvUnUsedFileList.Columns.Add(h3);
			lsvUnUsedFileList.Columns.Add(h4);
			lsvUnUsedFileList.Columns.Add(h5);


			//リストビューにアイコンを指定
			lsvUnUsedFileList.SmallImageList = imlIcon;


		}

		/// <summary>
		/// 未使用ファイル情報を取得する
		/// </summary>
		/// <param name="unusedFileList"></param>
		/// <returns></returns>
		private bool GetUnUsedFileList(P0902List unusedFileList)
		{

			// Stored in the field rather than a local so that btnClose_Click and P0702_FormClosing
			// can set Cancel while UnusedFileResearch runs.
			ftpControl = new P0902();

			// サーバー情報設定
			ftpControl.FtpServer = serverSetting.FtpAddr;
			// Connection settings are copied from the row loaded in InitializeControl; FtpAddr
			// becomes the server, and HtmlInitFolder and SslSiteInitFolder become the two
			// directories.
			ftpControl.FtpUser = serverSetting.Ftpid;
			ftpControl.FtpPassword = serverSetting.Passwd;
			ftpControl.FtpHtmlDir = serverSetting.HtmlInitFolder;
			ftpControl.FtpSslDir = serverSetting.SslSiteInitFolder;

			// モード設定
			ftpControl.Mode = P0902.PROCESS_MODE.UNUSED_FILE;

			// サイト設定
			ftpControl.TargetSite = P0902.TARGET_SITE.MAIN_SITE;

			// タイトル設定
			ftpControl.TitleWindow = "未使用ファイル調査";
			// Display texts for the helper's progress window, given as window title, main message
			// and rate label.
			ftpControl.TitleMain = "未使用ファイルを調査しています。";
			ftpControl.TitleRate = "進捗率";

			// 処理開始
			bool result = ftpControl.UnusedFileResearch(unusedFileList);

			// 終了後、FTP通信に使用したクラスをクローズする
			ftpControl.Close();
			// Cleared so that a later button click closes the form instead of requesting
			// cancellation.
			ftpControl = null;

			return result;

		}

		/// <summary>
		/// 一覧に未使用ファイルを表示する
		/// </summary>
		/// <param name="unusedFileList"></param>
		private bool ViewUnUsedFileList(P0902List unusedFileList)
		{
			// The finally block resumes layout even when an exception escapes, and that exception
			// then reaches the handler in P0702_Shown.
			try
			{
				//一時フォルダ作成
				string tmpFolder = AdvanceProperties.AppPath + "tmp";
				// The temporary folder holds the empty files that GetAssociatedIcon creates to
				// look up icons.
				if (System.IO.Directory.Exists(tmpFolder) == false)
				{
					System.IO.Directory.CreateDirectory(tmpFolder);
				}

				// レイアウト一時停止
				lsvUnUsedFileList.SuspendLayout();

				//初期化
				InitializeListView();

				// i is both the image index and the item name suffix, and it advances only for
				// added rows; skipped files add no icon, so the i-th image always belongs to the
				// i-th row.
				int i = 0;
				foreach (P0902Data item in unusedFileList)
				{
					// システムファイルであればスキップ
					if (Regex.IsMatch(item.ServerFullPath, @".*/cgi\-bin/session/cgisess_.*") == true)
					{
						continue;
					}

					//ファイルのアイコンをimgにセット
					System.Drawing.Icon fileIcon = GetAssociatedIcon(tmpFolder + @"\" + item.Name);
					//iconをimlIconへ追加
					imlIcon.Images.Add(fileIcon);


					//項目追加
					string[] fileInfo =
					{
						item.Name,								// 名前
						GetFileSize(item.FileSize) + "KB",		// サイズ
						GetFileType(Path.GetExtension(item.ServerFullPath)),				// 種類
						item.LastUpdate.ToString("yyyy/MM/dd HH:mm:ss"),	// 最終更新日
						item.ServerFullPath						// パス
					};
					// The second argument is the index into imlIcon of the icon added just above.
					ListViewItem newItem = new ListViewItem(fileInfo, i);
					newItem.Name = "Item_" + i.ToString();

					//リストビューに項目追加
					lsvUnUsedFileList.Items.Add(newItem);


					//アイコン破棄
					fileIcon.Dispose();

					i++;
				}

				// 列の横幅合わせ
				lsvUnUsedFileList.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

				//リストビュー再描画
				lsvUnUsedFileList.Refresh();

				//一時フォルダ削除
				if (System.IO.Directory.Exists(tmpFolder) == true)
				{
					// Deleted recursively once every icon has been read.
					System.IO.Directory.Delete(tmpFolder, true);
				}


				return true;
			}
			finally
			{
				// レイアウト再開
				lsvUnUsedFileList.ResumeLayout();
			}
		}

		/// <summary>
		/// ファイルサイズ取得
		/// </summary>
		/// <param name="fileSize">ファイルサイズ</param>
		/// <returns>解析文字列</returns>
		private string GetFileSize(Int64 fileSize)
		{
			// Integer division rounds down to whole KB; for example, 2,500,000 bytes gives 2441,
			// which is shown as "2,441", and 1,536 bytes gives 1.
			Int64 fileSizeK = fileSize / 1024L;

			// ファイルの容量が1Kに満たない場合、1Kとして表示する
			if (fileSizeK == 0)
			{
				// Anything from 0 to 1023 bytes divides to 0 and is shown as "1" rather than "0".
				return "1";
			}

			// 3桁カンマ区切りで表示する
			return fileSizeK.ToString("###,###,###,##0");
		}

		/// <summary>
		/// ファイルタイプ取得
		/// </summary>
		/// <param name="extension">拡張子</param>
		/// <returns>ファイルの説明</returns>
		private string GetFileType(string extension)
		{
			try
			{
				// Looks up the extension key under HKEY_CLASSES_ROOT (for example ".txt"), whose
				// default value names a second key whose own default value holds the description.
				RegistryKey subkey1 = Registry.ClassesRoot.OpenSubKey(extension);
				if (subkey1 == null)
				{
					// An unregistered extension such as ".xyz" gives ".xyzファイル".
					return extension + "ファイル";
				}
				string subkey2Name = AdvanceUtil.ConvString(subkey1.GetValue(""));
				// If the named key is absent, OpenSubKey returns null and the chained GetValue
				// throws; the catch below then gives the same fallback text.
				return AdvanceUtil.ConvString(Registry.ClassesRoot.OpenSubKey(subkey2Name).
					GetValue(""));
			}
			catch
			{
				return extension + "ファイル";
			}
		}

		/// <summary>
		/// ファイルアイコン取得
		/// </summary>
		/// <param name="tmpFileName">ファイルのパス</param>
		/// <returns>ファイルアイコン</returns>
		private System.Drawing.Icon GetAssociatedIcon(string tmpFileName)
		{
			// ExtractAssociatedIcon needs an existing file, so an empty file with the same name is
			// created just long enough to read the icon its extension is associated with.
			try
			{
				// アイコン取得用の一時ファイル作成
				if (File.Exists(tmpFileName))
				{
					// Removes any file with that name left over from an earlier run before the new
					// empty file is created.
					File.Delete(tmpFileName);
				}
				FileStream fs = File.Create(tmpFileName);
				// The handle is closed at once, so the file holds no content and can be deleted
				// after the icon is read.
				fs.Close();

				// ファイルアイコン取得
				System.Drawing.Icon fileIcon = System.Drawing.Icon.ExtractAssociatedIcon(tmpFileName);

				// アイコン取得用の一時ファイル削除
				File.Delete(tmpFileName);

				// ファイルアイコンを返す
				return fileIcon;
			}
			catch
			{
				// システムのデフォルトアイコンを返す
				return System.Drawing.Icon.ExtractAssociatedIcon(System.Environment.SystemDirectory + @"\" + "shell32.dll");
			}
		}

		#endregion








		#endregion

		#region Code Generatorで生成されたソース

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, which also owns imlIcon.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// 未使用ファイル調査画面
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lsvUnUsedFileList = new System.Windows.Forms.ListView();
			this.lblWait = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.imlIcon = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// lsvUnUsedFileList
			// 
			this.lsvUnUsedFileList.AllowDrop = true;
			this.lsvUnUsedFileList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lsvUnUsedFileList.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lsvUnUsedFileList.FullRowSelect = true;
			this.lsvUnUsedFileList.GridLines = true;
			this.lsvUnUsedFileList.Location = new System.Drawing.Point(15, 35);
			this.lsvUnUsedFileList.Margin = new System.Windows.Forms.Padding(6);
			this.lsvUnUsedFileList.Name = "lsvUnUsedFileList";
			this.lsvUnUsedFileList.Size = new System.Drawing.Size(764, 334);
			this.lsvUnUsedFileList.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lsvUnUsedFileList.TabIndex = 5;
			this.lsvUnUsedFileList.UseCompatibleStateImageBehavior = false;
			this.lsvUnUsedFileList.View = System.Windows.Forms.View.Details;
			// 
			// lblWait
			// 
			this.lblWait.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblWait.AutoSize = true;
			this.lblWait.BackColor = System.Drawing.SystemColors.Window;
			this.lblWait.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblWait.Location = new System.Drawing.Point(315, 200);
			this.lblWait.Name = "lblWait";
			this.lblWait.Size = new System.Drawing.Size(165, 19);
			this.lblWait.TabIndex = 8;
			this.lblWait.Text = "しばらくお待ちください";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(156, 14);
			this.label1.TabIndex = 6;
			this.label1.Text = "使用していないファイル一覧";
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(699, 378);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 27);
			this.btnClose.TabIndex = 7;
			this.btnClose.Text = "閉じる";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// imlIcon
			// 
			this.imlIcon.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imlIcon.ImageSize = new System.Drawing.Size(16, 16);
			this.imlIcon.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// P0702
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(794, 418);
			this.Controls.Add(this.lblWait);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lsvUnUsedFileList);
			this.Name = "P0702";
            this.Text = "未使用ファイル調査";
            this.Shown += new System.EventHandler(this.P0702_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.P0702_FormClosing);
            this.Load += new System.EventHandler(this.P0702_Load);
            this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region コントロールの定義

		/// <summary>
		/// 「使用していないファイル一覧」の対象ファイル一覧
		/// </summary>
		private System.Windows.Forms.ListView lsvUnUsedFileList;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Serves as the form's CancelButton; its text switches between キャンセル during loading and
		/// 閉じる afterwards.
		/// </summary>
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Visible only while the server settings and the file list are being loaded.
		/// </summary>
		private System.Windows.Forms.Label lblWait;
		/// <summary>
		/// Holds one icon per list row, at the same index as the row's image index.
		/// </summary>
		private System.Windows.Forms.ImageList imlIcon;
		private System.ComponentModel.IContainer components = null;
		#endregion
		#endregion
	}
}
