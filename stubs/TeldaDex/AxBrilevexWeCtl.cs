// Stands in for AxTeldaDex.AxBrilevexWeCtl, the WinForms (AxHost) wrapper of the ActiveX HTML editor.
// No COM here: a plain control that edits the document's HTML as text in a multiline text box, with
// only the members the project calls. It raises no events, since the project subscribes to none.
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxTeldaDex
{
    /// <summary>
    /// HTML エディタ（HTML をテキストのまま編集する）
    /// </summary>
    public class AxBrilevexWeCtl : Panel, ISupportInitialize
    {
        /// <summary>
        /// タグ
        /// </summary>
        private static readonly Regex TagRegex = new Regex("<[^<>]+>");

        /// <summary>
        /// タグ内の src / href 属性の値（引用符あり・なし）
        /// </summary>
        private static readonly Regex LinkRegex = new Regex(
            "\\s(src|href)\\s*=\\s*(\"(?<url>[^\"]*)\"|'(?<url>[^']*)'|(?<url>[^\\s\"'>]+))",
            RegexOptions.IgnoreCase);

        /// <summary>
        /// スキーム（"http:" など．"C:" のようなドライブ名は除く）
        /// </summary>
        private static readonly Regex SchemeRegex = new Regex("^(?![a-z]:[\\\\/])[a-z][a-z0-9+.-]*:", RegexOptions.IgnoreCase);

        /// <summary>
        /// 編集領域
        /// </summary>
        private TextBox textBox;

        public AxBrilevexWeCtl()
        {
            this.textBox = new TextBox();
            this.textBox.Multiline = true;
            this.textBox.AcceptsReturn = true;
            this.textBox.AcceptsTab = true;
            this.textBox.WordWrap = false;
            this.textBox.ScrollBars = ScrollBars.Both;
            this.textBox.MaxLength = int.MaxValue;
            this.textBox.Dock = DockStyle.Fill;
            this.Controls.Add(this.textBox);
        }

        /// <summary>
        /// ActiveX の保存状態（テキスト編集では使わない．null 可）
        /// </summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// 初期設定ファイルのパス
        /// </summary>
        public string InitFileURL { get; set; }

        /// <summary>
        /// ドキュメントの HTML
        /// </summary>
        public string Value
        {
            get { return this.textBox.Text; }
            set { this.textBox.Text = value; }
        }

        /// <summary>
        /// 初期化の開始・終了（COM のコントロールを作らないので，することは無い）
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// 初期設定ファイルを読み込む．
        /// (ファイルはツールバーやメニューの設定で，テキスト編集には当てはまる設定が無い)
        /// </summary>
        public void LoadInitFile()
        {
        }

        /// <summary>
        /// 変更ありフラグを設定する．(0: 変更なし)
        /// </summary>
        public void SetDirty(int bDirty)
        {
            this.textBox.Modified = bDirty != 0;
        }

        /// <summary>
        /// ファイルの HTML を読み込む．
        /// </summary>
        public void OpenFile(string newVal)
        {
            this.Value = File.ReadAllText(newVal);
        }

        /// <summary>
        /// ローカルファイルを指す src / href (相対パス，絶対パス，file:///) を newUrl + ファイル名に置き換える．
        /// Web の URL，ページ内リンク，mailto などはそのまま．
        /// </summary>
        public void ChangeLocalFileURL(string newUrl)
        {
            this.Value = TagRegex.Replace(this.Value, tag => LinkRegex.Replace(tag.Value, link =>
            {
                Group url = link.Groups["url"];
                string path = url.Value.Trim();
                if (path.Length == 0 || path.StartsWith("#") || path.StartsWith("//")
                    || (SchemeRegex.IsMatch(path) && !path.StartsWith("file:", System.StringComparison.OrdinalIgnoreCase)))
                {
                    return link.Value;
                }
                string fileName = path.Substring(path.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
                int start = url.Index - link.Index;
                return link.Value.Substring(0, start) + newUrl + fileName + link.Value.Substring(start + url.Length);
            }));
        }
    }
}
