/*
 * Lets the user pick an image, keeps a copy of it in the site's local image folder and stores its
 * site-relative path. Choosing a file copies it in when needed, sets FilePath to Const.IMG_FOLDER
 * + "/" + name and raises FileSelected; clearing sets FilePath empty and raises FileCleared. Every
 * FilePath change updates the read-only text box and reloads PreviewControl when one is set.
 * InputCheck turns the stored relative path back into a full path to test that the file exists.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserControls
{
    /// <summary>
    /// ファイルが選ばれたときのイベントのデリゲート（sender は参照ボタン）
    /// </summary>
    public delegate void FileSelectedEventhandler(object sender, EventArgs e);

    /// <summary>
    /// ファイルが消されたときのイベントのデリゲート（sender はクリアボタン）
    /// </summary>
    public delegate void FileClearedEventhandler(object sender, EventArgs e);

    /// <summary>
    /// 画像ファイルの選択ボタンです。パスの表示、参照ボタン、クリアボタンからなります。
    /// 参照ボタンで選んだ画像はサイトの local\img フォルダに置き（無ければコピーし）、FilePath は
    /// "img/ファイル名"（サイトの local フォルダからの相対パス）になります。
    /// PreviewControl を指定すると、FilePath の画像をそこに表示します。
    /// </summary>
    public class FilePathButton : UserControl
    {
        /// <summary>
        /// 選べる画像の種類（FileTypeText がその説明）
        /// </summary>
        private const string IMAGE_FILTER = "|*.jpg;*.jpeg;*.gif;*.png";

        private TextBox txtPath;
        private Button btnSelect;
        private Button btnClear;
        private string filePath = string.Empty;
        private string fileTypeText = string.Empty;
        /// <summary>
        /// Optional; ShowPreview does nothing while this is null, and the image it holds is
        /// replaced and disposed by this control.
        /// </summary>
        private PictureBox previewControl;
        private bool showClearButton = true;
        private bool showPathText = true;

        /// <summary>
        /// 参照ボタンでファイルを選んだときに発生します。
        /// </summary>
        public event FileSelectedEventhandler FileSelected;

        /// <summary>
        /// クリアボタンでファイルを消したときに発生します。
        /// </summary>
        public event FileClearedEventhandler FileCleared;

        public FilePathButton()
        {
            this.txtPath = new TextBox();
            this.txtPath.Dock = DockStyle.Fill;
            this.txtPath.ReadOnly = true;
            this.btnSelect = CreateButton("参照");
            this.btnSelect.Click += new EventHandler(btnSelect_Click);
            this.btnClear = CreateButton("クリア");
            this.btnClear.Click += new EventHandler(btnClear_Click);
            // Docking runs from the last added to the first: clear at the far right, then the
            // browse button, and the path fills the rest.
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnClear);
            this.Size = new Size(254, 23);
        }

        private static Button CreateButton(string text)
        {
            Button button = new Button();
            button.Dock = DockStyle.Right;
            button.Width = 48;
            button.Text = text;
            button.BackColor = SystemColors.Control;
            return button;
        }

        /// <summary>
        /// ファイルのパス（サイトの local フォルダからの相対パス）
        /// </summary>
        public string FilePath
        {
            get { return this.filePath; }
            set
            {
                // Null is stored as empty, so the Length checks in InputCheck and ShowPreview
                // never see null.
                this.filePath = value ?? string.Empty;
                this.txtPath.Text = this.filePath;
                ShowPreview();
            }
        }

        /// <summary>
        /// ファイルの種類の説明（ファイル選択ダイアログに表示）
        /// </summary>
        public string FileTypeText
        {
            get { return this.fileTypeText; }
            set { this.fileTypeText = value; }
        }

        /// <summary>
        /// 画像を表示する PictureBox（FilePath を設定したときに表示する）
        /// </summary>
        public PictureBox PreviewControl
        {
            get { return this.previewControl; }
            set { this.previewControl = value; }
        }

        public bool ShowClearButton
        {
            get { return this.showClearButton; }
            set
            {
                this.showClearButton = value;
                // Only hides the button; FilePath can still be cleared from code.
                this.btnClear.Visible = value;
            }
        }

        public bool ShowPathText
        {
            get { return this.showPathText; }
            set
            {
                this.showPathText = value;
                // The buttons are docked right, so hiding the fill-docked text box leaves empty
                // space to their left.
                this.txtPath.Visible = value;
            }
        }

        /// <summary>
        /// 入力が正しいか（パスが空か、そのファイルがあるか）を返します。
        /// </summary>
        public bool InputCheck()
        {
            // An empty path is valid (no image); a set path must name an existing file under the
            // local folder.
            return this.filePath.Length == 0 || File.Exists(GetLocalPath(this.filePath));
        }

        private static string GetLocalFolder()
        {
            // Built by plain concatenation, so any separator between SitePath and LOCAL_FOLDER has
            // to be part of SitePath.
            return AdvanceProperties.SitePath + Const.LOCAL_FOLDER + Path.DirectorySeparatorChar;
        }

        private static string GetLocalPath(string path)
        {
            // Stored paths use '/', e.g. "img/a.png" becomes the local folder plus img\a.png on
            // Windows.
            return GetLocalFolder() + path.Replace('/', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// PreviewControl の画像を FilePath のものに替える（ファイルはロックしない）。前の画像は破棄する。
        /// </summary>
        private void ShowPreview()
        {
            if (this.previewControl == null)
            {
                return;
            }
            // The old image is detached before it is disposed, so the PictureBox never paints a
            // disposed image; this also happens when the new path is empty or missing, which
            // leaves the preview blank.
            Image old = this.previewControl.Image;
            this.previewControl.Image = null;
            if (old != null)
            {
                old.Dispose();
            }
            if (this.filePath.Length > 0 && File.Exists(GetLocalPath(this.filePath)))
            {
                // Loading from a copy of the bytes keeps the file unlocked, so File.Copy can later
                // overwrite the same name; the MemoryStream stays open because Image.FromStream
                // needs its stream for as long as the image exists.
                this.previewControl.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(GetLocalPath(this.filePath))));
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            string imgFolder = GetLocalFolder() + Const.IMG_FOLDER;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // IMAGE_FILTER starts with '|', so FileTypeText supplies the description part of
                // the "description|patterns" filter.
                dialog.Filter = this.fileTypeText + IMAGE_FILTER;
                dialog.InitialDirectory = imgFolder;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                string fileName = Path.GetFileName(dialog.FileName);
                string dest = Path.Combine(imgFolder, fileName);
                // A file from elsewhere is copied into the site, replacing one of the same name.
                if (!string.Equals(Path.GetFullPath(dialog.FileName), Path.GetFullPath(dest), StringComparison.OrdinalIgnoreCase))
                {
                    Directory.CreateDirectory(imgFolder);
                    File.Copy(dialog.FileName, dest, true);
                }
                // Going through the property updates the text box and the preview.
                this.FilePath = Const.IMG_FOLDER + "/" + fileName;
            }
            // Raised only after a file was chosen, because Cancel returns earlier.
            if (FileSelected != null)
            {
                FileSelected(sender, EventArgs.Empty);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the reference is cleared; the file stays in the image folder.
            this.FilePath = string.Empty;
            if (FileCleared != null)
            {
                FileCleared(sender, EventArgs.Empty);
            }
        }
    }
}
