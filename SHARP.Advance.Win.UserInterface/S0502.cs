using Microsoft.Win32;
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;

namespace SHARP.Advance.Win.UserInterface
{
    #region Logicクラス
    /// <summary>
    /// S0502の操作ロジック
    /// </summary>
    class S0502Logic
    {
        /// <summary>
        /// ドキュメント配下のファイル一覧を取得
        /// </summary>
        /// <param name="list">ファイル情報保管用のリスト</param>
        /// <param name="docDir">ドキュメントフォルダ</param>
        /// <param name="extention">ファイルの拡張子</param>
        /// <returns>ファイル情報リスト</returns>
        public static ArrayList GetDocFileList(ArrayList list, string docDir, string extention)
        {
            // On Windows, a pattern with a three-letter extension also matches longer extensions
            // that start with it, so "*.htm" also returns "a.html". The IndexOf check below stops
            // the later "html" pass from adding the same path twice.
            string[] filePath = Directory.GetFiles(docDir, "*." + extention, SearchOption.TopDirectoryOnly);
            foreach (string fileName in filePath)
            {
                // 同じファイルがリストに存在しないかチェック
                if (list.IndexOf(fileName) == -1
                    // ファイル名はOSで使用できる文字
                    && AdvanceUtil.IsValidFileName(new FileInfo(fileName).Name)
                    //２０ＭＢ以下のファイル
                    && new FileInfo(fileName).Length <= 20971520)
                {
                    // The list passed in is changed and also returned, so the repeated calls in
                    // GetDocs build up one list.
                    list.Add(fileName);
                }
            }
            return list;
        }

        /// <summary>
        /// ドラッグドロップ操作によってドキュメントフォルダに
        /// コピーさせる選択中のファイルの同じファイル名が存在しないかをチェックする
        /// </summary>
        /// <param name="list">リストビューーアイテムコレクション</param>
        /// <param name="checkItem">リストビューアイテム</param>
        /// <returns>True/False=同じファイル名が存在するかどうか</returns>
        public static bool CheckRepeatName(ListView.ListViewItemCollection list, ListViewItem checkItem)
        {
            string fileName = string.Empty;
            // Item Name holds the full path, so only the file name part is compared.
            string checkFileName = Path.GetFileName(checkItem.Name);
            foreach (ListViewItem item in list)
            {
                fileName = Path.GetFileName(item.Name);
                if (fileName == checkFileName)
                {
                    // Returns false when a name matches, and true when no name matches. The
                    // comparison is case-sensitive, so "A.txt" and "a.txt" count as different.
                    return false;
                }
            }
            return true;
        }
    }
    #endregion


    /// <summary>
    /// ファイルマネージャーフォーム
    /// </summary>
    public class S0502 : BaseSubForm
    {
        #region メッセージ
        /// <summary>アイテムを削除しました</summary>
        private const string MESSAGE_ID_I006 = "I006";
        /// <summary>表示中ファイルか確認する/削除しますか</summary>
        private const string MESSAGE_ID_Q011 = "Q011";
        /// <summary>ファイルが存在しているので上書きしました/上書きしますか</summary>
        private const string MESSAGE_ID_Q031 = "Q031";
        /// <summary>アイテムを選択してください</summary>
        private const string MESSAGE_ID_W011 = "W011";
        /// <summary>カギがかかっているか権限がなくて/失敗しました</summary>
        private const string MESSAGE_ID_W041 = "W041";
        /// <summary>操作するアプリケーションがありません</summary>
        private const string MESSAGE_ID_W064 = "W064";
        #endregion

        #region コントロール
        private Button button3;
        private Button button2;
        private Button button1;
        private Label label1;
        private ListView listView1;
        private ImageList imageList1;
        private ImageList imageList2;
        private ListView listView2;
        private Panel panel1;
        private Panel panel2;
        private SimpleComment simpleComment1;
        #endregion

        /// <summary>ロガー</summary>
        private Logging log;

        /// <summary>必要なデザイナ変数です。</summary>
        private IContainer components = null;

        /// <summary>ドキュメントフォルダ</summary>
        private string docDir = Path.Combine(new DirectoryInfo(AdvanceProperties.AppPath).Parent.FullName, "site", AdvanceProperties.SiteFolderName, "local", "doc");

        /// <summary>参照ドキュメントフォルダ</summary>
        private string referenceDir = string.Empty;

        /// <summary>ダブルクリックでファイルを開くことを許可するフラグ</summary>
        private bool permitFlag = false;

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>デザイナ サポートに必要なメソッドです。</summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(S0502));
            this.button3 = new Button();
            this.button2 = new Button();
            this.button1 = new Button();
            this.label1 = new Label();
            this.listView2 = new ListView();
            this.listView1 = new ListView();
            this.imageList1 = new ImageList(this.components);
            this.imageList2 = new ImageList(this.components);
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.simpleComment1 = new SimpleComment();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button3
            // 
            this.button3.Font = new Font("MS UI Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.button3.Location = new Point(232, 22);
            this.button3.Name = "button3";
            this.button3.Size = new Size(80, 27);
            this.button3.TabIndex = 3;
            this.button3.Text = "削除";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Font = new Font("MS UI Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.button2.Location = new Point(146, 22);
            this.button2.Name = "button2";
            this.button2.Size = new Size(80, 27);
            this.button2.TabIndex = 2;
            this.button2.Text = "すべて解除";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Font = new Font("MS UI Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.button1.Location = new Point(60, 22);
            this.button1.Name = "button1";
            this.button1.Size = new Size(80, 27);
            this.button1.TabIndex = 1;
            this.button1.Text = "すべて選択";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("MS UI Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new Point(12, 29);
            this.label1.Name = "label1";
            this.label1.Size = new Size(42, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "選択：";
            // 
            // listView2
            // 
            this.listView2.AllowDrop = true;
            this.listView2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView2.Font = new Font("MS UI Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.listView2.Location = new Point(15, 9);
            this.listView2.Margin = new Padding(6);
            this.listView2.Name = "listView2";
            this.listView2.Size = new Size(746, 270);
            this.listView2.Sorting = SortOrder.Ascending;
            this.listView2.TabIndex = 0;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = View.Details;
            this.listView2.ItemActivate += new EventHandler(this.listView_ItemActivate);
            this.listView2.DoubleClick += new EventHandler(this.listView_DoubleClick);
            this.listView2.ColumnClick += new ColumnClickEventHandler(this.listView_ColumnClick);
            this.listView2.ItemDrag += new ItemDragEventHandler(this.listView2_ItemDrag);
            // 
            // listView1
            // 
            this.listView1.AllowDrop = true;
            this.listView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView1.Font = new Font("MS UI Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.listView1.Location = new Point(15, 54);
            this.listView1.Margin = new Padding(6);
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(746, 259);
            this.listView1.Sorting = SortOrder.Ascending;
            this.listView1.TabIndex = 4;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.DragEnter += new DragEventHandler(this.listView1_DragEnter);
            this.listView1.ItemActivate += new EventHandler(this.listView_ItemActivate);
            this.listView1.DragDrop += new DragEventHandler(this.listView1_DragDrop);
            this.listView1.DoubleClick += new EventHandler(this.listView_DoubleClick);
            this.listView1.ColumnClick += new ColumnClickEventHandler(this.listView_ColumnClick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new Size(16, 16);
            this.imageList1.TransparentColor = Color.Transparent;
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList2.ImageSize = new Size(16, 16);
            this.imageList2.TransparentColor = Color.Transparent;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.simpleComment1);
            this.panel1.Controls.Add(this.listView2);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 322);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(776, 312);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.listView1);
            this.panel2.Controls.Add(this.button3);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(776, 322);
            this.panel2.TabIndex = 0;
            // 
            // simpleComment1
            // 
            this.simpleComment1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.simpleComment1.AutoSize = true;
            this.simpleComment1.BackColor = Color.Transparent;
            this.simpleComment1.Comment = "サーバへアップロードするファイルの選択ができます。ファイルを選択しドラッグアンドドロップで移動させてください。";
            this.simpleComment1.CommentFont = new Font("MS UI Gothic", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.simpleComment1.CommentForeColor = SystemColors.ControlText;
            this.simpleComment1.IconAlign = SimpleComment.IMAGE_ALIGN.LEFT;
            this.simpleComment1.IconImage = ((Image)(resources.GetObject("simpleComment1.IconImage")));
            this.simpleComment1.Location = new Point(14, 281);
            this.simpleComment1.Name = "simpleComment1";
            this.simpleComment1.Size = new Size(624, 22);
            this.simpleComment1.TabIndex = 2;
            // 
            // S0502
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(776, 634);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "S0502";
            this.Load += new EventHandler(this.S0502_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>ファイルマネージャーフォームの初期化処理</summary>
        public S0502()
        {
            //画面初期化
            InitializeComponent();

            //ロガー設定
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>フォームロード時の処理</summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生元情報</param>
        private void S0502_Load(object sender, EventArgs e)
        {
            try
            {
                // If loading the doc folder throws, the reference list is not loaded either.
                SetDocFolder();
                // Reference files come from the top level of the site's drive root only, for
                // example "C:\".
                SetReferenceDoc(Directory.GetDirectoryRoot(AdvanceProperties.SitePath));
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>リストビューのドラッグ処理</summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生元情報</param>
        private void listView2_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                listView2.DoDragDrop((ListViewItem)e.Item, DragDropEffects.Copy);
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>リストビューのドラッグ開始判断処理</summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生元情報</param>
        private void listView1_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Only drags that carry a ListViewItem get an effect. Other drags, such as files
                // dragged in from Explorer, are refused.
                if (e.Data.GetDataPresent(typeof(ListViewItem)))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>リストビューのドロップ処理</summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生元情報</param>
        private void listView1_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(ListViewItem)))
                {
                    // Every item selected in listView2 is copied, not only the item that was
                    // dragged, because the drag carries a single item.
                    ListView.SelectedListViewItemCollection selItems = listView2.SelectedItems;
                    bool cancel = false;
                    foreach (ListViewItem item in selItems)
                    {
                        // 同じファイル名が存在しないかチェック
                        if (!S0502Logic.CheckRepeatName(listView1.Items, item))
                        {
                            string[] args = { "ファイル管理", Path.GetFileName(item.Name) };
                            AdvanceMessageBox msgBox = new AdvanceMessageBox();

                            // 同じファイル名が存在する場合はファイルを上書きするか確認する
                            if (msgBox.Show(MESSAGE_ID_Q031, args) == DialogResult.No)
                            {
                                // ファイルがコピーされなくてもエラーを返さない
                                continue;
                            }
                        }

                        //ドラッグした画像ファイルをドキュメントフォルダにコピー
                        string imgPath = docDir + Path.DirectorySeparatorChar + Path.GetFileName(item.Name);
                        try
                        {
                            // Overwriting is allowed because the user has already confirmed any
                            // name clash above. Without it, File.Copy throws IOException when the
                            // target exists.
                            File.Copy(item.Name, imgPath, true);
                        }
                        catch (Exception ex)
                        {
                            // The full type name must match exactly, so subclasses such as
                            // FileNotFoundException or DirectoryNotFoundException are not caught
                            // here and take the rethrow branch.
                            if (ex.GetType().FullName == "System.UnauthorizedAccessException" ||
                                ex.GetType().FullName == "System.IO.IOException")
                            {
                                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                                // The message is shown for this file and the loop goes on with the
                                // next one.
                                msgBox.Show(MESSAGE_ID_W041, new string[] { item.Name, "コピー" });
                            }
                            else
                            {
                                // Rethrowing leaves the loop, so the remaining selected files are
                                // not copied and the outer catch skips the SetDocFolder refresh.
                                throw new AdvanceException("画像コピーエラー", ex);
                            }
                        }
                    }
                    if (!cancel)
                    {
                        // The list is reloaded after the loop even if every file was skipped or
                        // failed.
                        SetDocFolder();
                    }
                }
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>全選択ボタン押下時の処理</summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生元情報</param>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in listView1.Items)
                {
                    item.Selected = true;
                }
                // Focus makes the new selection visible.
                listView1.Focus();
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>選択解除ボタン押下時の処理</summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生元情報</param>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in listView1.Items)
                {
                    item.Selected = false;
                }
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>削除ボタン押下時の処理</summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生元情報</param>
        private void button3_Click(object sender, EventArgs e)
        {
            bool delCheck = false;
            // With the default HideSelection, a ListView shows its selection only while focused.
            listView1.Focus();

            //処理中にマウスカーソル変更（アイコン表示が遅れる場合があるため）
            Cursor bef = Cursor.Current;
            // The finally block restores the cursor, including after the early returns below.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                AdvanceMessageBox msgBox = new AdvanceMessageBox();

                if (listView1.SelectedItems.Count == 0)
                {
                    msgBox.Show(MESSAGE_ID_W011);
                    return;
                }

                // The second button is the default, so pressing Enter chooses it.
                if (msgBox.Show(MESSAGE_ID_Q011, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }

                // 選択されている場合だけ処理開始
                foreach (ListViewItem item in listView1.Items)
                {
                    // The loop walks Items rather than SelectedItems. Files are deleted on disk
                    // only, and the list is rebuilt once afterwards.
                    if (item.Selected)
                    {
                        try
                        {
                            File.Delete(item.Name);
                            // The flag turns true once at least one delete completes, so the
                            // refresh and the done message appear only then.
                            delCheck = true;
                        }
                        catch (Exception ex)
                        {
                            if (ex.GetType().FullName == "System.UnauthorizedAccessException" ||
                                ex.GetType().FullName == "System.IO.IOException")
                            {
                                msgBox.Show(MESSAGE_ID_W041, new string[] { item.Name });
                            }
                            else
                            {
                                // This ends the loop early and skips the refresh, even if earlier
                                // files were already deleted.
                                throw new AdvanceException("ファイル削除エラー", ex);
                            }
                        }
                    }
                }
                if (delCheck)
                {
                    SetDocFolder();
                    msgBox.Show(MESSAGE_ID_I006);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
            finally
            {
                //元に戻す
                Cursor.Current = bef;
            }
        }

        /// <summary>リストビューのアイテム項目が選択（ダブルクリック）された時の処理</summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生元情報</param>
        private void listView_ItemActivate(object sender, EventArgs e)
        {
            // ダブルクリックでファイルを開くことを許可する
            permitFlag = true;
        }

        /// <summary>リストビューのカラム（項目）が選択（クリック)された時の処理</summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生元情報</param>
        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // カラムクリック時はダブルクリックでファイルを開かないようにする
            permitFlag = false;
            // Both list views share this handler, so sender tells them apart.
            ListView listView = (ListView)sender;

            // ソート一致判断
            if (listView.ListViewItemSorter != null)
            {
                ((ListViewSortLogic)listView.ListViewItemSorter).Column = e.Column;
                // リストをソートする
                listView.Sort();
            }
        }

        /// <summary>リストビューのアイテム項目がダブルクリックされた時の処理</summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント発生元情報</param>
        private void listView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // セルを選択できるかどうか
                if(!permitFlag)
                {
                    // Double-click opens a file only after an item was activated. A header click
                    // clears the flag until the next activation.
                    return;
                }

                // イベント発生元の情報を取得
                ListView listView = (ListView)sender;

                //ダブルクリックした場合、選択アイテムが存在するかどうかのチェックを追加
                if (listView.SelectedItems.Count > 0)
                {
                    //ダブルクリックしたアイテムが存在する場合、関連づけされているアプリを開く（xdg-open に渡す）
                    System.Diagnostics.Process.Start("xdg-open", "\"" + listView.SelectedItems[0].Name + "\"");
                }
            }
            catch (Win32Exception ex)
            {
                this.log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.Show(MESSAGE_ID_W064);
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                msgBox.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 参照ドキュメントの格納先ディレクトリ設定
        /// </summary>
        /// <param name="dir">ドキュメントのディレクトリ</param>
        public void SetReferenceDoc(string dir)
        {
            string[] files = GetDocs(dir);
            SetListDetailView(listView2, imageList2, files);
            // This is set only after the list loads, so a failed listing keeps the previous
            // folder.
            this.referenceDir = dir;
        }

        /// <summary>変更内容を保存する</summary>
        /// <returns>True/False＝正常に終了したかどうか</returns>
        public override bool SaveData()
        {
            // Copies and deletes already write to disk, so nothing is pending here.
            return true;
        }

        /// <summary>指定ディレクトリ配下のドキュメント一覧を取得</summary>
        /// <param name="docDir">ドキュメントディレクトリ</param>
        /// <returns>ドキュメント一覧</returns>
        private string[] GetDocs(string docDir)
        {
            // ドキュメント配下のファイルを取得
            ArrayList list = new ArrayList();
            // Files are collected one extension per call. The htm/html overlap is resolved by the
            // duplicate check in GetDocFileList.
            list = S0502Logic.GetDocFileList(list, docDir, "jpg");
            list = S0502Logic.GetDocFileList(list, docDir, "jpeg");
            list = S0502Logic.GetDocFileList(list, docDir, "png");
            list = S0502Logic.GetDocFileList(list, docDir, "gif");
            list = S0502Logic.GetDocFileList(list, docDir, "bmp");
            list = S0502Logic.GetDocFileList(list, docDir, "psd");
            list = S0502Logic.GetDocFileList(list, docDir, "doc");
            list = S0502Logic.GetDocFileList(list, docDir, "xls");
            list = S0502Logic.GetDocFileList(list, docDir, "ppt");
            list = S0502Logic.GetDocFileList(list, docDir, "docx");
            list = S0502Logic.GetDocFileList(list, docDir, "xlsx");
            list = S0502Logic.GetDocFileList(list, docDir, "pptx");
            list = S0502Logic.GetDocFileList(list, docDir, "tiff");
            list = S0502Logic.GetDocFileList(list, docDir, "pdf");
            list = S0502Logic.GetDocFileList(list, docDir, "txt");
            list = S0502Logic.GetDocFileList(list, docDir, "css");
            list = S0502Logic.GetDocFileList(list, docDir, "js");
            list = S0502Logic.GetDocFileList(list, docDir, "csv");
            list = S0502Logic.GetDocFileList(list, docDir, "xml");
            list = S0502Logic.GetDocFileList(list, docDir, "rdf");
            list = S0502Logic.GetDocFileList(list, docDir, "mpg");
            list = S0502Logic.GetDocFileList(list, docDir, "wmv");
            list = S0502Logic.GetDocFileList(list, docDir, "avi");
            list = S0502Logic.GetDocFileList(list, docDir, "mov");
            list = S0502Logic.GetDocFileList(list, docDir, "amc");
            list = S0502Logic.GetDocFileList(list, docDir, "mp3");
            list = S0502Logic.GetDocFileList(list, docDir, "wav");
            list = S0502Logic.GetDocFileList(list, docDir, "swf");
            list = S0502Logic.GetDocFileList(list, docDir, "lzh");
            list = S0502Logic.GetDocFileList(list, docDir, "zip");
            list = S0502Logic.GetDocFileList(list, docDir, "rar");
            list = S0502Logic.GetDocFileList(list, docDir, "htm");
            list = S0502Logic.GetDocFileList(list, docDir, "html");
            return (string[])list.ToArray(typeof(string));
        }

        /// <summary>
        /// リストビューの表示をイラスト付きの詳細ビューに設定
        /// </summary>
        /// <param name="listView">リストビュー</param>
        /// <param name="imageList">イメージリスト</param>
        /// <param name="docFiles">ビューに表示するファイル一覧</param>
        private void SetListDetailView(ListView listView, ImageList imageList, string[] docFiles)
        {
            //処理中にマウスカーソル変更（アイコン表示が遅れる場合があるため）
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                //リストビュー・イメージリストの初期化
                listView.Clear();
                // The image list is cleared together with the list view so that indexes restart at
                // 0.
                imageList.Images.Clear();

                //リストビューを詳細表示に設定
                listView.View = View.Details;

                //ListViewにヘッダーを設定する
                listView.Columns.Clear();
                ColumnHeader column1 = new ColumnHeader();
                ColumnHeader column2 = new ColumnHeader();
                ColumnHeader column3 = new ColumnHeader();
                ColumnHeader column4 = new ColumnHeader();
                column1.Text = @"名前";
                column2.Text = @"サイズ";
                column2.TextAlign = HorizontalAlignment.Right;
                column3.Text = @"種類";
                column4.Text = @"更新日付";
                ColumnHeader[] columns = { column1, column2, column3, column4 };
                listView.Columns.AddRange(columns);

                // リストに表示するアイコンを設定する
                int width = 20;
                int height = 20;
                // Icons are shown at 20×20, overriding the 16×16 set by the designer.
                imageList.ImageSize = new Size(width, height);

                //リストビューにイメージリストを追加
                listView.SmallImageList = imageList;

                //リストビューにファイルアイコンとファイル情報を設定
                for (int i= 0; i < docFiles.Length; i++)
                {
                    //実行形式ファイルや.icoファイルなどから関連付けられたアイコンを取得する
                    Icon ico = System.Drawing.Icon.ExtractAssociatedIcon(docFiles[i]);
                    //アイコンをリストに追加
                    imageList.Images.Add(ico);

                    //リストにアイテム追加（アイコン・ファイル名）
                    string[] fileData = new string[4];
                    fileData[0] = Path.GetFileName(docFiles[i]);
                    // The "KB" suffix must stay the same as FileSizeSuffix below, or the FileSize
                    // column will not sort on the number.
                    fileData[1] = this.GetFileSize(docFiles[i]) + "KB";
                    fileData[2] = this.GetFileType(new FileInfo(docFiles[i]).Extension);
                    fileData[3] = new FileInfo(docFiles[i]).LastWriteTime.ToShortDateString() + " " +
                                  new FileInfo(docFiles[i]).LastWriteTime.ToShortTimeString();
                    // The image index is i, so each item uses the icon added in the same pass.
                    // Icons and items must be added in the same order, and the image list must
                    // start empty.
                    ListViewItem listItem = new ListViewItem(fileData, i);
                    listItem.Name = docFiles[i];
                    listView.Items.Add(listItem);
                    // The icon is disposed once it has been added to the image list.
                    ico.Dispose();
                }

                //項目見出しの幅を調整する
                listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

                //項目見出しソート形式を設定
                ListViewSortLogic lvws = new ListViewSortLogic();
                // There is one mode per column, in the same order as the four headers added above.
                lvws.ColumnModes = new ListViewSortLogic.ComparerMode[]
                    {
                        ListViewSortLogic.ComparerMode.String,
                        ListViewSortLogic.ComparerMode.FileSize,
                        ListViewSortLogic.ComparerMode.String,
                        ListViewSortLogic.ComparerMode.DateTime,
                    };
                lvws.FileSizeSuffix = "KB";
                listView.ListViewItemSorter = lvws;

                //リストビュー更新
                listView.Refresh();
            }
            finally
            {
                //マウスカーソルを元に戻す
                Cursor.Current = cursor;
            }
        }

        /// <summary>
        /// ドキュメントフォルダの情報を指定でフォームのList部分を描画
        /// </summary>
        private void SetDocFolder()
        {
            // ドキュメント配下のファイルを取得
            string[] docFiles = GetDocs(docDir);

            // フォームのリストにセットする
            SetListDetailView(listView1, imageList1, docFiles);

            // 親ウィンドウに通知
            IFormParent parent = (IFormParent)this.MdiParent;
            // This form needs an MdiParent that implements IFormParent. Without one, parent is
            // null and this call throws.
            parent.UpdateFolderInfo("doc");
        }

        /// <summary>コピーするファイルのファイルサイズを取得する</summary>
        /// <param name="filePath">コピー対象のファイルパス</param>
        /// <returns>対象ファイルのファイルサイズ（KB指定で返す)</returns>
        private string GetFileSize(string filePath)
        {
            //対象ファイルのファイルサイズを取得（ＫＢ指定で返す）
            long fileSizebefore = new FileInfo(filePath).Length / 1024;
            //０ＫＢの場合、１ＫＢでエクスプローラーなどに合わせる
            if (fileSizebefore == 0)
            {
                // Files under 1024 bytes, including empty files, show as 1 KB rather than 0.
                return "1";
            }
            // Integer division truncates, so 1,572,864 bytes gives 1536, shown as "1,536". 2047
            // bytes gives 1.
            return fileSizebefore.ToString("###,###,###,##0");
        }

        /// <summary>対象ファイルの関連付けされているアプリケーションの種類を取得</summary>
        /// <param name="extension">対象ファイルの拡張子</param>
        /// <returns>対象ファイルの関連付けされているアプリケーションの種類</returns>
        private string GetFileType(string extension)
        {
            try
            {
                RegistryKey commonKeyPath = Registry.ClassesRoot.OpenSubKey(extension);
                if (commonKeyPath == null)
                {
                    // extension includes the leading dot, so ".xyz" becomes ".xyzファイル".
                    return extension + @"ファイル";
                }

                //値名無しの名前取得
                string typeName = Convert.ToString(commonKeyPath.GetValue(""));

                // (既定)の値が取得できない場合は飛ばす
                return Convert.ToString(Registry.ClassesRoot.OpenSubKey(typeName).GetValue(""));
            }

            // 関連付けされていない場合
            catch
            {
                return extension + @"ファイル";
            }
        }
    }

#if SINGLE_SCREEN_HARNESS
    internal static class Program
    {
        /// <summary>このアプリケーションのメイン エントリ ポイントを表します。</summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new S0502());
        }
    }
#endif
}
