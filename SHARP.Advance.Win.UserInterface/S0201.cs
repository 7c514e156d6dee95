/*
 * A Windows Forms sub-form for editing a free page, with two tabs. The layout tab shows header and
 * side-menu panels and an ordered list of parts. The settings tab holds the background color,
 * background image, items per page and the two page-turning button labels. Load fills both tabs
 * from three tables returned by S0201Logic. Every edit handler sets the shared
 * AdvanceProperties.IsEditedSubForm flag, and FormClosing uses that flag to ask whether to save or
 * to store only the parent's parts stock. SaveData validates the settings, then passes one
 * AdvanceDataAcccessUtil to the page-settings save, the ordered parts save, the parent's
 * parts-stock save and a job schedule.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;
using SHARP.Advance.Win.UserControls;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;

namespace SHARP.Advance.Win.UserInterface {
    /// <summary>
    /// Derives from BaseSubForm and overrides SaveData, which both the update button and the
    /// closing prompt call.
    /// </summary>
    public class S0201 : BaseSubForm {
        // パラメタマスタのフィールド名
        public const string COLUMN_HEADER_DISP_KBN = "HEADER_DISP_KBN";
        /// <summary>
        /// Display-flag columns of the layout-pattern table; only its first row is read.
        /// </summary>
        public const string COLUMN_H_MENU_AREA_DISP_KBN = "H_MENU_AREA_DISP_KBN";
        public const string COLUMN_MAIN_IMAGE_DISP_KBN = "MAIN_IMAGE_DISP_KBN";
        public const string COLUMN_L_MENU1_DISP_KBN = "L_MENU1_DISP_KBN";
        public const string COLUMN_L_MENU2_DISP_KBN = "L_MENU2_DISP_KBN";
        // パーツマスタのフィールド名
        public const string COLUMN_SITE_ID = "SITE_ID";
        /// <summary>
        /// Parts-table columns; PARTS_ID, PARTS_NAME and PART_DOC are read on load and written back
        /// on save.
        /// </summary>
        public const string COLUMN_PARTS_ID = "PARTS_ID";
        public const string COLUMN_PAGE_ID = "PAGE_ID";
        public const string COLUMN_PARTS_NAME = "PARTS_NAME";
        public const string COLUMN_PARTS_STOCK_DISP = "PARTS_STOCK_DISP";
        public const string COLUMN_MAIN_ARTICLE_DISP = "MAIN_ARTICLE_DISP";
        public const string COLUMN_PART_DOC = "PART_DOC";
        // ページマスタのフィールド
        public const string COLUMN_BKCOLOR = "BKCOLOR";
        /// <summary>
        /// Page-table columns, read from the first row on load and written as one new row on save.
        /// </summary>
        public const string COLUMN_BKGRND_IMG_PATH = "BKGRND_IMG_PATH";
        public const string COLUMN_DIS_NUM_PAGE = "DIS_NUM_PAGE";
        public const string COLUMN_PAGE_TURNING_NEXT = "PAGE_TURNING_NEXT";
        public const string COLUMN_PAGE_TURNING_LAST = "PAGE_TURNING_LAST";
        // メッセージID
        private const string MESSAGE_ID_I001 = "I001"; //更新完了
        /// <summary>
        /// Passed to AdvanceMessageBox.Show; the Yes, No or Cancel result for Q005 decides how
        /// closing proceeds.
        /// </summary>
        private const string MESSAGE_ID_Q005 = "Q005"; //子画面を保存せず閉じる

        /// <summary>
        /// Created in the constructor with this class as the logging type.
        /// </summary>
        private Logging log;

        private System.Windows.Forms.Button button2;
        private UltraTabControl ultraTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private ColorImageBox colorImageBox1;
        private FilePathButton filePathButton1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private UltraNumericEditor ultraNumericEditor1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// Panels inside BasePanel preview the page layout; Load hides some of them according to
        /// the display flags.
        /// </summary>
        private System.Windows.Forms.Panel BasePanel;
        private System.Windows.Forms.Panel MainArea;
        private System.Windows.Forms.Panel FooterArea;
        private System.Windows.Forms.Panel Footer;
        private System.Windows.Forms.Panel HeaderArea;
        private System.Windows.Forms.Panel Header3;
        private System.Windows.Forms.Panel Header2Base;
        private System.Windows.Forms.Panel Header2;
        private System.Windows.Forms.Panel Header1;
        private System.Windows.Forms.Panel MainSideMenuL;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel MainSideMenuR;
        /// <summary>
        /// Holds one PageDesignParts per article part; the order of its child controls becomes
        /// MAIN_ARTICLE_DISP on save.
        /// </summary>
        private ObjectListBox MainArticle;
        private System.Windows.Forms.Button button1;
        private UltraExpandableGroupBox ultraExpandableGroupBox1;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private SimpleComment simpleComment1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because it creates the controls and hooks Load and
        /// FormClosing.
        /// </summary>
        public S0201() {
            InitializeComponent();
            log = new Logging(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        }


        //*********************************************************************
        /// <summary>
        /// 画面表示時のイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        /// <returns>void</returns>
        private void S0201_Load(object sender, EventArgs e) {
            // Any failure while reading or converting data is logged and reported as an unknown
            // error; controls filled before the failure keep their values.
            try {
                // レイアウトタブの初期表示
                // 各タブの表示/非表示
                DataTable parameter = S0201Logic.GetLayoutPatternData();
                // The three flags are summed and only the total picks the header layout. For
                // example, HEADER=1, MENU=0 and IMAGE=1 give 2, which hides Header1 no matter
                // which flag was zero. A total outside 0 to 3 matches no case and leaves every
                // header panel visible.
                int testHeaderVisible = 0;
                // Rows[0] assumes at least one row; an empty table throws, and the catch below
                // handles it.
                testHeaderVisible +=  Convert.ToInt32(parameter.Rows[0][COLUMN_HEADER_DISP_KBN]);
                testHeaderVisible += Convert.ToInt32(parameter.Rows[0][COLUMN_H_MENU_AREA_DISP_KBN]);
                switch(testHeaderVisible + Convert.ToInt32(parameter.Rows[0][COLUMN_MAIN_IMAGE_DISP_KBN])) {
                    case 0:
                        //ヘッダー全て非表示
                        this.HeaderArea.Visible = false;
                        break;
                    // A total of 1 hides Header1 and Header2Base, leaving Header3 visible.
                    case 1:
                        //ヘッダー３（画像エリア）のみ表示
                        this.Header1.Visible = false;
                        this.Header2Base.Visible = false;
                        break;
                    case 2:
                        //ヘッダー２（メニューエリア）のみ非表示
                        this.Header1.Visible = false;
                        break;
                    case 3:
                        //全表示
                        break;
                }
                // Each side panel's visibility comes straight from its flag converted to bool.
                this.MainSideMenuL.Visible = Convert.ToBoolean(parameter.Rows[0][COLUMN_L_MENU1_DISP_KBN]);
                this.MainSideMenuR.Visible = Convert.ToBoolean(parameter.Rows[0][COLUMN_L_MENU2_DISP_KBN]);

                // 記事エリア
                DataTable parts = S0201Logic.GetPartsData();
                // Parts are added in row order. Each Add raises MainArticle_ControlAdded, which
                // wires double-click and sets the edited flag.
                int partsCount = parts.Rows.Count;
                PageDesignParts[] pageDesignParts = new PageDesignParts[partsCount];
                for(int i = 0; i < partsCount; i++) {
                    pageDesignParts[i] = new PageDesignParts();
                    pageDesignParts[i].Id = Convert.ToString(parts.Rows[i][COLUMN_PARTS_ID]);
                    pageDesignParts[i].PartsName = Convert.ToString(parts.Rows[i][COLUMN_PARTS_NAME]);
                    pageDesignParts[i].PartsDocument = Convert.ToString(parts.Rows[i][COLUMN_PART_DOC]);
                    // The part is sized to the list width minus 25 and keeps its own height. With
                    // the designer width of 545 this gives 520.
                    pageDesignParts[i].BodySize = new Size(this.MainArticle.Width - 25, pageDesignParts[i].BodySize.Height);
                    this.MainArticle.Add(pageDesignParts[i]);
                }

                // 設定タブの初期表示
                DataTable page = S0201Logic.GetFreePageData();
                // Setting these controls can raise the change events hooked to EditForm, which
                // sets the edited flag.
                this.colorImageBox1.SelectedColor = Convert.ToString(page.Rows[0][COLUMN_BKCOLOR]);
                this.filePathButton1.FilePath = Convert.ToString(page.Rows[0][COLUMN_BKGRND_IMG_PATH]);
                this.ultraNumericEditor1.Value = page.Rows[0][COLUMN_DIS_NUM_PAGE];
                this.textBox1.Text = Convert.ToString(page.Rows[0][COLUMN_PAGE_TURNING_NEXT]);
                this.textBox2.Text = Convert.ToString(page.Rows[0][COLUMN_PAGE_TURNING_LAST]);
                // Clears the flag set by the adds and change events above. Without this reset,
                // closing an untouched form would show the save prompt.
                AdvanceProperties.IsEditedSubForm = false;
            }
            catch(Exception ex) {
                this.log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        //*********************************************************************
        /// <summary>
        /// 画面の編集時処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        /// <returns>void</returns>
        private void EditForm(object sender, System.EventArgs e) {
            // Hooked to the text, value, color, file and sort events, so any of these edits marks
            // the form as changed.
            AdvanceProperties.IsEditedSubForm = true;
        }


        /// <summary>
        /// フォーム閉じる時に実行する処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        /// <returns>void</returns>
        private void S0201_FormClosing(object sender, FormClosingEventArgs e) {

            // If the form was edited, the user is asked whether to save. If not, only the parent's
            // parts stock is saved, in a transaction of its own.
            try {
                // 編集中で終了した場合、更新確認メッセージを表示する
                bool formClosingFlg = AdvanceProperties.IsEditedSubForm;

                if(formClosingFlg) {
                    AdvanceMessageBox amb = new AdvanceMessageBox();
                    switch(amb.Show(MESSAGE_ID_Q005)) {
                        case DialogResult.Yes:
                            // Yes runs the full save. A false result means a validation message
                            // was shown, so closing is cancelled to let the user correct the
                            // input.
                            formClosingFlg = SaveData();
                            if(!formClosingFlg) {
                                e.Cancel = true;
                            }
                            break;
                        case DialogResult.No:
                            // No discards the edits by clearing the flag and lets the form close.
                            AdvanceProperties.IsEditedSubForm = false;   // 表示中の子画面の「編集状態」クリア
                            break;
                        case DialogResult.Cancel:
                            // Cancel keeps the form open with its edits.
                            e.Cancel = true;
                            break;
                        default:
                            break;
                    }
                }
                else {
                    // The debug log and dump are wrapped in an empty catch, so their failure does
                    // not stop the save that follows.
                    try {
                        this.log.Debug("[自由編集ページ]パーツストック保存を実行");
                        ((IFormParent)this.ParentForm).DebugDataDump(true);
                    }
                    catch { }

                    // The transaction starts before SavePartsStock, which receives the same access
                    // object.
                    AdvanceDataAcccessUtil advanceDataUtil = new AdvanceDataAcccessUtil();
                    advanceDataUtil.BeginTrans();
                    // ParentForm must implement IFormParent; otherwise the cast throws and the
                    // outer catch reports it.
                    IFormParent testParent = (IFormParent)this.ParentForm;
                    testParent.SavePartsStock(advanceDataUtil);
                    try {
                        // Only Commit and the trailing dump are inside this block. On failure they
                        // roll back and rethrow as AdvanceException with the original message,
                        // which the outer catch then logs.
                        advanceDataUtil.Commit();
                        ((IFormParent)this.ParentForm).DebugDataDump(false);
                    }
                    catch(Exception ex) {
                        advanceDataUtil.Rollback();
                        throw new AdvanceException(ex.Message);
                    }
                }
            }
            catch(Exception ex) {
                this.log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        /// <summary>
        /// 更新ボタン押下時処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        /// <returns>void</returns>
        private void button2_Click(object sender, EventArgs e) {

            try {
                // The bool result is not used here, because SaveData has already shown any
                // validation message itself.
                SaveData();
            }
            catch(Exception ex) {
                this.log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        /// <summary>
        /// パーツの新規登録ボタン押下時処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        private void button1_Click(object sender, System.EventArgs e) {

            try {
                // 画面間引数を初期化
                AdvanceProperties.PartsID = string.Empty;
                AdvanceProperties.PartsName = string.Empty;
                AdvanceProperties.PartsDoc = string.Empty;

                // パーツ管理画面を開始
                P0202 p0202 = new P0202();
                // Set to true before showing P0202, so the dialog is opened for a new part.
                AdvanceProperties.IsNewEntry = true;
                DialogResult result = p0202.ShowDialog(this);

                // A Cancel result returns without adding a part or marking the form as edited.
                if(result == DialogResult.Cancel) {
                    return;
                }

                // パーツ管理画面を閉じる
                p0202.Close();

                // パーツを記事エリアに新規に挿入する
                PageDesignParts parts = new PageDesignParts();
                // The new part is built from the values left in AdvanceProperties after the dialog
                // closes.
                parts.Id = AdvanceProperties.PartsID;
                parts.PartsName = AdvanceProperties.PartsName;
                parts.PartsDocument = AdvanceProperties.PartsDoc;
                parts.BodySize = new Size(this.MainArticle.Width - 25, parts.BodySize.Height);

                // Add raises ControlAdded, which wires the part's events. Any exception from Add
                // or the log is swallowed here.
                try {
                    this.log.Debug(string.Format("[自由編集ページ]パーツの新規登録を実行, PartsName={0}", parts.PartsName));
                    this.MainArticle.Add(parts);
                }
                catch { }

                // Set after the add so the form counts as edited even if the Add above failed
                // silently.
                AdvanceProperties.IsEditedSubForm = true;
            }
            catch(Exception ex) {
                log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
            
        }

        /// <summary>
        /// 記事エリア内の各パーツダブルクリック時処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        /// <returns>void</returns>
        private void pageDesignParts_DoubleClick(object sender, EventArgs e) {
            PageDesignParts parts;
            UltraExpandableGroupBox ultraExpandableGroupBox1;
            UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
            
            try {
                // Fresh instances make sure the locals are assigned. If the sender type matches no
                // case, the dialog opens for an empty, unattached PageDesignParts.
                parts = new PageDesignParts();
                ultraExpandableGroupBox1 = new UltraExpandableGroupBox();
                ultraExpandableGroupBoxPanel1 = new UltraExpandableGroupBoxPanel();

                //イベント発生箇所判別/PartsDesignPartsインスタンス生成
                switch(sender.GetType().Name) {
                    // The switch compares the exact runtime type name, so a subclass of these
                    // controls would match no case.
                    case "PageDesignParts":
                        parts = (PageDesignParts)sender;
                        break;
                    // A group-box sender is one level below the part, so its Parent is the part.
                    case "UltraExpandableGroupBox":
                        ultraExpandableGroupBox1 = (UltraExpandableGroupBox)sender;
                        parts = (PageDesignParts)ultraExpandableGroupBox1.Parent;
                        break;
                    // A panel sender is two levels below the part: panel, then group box, then
                    // part. These are the three levels PlusPartsEvent wires.
                    case "UltraExpandableGroupBoxPanel":
                        ultraExpandableGroupBoxPanel1 = (UltraExpandableGroupBoxPanel)sender;
                        ultraExpandableGroupBox1 = (UltraExpandableGroupBox)ultraExpandableGroupBoxPanel1.Parent;
                        parts = (PageDesignParts)ultraExpandableGroupBox1.Parent;
                        break;
                }

                // 画面間引数を設定する
                AdvanceProperties.PartsID = parts.Id;
                AdvanceProperties.PartsName = parts.PartsName;
                AdvanceProperties.PartsDoc = parts.PartsDocument;

                // パーツ管理画面を開始
                P0202 p0202 = new P0202();
                // Set to false so the dialog is opened for an existing part.
                AdvanceProperties.IsNewEntry = false;
                DialogResult result = p0202.ShowDialog(this);

                // A Cancel result leaves the part and the edited flag unchanged.
                if(result == DialogResult.Cancel) {
                    return;
                }

                // Writes the dialog's values back into the existing control, so the part keeps its
                // place in the list.
                parts.Id = AdvanceProperties.PartsID;
                parts.PartsName = AdvanceProperties.PartsName;
                parts.PartsDocument = AdvanceProperties.PartsDoc;

                AdvanceProperties.IsEditedSubForm = true;
                try {
                    this.log.Debug(string.Format("[自由編集ページ]パーツの編集を実行, PartsId={0}, PartsName={1}", parts.Id, parts.PartsName));
                }
                catch { }
            }
            catch(Exception ex) {
                this.log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        /// <summary>
        /// パーツ追加時処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        /// <returns>void</returns>
        private void MainArticle_ControlAdded(object sender, ControlEventArgs e) {
            try {
                // The cast throws for any control other than PageDesignParts, and the catch
                // reports it as an unknown error.
                PageDesignParts part = (PageDesignParts)e.Control;
                try {
                    this.log.Debug(string.Format("[自由編集ページ]パーツの追加, PartsId={0}, PartsName={1}", part.Id, part.PartsName));
                }
                catch { }
                // イベントハンドラ作成
                PlusPartsEvent(part);
                // Uses the same width rule as Load: list width minus 25, with the height
                // unchanged.
                part.BodySize = new Size(this.MainArticle.Width - 25, part.BodySize.Height);

                AdvanceProperties.IsEditedSubForm = true;
            }
            catch(Exception ex) {
                this.log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }

        /// <summary>
        /// パーツ削除時処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント発生時の引数</param>
        /// <returns>void</returns>
        private void MainArticle_ControlRemoved(object sender, ControlEventArgs e) {
            // 編集状態フラグをONにする
            try {
                try {
                    // The cast and log are in their own empty catch, so the edited flag is set
                    // even if they fail.
                    PageDesignParts delParts = (PageDesignParts)e.Control;
                    this.log.Debug(string.Format("[自由編集ページ]パーツの削除, PartsId={0}, PartsName={1}", delParts.Id, delParts.PartsName));
                }
                catch { }
                
                // Removing a part marks the form as edited, so closing will ask whether to save.
                AdvanceProperties.IsEditedSubForm = true;
            }
            catch(Exception ex) {
                this.log.Error(ex);
                AdvanceMessageBox amb = new AdvanceMessageBox();
                amb.ShowUnKnownError();
            }
        }
        
        //*********************************************************************
        /// <summary>
        /// データ保存処理
        /// </summary>
        /// <returns>処理を続行するか</returns>
        public override bool SaveData() {
            // カーソルを砂時計に設定
            System.Windows.Forms.Cursor cursorWork = System.Windows.Forms.Cursor.Current;
            // The original cursor is kept so the finally block can restore it after a validation
            // return or an exception.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            
            // The checks run in screen order and stop at the first failure. Each shows a warning,
            // usually moves focus to the field, and returns false so nothing is written.
            try {
                // 入力チェックを行う
                // 色の選択チェック
                bool retCheckInput = this.colorImageBox1.InputCheck();
                if(!retCheckInput) {
                    // The color box builds its own warning text under the label given here.
                    string[] message = this.colorImageBox1.GetWarningMessage("背景色");
                    S0201Logic.ShowWarningMessage(message);
                    this.colorImageBox1.SelectAllRgbTextBox();
                    return false;
                }

                //画像の未選択チェック
                retCheckInput = this.filePathButton1.InputCheck();
                if(!retCheckInput) {
                    string[] message = new string[] { "背景画像", System.Environment.NewLine + "・画像ファイルを入力してください。" };
                    S0201Logic.ShowWarningMessage(message);
                    return false;
                }
                //１ページあたりの表示数入力チェック
                retCheckInput = AdvanceUtil.ConvDBNullToNull(this.ultraNumericEditor1.Value) != null && Convert.ToInt32(this.ultraNumericEditor1.Value) != 0;
                if(!retCheckInput) {
                    string[] message = new string[] { "１ページに表示する数", System.Environment.NewLine + "・１以上を入力してください。" };
                    S0201Logic.ShowWarningMessage(message);
                    this.ultraNumericEditor1.Focus();
                    this.ultraNumericEditor1.SelectAll();
                    return false;
                }
                //ページ繰りボタン（次）入力チェック
                retCheckInput = !AdvanceUtil.IsValidMasterData(this.textBox1.Text, true);
                if(!retCheckInput) {
                    string[] message = new string[] { "ページ繰りボタン(次)", System.Environment.NewLine + "・制御文字は使えません。" };
                    S0201Logic.ShowWarningMessage(message);
                    this.textBox1.Focus();
                    this.textBox1.SelectAll();
                    return false;
                }
                //ページ繰りボタン（前）入力チェック
                retCheckInput = !AdvanceUtil.IsValidMasterData(this.textBox2.Text, true);
                if(!retCheckInput) {
                    string[] message = new string[] { "ページ繰りボタン(前)", System.Environment.NewLine + "・制御文字は使えません。" };
                    S0201Logic.ShowWarningMessage(message);
                    this.textBox2.Focus();
                    this.textBox2.SelectAll();
                    return false;
                }


                // ページの基本レイアウトのUIをSetUpTabDataTableに設定する
                DataTable tablePageMaster = S0201Logic.GetSetUpTabDataTable();
                DataRow rowPageMaster = tablePageMaster.NewRow();

                // ページの基本レイアウト
                rowPageMaster[COLUMN_BKCOLOR] = this.colorImageBox1.SelectedColor;
                rowPageMaster[COLUMN_BKGRND_IMG_PATH] = this.filePathButton1.FilePath;
                rowPageMaster[COLUMN_DIS_NUM_PAGE] = this.ultraNumericEditor1.Value;
                rowPageMaster[COLUMN_PAGE_TURNING_NEXT] = this.textBox1.Text;
                rowPageMaster[COLUMN_PAGE_TURNING_LAST] = this.textBox2.Text;
                tablePageMaster.Rows.Add(rowPageMaster);

                // データの保存
                try {
                    this.log.Debug("[自由編集ページ]設定保存を実行");
                    ((IFormParent)this.ParentForm).DebugDataDump(true);
                }
                catch { }
                // One access object is created, BeginTrans is called, and the same object is
                // passed to every save step below.
                AdvanceDataAcccessUtil advanceDataUtil = new AdvanceDataAcccessUtil();
                advanceDataUtil.BeginTrans();
                S0201Logic.SaveSetUpTabData(tablePageMaster, advanceDataUtil);

                // パーツIDの最大値を取得
                int maxPartsId = S0201Logic.GetMaxPartsId();

                // レイアウトタブのUIからLayoutTabDataTableに設定する
                DataTable partsMaster = S0201Logic.GetLayoutTabDataTable();
                DataRow rowPartsMaster;
                // Rows follow the list's child order, so position i is stored as i + 1: the first
                // part shown gets 1. Every part is written with PARTS_STOCK_DISP set to 0.
                for(int i = 0; i < this.MainArticle.Controls.Count; i++) {
                    PageDesignParts parts = (PageDesignParts)this.MainArticle.Controls[i];
                    rowPartsMaster = partsMaster.NewRow();
                    if(string.IsNullOrEmpty(parts.Id)) {
                        maxPartsId++;
                        rowPartsMaster[COLUMN_PARTS_ID] = maxPartsId;
                    }
                    else {
                        // An existing Id must parse as an integer; otherwise Convert throws and
                        // SaveData ends with the exception.
                        rowPartsMaster[COLUMN_PARTS_ID] = Convert.ToInt32(parts.Id);
                    }
                    rowPartsMaster[COLUMN_PARTS_NAME] = parts.PartsName;
                    rowPartsMaster[COLUMN_PARTS_STOCK_DISP] = 0;
                    rowPartsMaster[COLUMN_MAIN_ARTICLE_DISP] = i + 1;
                    rowPartsMaster[COLUMN_PART_DOC] = parts.PartsDocument;
                    partsMaster.Rows.Add(rowPartsMaster);
                }

                // The parts table is saved after the page settings, using the same access object.
                S0201Logic.SaveLayoutTabData(partsMaster, advanceDataUtil);

                // パーツストック保存
                IFormParent testParent = (IFormParent)this.ParentForm;
                // The parent form saves its parts stock with the same access object.
                testParent.SavePartsStock(advanceDataUtil);

                // The job is scheduled under the key "S0201" with the same access object.
                JobSchedule sc = new JobSchedule();
                sc.Schedule("S0201", advanceDataUtil);
                ((IFormParent)this.ParentForm).DebugDataDump(false);

                // 正常終了のメッセージを出して、EDIT状態を切る
                AdvanceMessageBox amb = new AdvanceMessageBox();
                // The completion message is shown, then the flag is cleared, and the true result
                // lets FormClosing proceed.
                amb.Show(MESSAGE_ID_I001);
                AdvanceProperties.IsEditedSubForm = false;

                return true;
            }
            finally {
                // カーソルを元に戻す
                System.Windows.Forms.Cursor.Current = cursorWork;
            }
        }

        /// <summary>
        /// パーツに各イベント登録処理
        /// </summary>
        /// <param name="parts">パーツに各イベント登録</param>
        /// <returns>void</returns>
        private void PlusPartsEvent(PageDesignParts parts){
            // Wires the part itself, its first child and that child's first child to the same
            // handler. These three levels match the cases in pageDesignParts_DoubleClick.
            // Controls[0] assumes the child exists at each level.
            parts.DoubleClick += new EventHandler(pageDesignParts_DoubleClick);
            parts.Controls[0].DoubleClick += new EventHandler(pageDesignParts_DoubleClick);
            parts.Controls[0].Controls[0].DoubleClick  += new EventHandler(pageDesignParts_DoubleClick);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            // Disposes the designer components only when disposing is true and components were
            // created.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S0201));
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.button1 = new System.Windows.Forms.Button();
            this.BasePanel = new System.Windows.Forms.Panel();
            this.MainArea = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.MainArticle = new ObjectListBox();
            this.MainSideMenuR = new System.Windows.Forms.Panel();
            this.MainSideMenuL = new System.Windows.Forms.Panel();
            this.FooterArea = new System.Windows.Forms.Panel();
            this.Footer = new System.Windows.Forms.Panel();
            this.HeaderArea = new System.Windows.Forms.Panel();
            this.Header3 = new System.Windows.Forms.Panel();
            this.Header2Base = new System.Windows.Forms.Panel();
            this.Header2 = new System.Windows.Forms.Panel();
            this.Header1 = new System.Windows.Forms.Panel();
            this.ultraTabPageControl2 = new UltraTabPageControl();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.ultraNumericEditor1 = new UltraNumericEditor();
            this.colorImageBox1 = new ColorImageBox();
            this.filePathButton1 = new FilePathButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.ultraTabControl1 = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.ultraExpandableGroupBox1 = new UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new UltraExpandableGroupBoxPanel();
            this.simpleComment1 = new SimpleComment();
            this.ultraTabPageControl1.SuspendLayout();
            this.BasePanel.SuspendLayout();
            this.MainArea.SuspendLayout();
            this.panel1.SuspendLayout();
            this.FooterArea.SuspendLayout();
            this.HeaderArea.SuspendLayout();
            this.Header2Base.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
            this.ultraExpandableGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.button1);
            this.ultraTabPageControl1.Controls.Add(this.BasePanel);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(717, 557);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(576, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(126, 27);
            this.button1.TabIndex = 0;
            this.button1.Text = "パーツの新規登録";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // BasePanel
            // 
            this.BasePanel.BackColor = System.Drawing.Color.Transparent;
            this.BasePanel.Controls.Add(this.MainArea);
            this.BasePanel.Controls.Add(this.FooterArea);
            this.BasePanel.Controls.Add(this.HeaderArea);
            this.BasePanel.Location = new System.Drawing.Point(15, 30);
            this.BasePanel.Margin = new System.Windows.Forms.Padding(15);
            this.BasePanel.Name = "BasePanel";
            this.BasePanel.Size = new System.Drawing.Size(687, 515);
            this.BasePanel.TabIndex = 0;
            // 
            // MainArea
            // 
            this.MainArea.Controls.Add(this.panel1);
            this.MainArea.Controls.Add(this.MainSideMenuR);
            this.MainArea.Controls.Add(this.MainSideMenuL);
            this.MainArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainArea.Location = new System.Drawing.Point(0, 60);
            this.MainArea.Name = "MainArea";
            this.MainArea.Size = new System.Drawing.Size(687, 435);
            this.MainArea.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.MainArticle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(70, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.panel1.Size = new System.Drawing.Size(547, 435);
            this.panel1.TabIndex = 6;
            // 
            // MainArticle
            // 
            this.MainArticle.AllowDrop = true;
            this.MainArticle.AutoScroll = true;
            this.MainArticle.BackColor = System.Drawing.Color.Transparent;
            this.MainArticle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MainArticle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainArticle.Location = new System.Drawing.Point(1, 0);
            this.MainArticle.Margin = new System.Windows.Forms.Padding(0);
            this.MainArticle.Name = "MainArticle";
            this.MainArticle.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.MainArticle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MainArticle.Size = new System.Drawing.Size(545, 435);
            this.MainArticle.TabIndex = 0;
            this.MainArticle.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.MainArticle_ControlRemoved);
            this.MainArticle.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.MainArticle_ControlAdded);
            this.MainArticle.ObjectSorted += new ObjectSortedEventHandler(this.EditForm);
            // 
            // MainSideMenuR
            // 
            this.MainSideMenuR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.MainSideMenuR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MainSideMenuR.Dock = System.Windows.Forms.DockStyle.Right;
            this.MainSideMenuR.Location = new System.Drawing.Point(617, 0);
            this.MainSideMenuR.Margin = new System.Windows.Forms.Padding(0);
            this.MainSideMenuR.Name = "MainSideMenuR";
            this.MainSideMenuR.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.MainSideMenuR.Size = new System.Drawing.Size(70, 435);
            this.MainSideMenuR.TabIndex = 1;
            // 
            // MainSideMenuL
            // 
            this.MainSideMenuL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.MainSideMenuL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MainSideMenuL.Dock = System.Windows.Forms.DockStyle.Left;
            this.MainSideMenuL.Location = new System.Drawing.Point(0, 0);
            this.MainSideMenuL.Margin = new System.Windows.Forms.Padding(0);
            this.MainSideMenuL.Name = "MainSideMenuL";
            this.MainSideMenuL.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.MainSideMenuL.Size = new System.Drawing.Size(70, 435);
            this.MainSideMenuL.TabIndex = 0;
            // 
            // FooterArea
            // 
            this.FooterArea.Controls.Add(this.Footer);
            this.FooterArea.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FooterArea.Location = new System.Drawing.Point(0, 495);
            this.FooterArea.Name = "FooterArea";
            this.FooterArea.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.FooterArea.Size = new System.Drawing.Size(687, 20);
            this.FooterArea.TabIndex = 4;
            // 
            // Footer
            // 
            this.Footer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.Footer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Footer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Footer.Location = new System.Drawing.Point(0, 1);
            this.Footer.Margin = new System.Windows.Forms.Padding(0);
            this.Footer.Name = "Footer";
            this.Footer.Size = new System.Drawing.Size(687, 19);
            this.Footer.TabIndex = 0;
            // 
            // HeaderArea
            // 
            this.HeaderArea.Controls.Add(this.Header3);
            this.HeaderArea.Controls.Add(this.Header2Base);
            this.HeaderArea.Controls.Add(this.Header1);
            this.HeaderArea.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderArea.Location = new System.Drawing.Point(0, 0);
            this.HeaderArea.Name = "HeaderArea";
            this.HeaderArea.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.HeaderArea.Size = new System.Drawing.Size(687, 60);
            this.HeaderArea.TabIndex = 3;
            // 
            // Header3
            // 
            this.Header3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.Header3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Header3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Header3.Location = new System.Drawing.Point(0, 37);
            this.Header3.Margin = new System.Windows.Forms.Padding(0);
            this.Header3.Name = "Header3";
            this.Header3.Size = new System.Drawing.Size(687, 22);
            this.Header3.TabIndex = 1;
            // 
            // Header2Base
            // 
            this.Header2Base.Controls.Add(this.Header2);
            this.Header2Base.Dock = System.Windows.Forms.DockStyle.Top;
            this.Header2Base.Location = new System.Drawing.Point(0, 22);
            this.Header2Base.Margin = new System.Windows.Forms.Padding(0);
            this.Header2Base.Name = "Header2Base";
            this.Header2Base.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Header2Base.Size = new System.Drawing.Size(687, 15);
            this.Header2Base.TabIndex = 2;
            // 
            // Header2
            // 
            this.Header2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.Header2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Header2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Header2.Location = new System.Drawing.Point(0, 1);
            this.Header2.Name = "Header2";
            this.Header2.Size = new System.Drawing.Size(687, 13);
            this.Header2.TabIndex = 0;
            // 
            // Header1
            // 
            this.Header1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.Header1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Header1.Dock = System.Windows.Forms.DockStyle.Top;
            this.Header1.Location = new System.Drawing.Point(0, 0);
            this.Header1.Margin = new System.Windows.Forms.Padding(0);
            this.Header1.Name = "Header1";
            this.Header1.Size = new System.Drawing.Size(687, 22);
            this.Header1.TabIndex = 0;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.textBox2);
            this.ultraTabPageControl2.Controls.Add(this.textBox1);
            this.ultraTabPageControl2.Controls.Add(this.ultraNumericEditor1);
            this.ultraTabPageControl2.Controls.Add(this.colorImageBox1);
            this.ultraTabPageControl2.Controls.Add(this.filePathButton1);
            this.ultraTabPageControl2.Controls.Add(this.label4);
            this.ultraTabPageControl2.Controls.Add(this.label6);
            this.ultraTabPageControl2.Controls.Add(this.label5);
            this.ultraTabPageControl2.Controls.Add(this.label3);
            this.ultraTabPageControl2.Controls.Add(this.label2);
            this.ultraTabPageControl2.Controls.Add(this.label10);
            this.ultraTabPageControl2.Controls.Add(this.label9);
            this.ultraTabPageControl2.Controls.Add(this.label1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(717, 557);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(213, 200);
            this.textBox2.MaxLength = 16;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(171, 21);
            this.textBox2.TabIndex = 10;
            this.textBox2.TextChanged += new System.EventHandler(this.EditForm);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(213, 164);
            this.textBox1.MaxLength = 16;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(171, 21);
            this.textBox1.TabIndex = 8;
            this.textBox1.TextChanged += new System.EventHandler(this.EditForm);
            // 
            // ultraNumericEditor1
            // 
            this.ultraNumericEditor1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ultraNumericEditor1.Location = new System.Drawing.Point(213, 127);
            this.ultraNumericEditor1.MaskInput = "nnn";
            this.ultraNumericEditor1.MaxValue = 100;
            this.ultraNumericEditor1.MinValue = 0;
            this.ultraNumericEditor1.Name = "ultraNumericEditor1";
            this.ultraNumericEditor1.Nullable = true;
            this.ultraNumericEditor1.PromptChar = ' ';
            this.ultraNumericEditor1.Size = new System.Drawing.Size(40, 22);
            this.ultraNumericEditor1.TabIndex = 6;
            this.ultraNumericEditor1.ValueChanged += new System.EventHandler(this.EditForm);
            // 
            // colorImageBox1
            // 
            this.colorImageBox1.BackColor = System.Drawing.Color.Transparent;
            this.colorImageBox1.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.colorImageBox1.Location = new System.Drawing.Point(213, 54);
            this.colorImageBox1.Name = "colorImageBox1";
            this.colorImageBox1.SelectedColor = null;
            this.colorImageBox1.Size = new System.Drawing.Size(171, 25);
            this.colorImageBox1.TabIndex = 2;
            this.colorImageBox1.RgbChange += new RgbChangeEventHandler(this.EditForm);
            // 
            // filePathButton1
            // 
            this.filePathButton1.BackColor = System.Drawing.Color.Transparent;
            this.filePathButton1.FilePath = "./img/image.jpg";
            this.filePathButton1.FileTypeText = "画像パス";
            this.filePathButton1.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.filePathButton1.Location = new System.Drawing.Point(213, 91);
            this.filePathButton1.Name = "filePathButton1";
            this.filePathButton1.PreviewControl = null;
            this.filePathButton1.ShowClearButton = true;
            this.filePathButton1.ShowPathText = true;
            this.filePathButton1.Size = new System.Drawing.Size(254, 23);
            this.filePathButton1.TabIndex = 4;
            this.filePathButton1.FileSelected += new FileSelectedEventhandler(this.EditForm);
            this.filePathButton1.FileCleared += new FileClearedEventhandler(this.EditForm);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(66, 203);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(124, 14);
            this.label4.TabIndex = 9;
            this.label4.Text = "ページ繰りボタン（前）";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(390, 203);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 14);
            this.label6.TabIndex = 7;
            this.label6.Text = "例）前ページへ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(390, 167);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 14);
            this.label5.TabIndex = 7;
            this.label5.Text = "例）次ページへ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(66, 167);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(124, 14);
            this.label3.TabIndex = 7;
            this.label3.Text = "ページ繰りボタン（次）";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(66, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "１ページに表示する数";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(66, 95);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 14);
            this.label10.TabIndex = 3;
            this.label10.Text = "背景画像";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(66, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(49, 14);
            this.label9.TabIndex = 1;
            this.label9.Text = "背景色";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(19, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "ページの基本レイアウト設定";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(653, 601);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 27);
            this.button2.TabIndex = 1;
            this.button2.Text = "設定保存";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Location = new System.Drawing.Point(12, 12);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(721, 583);
            this.ultraTabControl1.TabIndex = 0;
            ultraTab1.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
            ultraTab1.Key = "LAYOUT";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "レイアウト";
            ultraTab2.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
            ultraTab2.Key = "SETUP";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "設定";
            this.ultraTabControl1.Tabs.AddRange(new UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(717, 557);
            // 
            // ultraExpandableGroupBox1
            // 
            this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(0, 0);
            this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(3, 8);
            this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(200, 185);
            this.ultraExpandableGroupBox1.TabIndex = 0;
            this.ultraExpandableGroupBox1.Text = "ultraExpandableGroupBox1";
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel1.Location = new System.Drawing.Point(3, 19);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.ultraExpandableGroupBoxPanel1.Size = new System.Drawing.Size(194, 163);
            this.ultraExpandableGroupBoxPanel1.TabIndex = 0;
            // 
            // simpleComment1
            // 
            this.simpleComment1.AutoSize = true;
            this.simpleComment1.BackColor = System.Drawing.Color.Transparent;
            this.simpleComment1.Comment = "各パーツの選択、並び替えができます。機能名の書かれたボックスをドラッグアンドドロップして移動させてください。\r\n使用しないパーツは「パーツストック」へ「移動」するとページに表示されません。「追加」するとコピーできます。";
            this.simpleComment1.CommentFont = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simpleComment1.CommentForeColor = System.Drawing.SystemColors.ControlText;
            this.simpleComment1.IconAlign = SimpleComment.IMAGE_ALIGN.TOP;
            this.simpleComment1.IconImage = ((System.Drawing.Image)(resources.GetObject("simpleComment1.IconImage")));
            this.simpleComment1.Location = new System.Drawing.Point(10, 595);
            this.simpleComment1.Name = "simpleComment1";
            this.simpleComment1.Size = new System.Drawing.Size(642, 36);
            this.simpleComment1.TabIndex = 2;
            // 
            // S0201
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(744, 637);
            this.Controls.Add(this.simpleComment1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.ultraTabControl1);
            this.Name = "S0201";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.S0201_FormClosing);
            this.Load += new System.EventHandler(this.S0201_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.BasePanel.ResumeLayout(false);
            this.MainArea.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.FooterArea.ResumeLayout(false);
            this.HeaderArea.ResumeLayout(false);
            this.Header2Base.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
            this.ultraExpandableGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
