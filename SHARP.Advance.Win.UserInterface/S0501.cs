/*
 * Shows two thumbnail grids of jpg, jpeg, gif and png files. The upper grid shows the open site's
 * local\img folder, and the lower one shows a reference folder that starts at the drive root of
 * the site path and can be replaced through SetReferenceImage. Each grid's tab strip narrows the
 * files by initial through S0501Logic, and a tab change reloads that grid. Dragging selected
 * reference items onto the upper grid copies them into the image folder, and the buttons select,
 * clear or delete upper items. Every reload of the upper grid also notifies the MDI parent.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 画像マネージャーフォーム（サイトの local\img フォルダと参照フォルダの画像）
    /// </summary>
    public class S0501 : BaseSubForm
    {
        #region メッセージ
        /// <summary>ファイルを削除しました</summary>
        private const string MESSAGE_ID_I006 = "I006";
        /// <summary>選択したファイルを削除しますか</summary>
        private const string MESSAGE_ID_Q011 = "Q011";
        /// <summary>同じ名前のファイルが存在します。上書きしますか</summary>
        private const string MESSAGE_ID_Q031 = "Q031";
        /// <summary>ファイルを選択してください</summary>
        private const string MESSAGE_ID_W011 = "W011";
        /// <summary>カギがかかっているか権限がないため失敗しました</summary>
        private const string MESSAGE_ID_W041 = "W041";
        #endregion

        /// <summary>頭文字のタブ（S0501Logic.ETabIndex の順）</summary>
        private static readonly string[] TAB_TEXTS = { "全部", "ABC", "DEF", "GHI", "JKL", "MNO", "PQRS", "TUV", "WXYZ", "0-9", "その他" };

        #region コントロール
        private Label label1;
        private Button button1;
        private Button button2;
        private Button button3;
        private TabControl tabControl1;
        private ListView listView1;
        private ImageList imageList1;
        private Panel panel1;
        private TabControl tabControl2;
        private ListView listView2;
        private ImageList imageList2;
        #endregion

        /// <summary>ロガー</summary>
        private Logging log;

        /// <summary>画像フォルダ</summary>
        private string imgDir = new DirectoryInfo(AdvanceProperties.AppPath).Parent.FullName + "\\site\\" + AdvanceProperties.SiteFolderName + "\\local\\img";

        /// <summary>参照画像フォルダ</summary>
        private string referenceDir = string.Empty;

        /// <summary>画像マネージャーフォームの初期化処理</summary>
        public S0501()
        {
            InitializeComponent();
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }

        /// <summary>
        /// Both tab strips get the same TAB_TEXTS pages, so either SelectedIndex can be passed
        /// straight to S0501Logic as an ETabIndex value. Only listView1 accepts drops and only
        /// listView2 starts drags, so copying runs one way, from the reference folder to the image
        /// folder.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.tabControl1 = new TabControl();
            this.listView1 = new ListView();
            this.imageList1 = new ImageList();
            this.panel1 = new Panel();
            this.tabControl2 = new TabControl();
            this.listView2 = new ListView();
            this.imageList2 = new ImageList();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 17);
            this.label1.Text = "選択：";
            this.button1.Location = new Point(60, 10);
            this.button1.Size = new Size(80, 27);
            this.button1.Text = "すべて選択";
            this.button1.Click += new EventHandler(this.button1_Click);
            this.button2.Location = new Point(146, 10);
            this.button2.Size = new Size(80, 27);
            this.button2.Text = "すべて解除";
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button3.Location = new Point(232, 10);
            this.button3.Size = new Size(80, 27);
            this.button3.Text = "削除";
            this.button3.Click += new EventHandler(this.button3_Click);
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Location = new Point(15, 42);
            this.tabControl1.Size = new Size(746, 22);
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            this.listView1.AllowDrop = true;
            this.listView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new Point(15, 64);
            this.listView1.Size = new Size(746, 250);
            this.listView1.Sorting = SortOrder.Ascending;
            this.listView1.DragEnter += new DragEventHandler(this.listView1_DragEnter);
            this.listView1.DragDrop += new DragEventHandler(this.listView1_DragDrop);
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new Size(64, 64);
            this.tabControl2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl2.Location = new Point(15, 6);
            this.tabControl2.Size = new Size(746, 22);
            this.tabControl2.SelectedIndexChanged += new EventHandler(this.tabControl2_SelectedIndexChanged);
            this.listView2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listView2.LargeImageList = this.imageList2;
            this.listView2.Location = new Point(15, 28);
            this.listView2.Size = new Size(746, 276);
            this.listView2.Sorting = SortOrder.Ascending;
            this.listView2.ItemDrag += new ItemDragEventHandler(this.listView2_ItemDrag);
            this.imageList2.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList2.ImageSize = new Size(64, 64);
            foreach (string text in TAB_TEXTS)
            {
                this.tabControl1.TabPages.Add(text);
                this.tabControl2.TabPages.Add(text);
            }
            this.panel1.Controls.Add(this.tabControl2);
            this.panel1.Controls.Add(this.listView2);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Size = new Size(776, 312);
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.ClientSize = new Size(776, 634);
            this.Controls.AddRange(new Control[] { this.label1, this.button1, this.button2, this.button3, this.tabControl1, this.listView1, this.panel1 });
            this.Name = "S0501";
            this.Load += new EventHandler(this.S0501_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>フォームロード時の処理</summary>
        private void S0501_Load(object sender, EventArgs e)
        {
            try
            {
                // The image folder is loaded first. The reference grid then starts at the root
                // directory of the drive that holds SitePath.
                SetImageFolder();
                SetReferenceImage(Directory.GetDirectoryRoot(AdvanceProperties.SitePath));
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        /// <summary>
        /// 参照画像の格納先ディレクトリ設定（M0001の参照フォルダ選択から呼ばれる）
        /// </summary>
        /// <param name="dir">画像のディレクトリ</param>
        public void SetReferenceImage(string dir)
        {
            // The grid is filled before referenceDir is stored. If listing the new folder throws,
            // the previous folder remains the one a tab change reloads.
            SetListView(listView2, imageList2, GetImages(tabControl2.SelectedIndex, dir));
            this.referenceDir = dir;
        }

        /// <summary>変更内容を保存する（コピーと削除はその場で行うので保存するものは無い）</summary>
        public override bool SaveData()
        {
            return true;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SetImageFolder();
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // referenceDir stays empty until a SetReferenceImage call has completed, so a tab
                // change before that leaves the lower grid untouched.
                if (this.referenceDir.Length > 0)
                {
                    SetReferenceImage(this.referenceDir);
                }
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        private void listView2_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The dragged item is only the payload that enables the drop; listView1_DragDrop
            // ignores it and copies every selected item of listView2.
            listView2.DoDragDrop((ListViewItem)e.Item, DragDropEffects.Copy);
        }

        private void listView1_DragEnter(object sender, DragEventArgs e)
        {
            // Only ListViewItem data is accepted. File drops from the shell leave Effect at None
            // and cannot be dropped.
            if (e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>参照画像のドロップ：選択中の参照画像を画像フォルダにコピーする</summary>
        private void listView1_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                // Lists the whole image folder whatever tab is selected, so a name clash is caught
                // even with a file the current tab hides.
                string[] imageFiles = GetImages((int)S0501Logic.ETabIndex.TabIndex_All, imgDir);
                ArrayList copied = new ArrayList();
                foreach (ListViewItem item in listView2.SelectedItems)
                {
                    // 同じファイル名が存在する場合は上書きするか確認する
                    if (!S0501Logic.CheckRepeatName(imageFiles, item.Name)
                        && msgBox.Show(MESSAGE_ID_Q031, "画像管理", Path.GetFileName(item.Name)) == DialogResult.No)
                    {
                        continue;
                    }
                    try
                    {
                        // Overwrite is allowed because any clash has already been confirmed by the
                        // user. The copy keeps the source file name.
                        File.Copy(item.Name, imgDir + Path.DirectorySeparatorChar + Path.GetFileName(item.Name), true);
                        copied.Add(item.Name);
                    }
                    catch (Exception ex) when (ex is UnauthorizedAccessException || ex.GetType() == typeof(IOException))
                    {
                        // Only UnauthorizedAccessException and IOException of exactly that type
                        // are handled here, and the loop then goes on to the next item. Subclasses
                        // such as FileNotFoundException reach the outer catch and end the loop for
                        // the remaining items.
                        msgBox.Show(MESSAGE_ID_W041, item.Name, "コピー");
                    }
                }
                // コピーした画像が見えるタブに切り替える
                int tabIndex = S0501Logic.GetTabIndex((string[])copied.ToArray(typeof(string)));
                // If nothing was copied, or the current tab is All or already matches, the grid is
                // reloaded directly. Otherwise, setting SelectedIndex raises
                // tabControl1_SelectedIndexChanged, which reloads it, so each branch refreshes
                // once.
                if (copied.Count > 0 && tabControl1.SelectedIndex != (int)S0501Logic.ETabIndex.TabIndex_All && tabControl1.SelectedIndex != tabIndex)
                {
                    tabControl1.SelectedIndex = tabIndex;
                }
                else
                {
                    SetImageFolder();
                }
            }
            catch (Exception ex)
            {
                this.log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView1.Items)
            {
                item.Selected = true;
            }
            listView1.Focus();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView1.Items)
            {
                item.Selected = false;
            }
        }

        /// <summary>削除ボタン：選択中の画像を画像フォルダから削除する</summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                AdvanceMessageBox msgBox = new AdvanceMessageBox();
                if (listView1.SelectedItems.Count == 0)
                {
                    msgBox.Show(MESSAGE_ID_W011);
                    return;
                }
                if (msgBox.Show(MESSAGE_ID_Q011, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                foreach (ListViewItem item in listView1.SelectedItems)
                {
                    try
                    {
                        File.Delete(item.Name);
                    }
                    catch (Exception ex) when (ex is UnauthorizedAccessException || ex.GetType() == typeof(IOException))
                    {
                        // A locked or protected file is reported and skipped while the others are
                        // still deleted. I006 is shown after the loop even if some deletions
                        // failed.
                        msgBox.Show(MESSAGE_ID_W041, item.Name);
                    }
                }
                SetImageFolder();
                msgBox.Show(MESSAGE_ID_I006);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                new AdvanceMessageBox().ShowUnKnownError();
            }
        }

        /// <summary>画像フォルダの画像を一覧に表示し、親ウィンドウに通知する</summary>
        private void SetImageFolder()
        {
            // The next line casts MdiParent to IFormParent, so the form must be shown as an MDI
            // child of a parent implementing that interface.
            SetListView(listView1, imageList1, GetImages(tabControl1.SelectedIndex, imgDir));
            ((IFormParent)this.MdiParent).UpdateFolderInfo("img");
        }

        /// <summary>指定ディレクトリのタブに該当する画像一覧を取得</summary>
        private static string[] GetImages(int tabIndex, string dir)
        {
            ArrayList list = new ArrayList();
            // Each extension pass appends to the same list, so files arrive grouped as jpg, jpeg,
            // gif, then png. The ListView's ascending sort then orders the shown items by their
            // text.
            list = S0501Logic.GetImageFileList(tabIndex, list, dir, "jpg");
            list = S0501Logic.GetImageFileList(tabIndex, list, dir, "jpeg");
            list = S0501Logic.GetImageFileList(tabIndex, list, dir, "gif");
            list = S0501Logic.GetImageFileList(tabIndex, list, dir, "png");
            return (string[])list.ToArray(typeof(string));
        }

        /// <summary>画像の縮小表示を一覧に設定する</summary>
        private void SetListView(ListView listView, ImageList imageList, string[] files)
        {
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                listView.Items.Clear();
                // Both collections are cleared together so that thumbnail i in the ImageList
                // matches image index i given to the item built from files[i]. Name keeps the full
                // path used by copy and delete.
                imageList.Images.Clear();
                for (int i = 0; i < files.Length; i++)
                {
                    imageList.Images.Add(GetThumbnail(files[i], imageList.ImageSize));
                    ListViewItem item = new ListViewItem(Path.GetFileName(files[i]), i);
                    item.Name = files[i];
                    listView.Items.Add(item);
                }
            }
            finally
            {
                Cursor.Current = cursor;
            }
        }

        /// <summary>縦横比を保って枠に収めた縮小画像（読めない画像は空白）</summary>
        private static Image GetThumbnail(string file, Size size)
        {
            // The bitmap is created before the file is read, so a blank, transparent tile of the
            // list's image size is returned when the file is not a readable image.
            Bitmap thumbnail = new Bitmap(size.Width, size.Height);
            try
            {
                // Loading through a stream inside using releases the file once drawing ends, so it
                // can still be copied over or deleted.
                using (FileStream stream = File.OpenRead(file))
                using (Image image = Image.FromStream(stream))
                using (Graphics g = Graphics.FromImage(thumbnail))
                {
                    // Scale is capped at 1, so small images are never enlarged. In a 64x64 tile, a
                    // 200x100 image gets min(1, 0.32, 0.64) = 0.32 and is drawn 64x32 at (0, 16).
                    // A 10x20 image stays 10x20 at (27, 22).
                    float scale = Math.Min(1f, Math.Min((float)size.Width / image.Width, (float)size.Height / image.Height));
                    // Max(1, ...) keeps very thin images visible. A 1000x5 image scales by 0.064
                    // to a height of 0.32, which truncates to 0 and is raised to 1.
                    int width = Math.Max(1, (int)(image.Width * scale));
                    int height = Math.Max(1, (int)(image.Height * scale));
                    g.DrawImage(image, (size.Width - width) / 2, (size.Height - height) / 2, width, height);
                }
            }
            catch (ArgumentException)
            {
            }
            return thumbnail;
        }
    }
}
