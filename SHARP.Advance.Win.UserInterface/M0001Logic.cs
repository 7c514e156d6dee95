/*
 * Static logic behind the site map screen, sitting between the form and M0001DataAccess. It adds,
 * copies and deletes pages along with their kind-specific rows, builds nine-digit tree addresses
 * from TreeView positions, and keeps the menu page links compact when a page is unchecked. It also
 * loads and saves parts, inquiry parts and module tables after turning empty cells into DBNull.
 * Further methods list files in site folders by extension, back up the site folder and the
 * ais1.mdb database, and write debug dumps of DT_PAGE and DT_PARTS. The database write methods
 * take the caller's AdvanceDataAcccessUtil so several calls can share it, while several reads take
 * none.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;
using System.Collections;
using System.IO;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// M0001サイトマップ
    /// </summary>
    public class M0001Logic
    {
        /// <summary>
        /// Used both as a numeric format that pads to at least three digits and as a literal
        /// three-zero segment in tree addresses.
        /// </summary>
        private const string THREE_ZERO = "000";
        /// <summary>
        /// Prefixed to the name of a copied page before the name is cut to 259 characters.
        /// </summary>
        private const string COPY_NAME_HEADER = "コピー ～ ";
        /// <summary>
        /// BackUp joins site and backup under the parent of the application directory, and mdb
        /// under the application directory itself.
        /// </summary>
        private const string FOLDER_NAME_SITE = "site";
        private const string FOLDER_NAME_BACKUP = "backup";
        private const string FOLDER_NAME_MDB = "mdb";

        #region  -- ロジック インターフェイス　レイアウトパターン

        /// <summary>
        /// レイアウトパターンを取得する
        /// </summary>
        /// <returns></returns>
        public static string GetLayoutPattern()
        {
            DataSet dtLayoutPattern = M0001DataAccess.GetDtLayout();

            // An empty result and a DBNull first cell both give an empty string, so callers only
            // need to test for string.Empty.
            if (dtLayoutPattern.Tables[0].Rows.Count == 0
                || dtLayoutPattern.Tables[0].Rows[0][0] == DBNull.Value)
            {
                return string.Empty;
            }
            else
            {
                return Convert.ToString(dtLayoutPattern.Tables[0].Rows[0][0]);
            }
        }

        #endregion

        #region --ロジック インターフェイス　サイトフォルダ名

        /// <summary>
        /// フォルダ名を取得する
        /// </summary>
        /// <returns></returns>
        public static string GetSiteFolderName()
        {
            return M0001DataAccess.GetSiteFolderName();
        }

        #endregion

        #region  -- ロジック　インターフェイス　ページ

        /// <summary>
        /// ページデータを全件を取得する.
        /// </summary>
        /// <returns name="dataRowCollection">DataRowCollection</returns>
        public static DataTable GetPageData()
        {
            // Uses its own data access object; the overload below runs on the caller's.
            AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();
            DataSet dtPage = M0001DataAccess.GetDtPage(dac);

            return dtPage.Tables[0];
        }

        /// <summary>
        /// ページデータをページID条件で取得する.
        /// </summary>
        /// <param name="dac"></param>
        /// <param name="pageId"></param>
        /// <returns name="dataRowCollection">DataRowCollection</returns>
        public static DataTable GetPageData(AdvanceDataAcccessUtil dac, string pageId)
        {
            DataSet dtPage = M0001DataAccess.GetDtPage(dac, pageId);

            return dtPage.Tables[0];
        }

        /// <summary>
        ///サイトマップのチェックを更新する
        /// </summary>
        /// <param name="pageId"></param>
        /// <param name="check"></param>
        public static void UpdateSiteMapCheck(string pageId, bool check, AdvanceDataAcccessUtil dac)
        {
            //上位のチェックを変更
            M0001DataAccess.UpdateDtPageOpenFlag(Convert.ToInt32(pageId), check, dac);

            //PCメニューのページリンク　チェックがはずれるときはコンテンツ作成時トップメニューのページリンクを更新
            if (!check)
            {
                // Only an unchecked page touches the menu links. The returned table must have at
                // least one row, and the five PAGE_LINK_AHEAD values of its first row are
                // compacted below.
                DataTable dtLayoutPattern = M0001DataAccess.UpdateDtLayoutWmenu(Convert.ToInt32(pageId),dac);

                //ページリンクの値からページIDに紐づくものを取り除いて放り込む
                object[] pageLinkOld = new object[] { dtLayoutPattern.Rows[0]["PAGE_LINK_AHEAD1"], 
                                                  dtLayoutPattern.Rows[0]["PAGE_LINK_AHEAD2"], 
                                                  dtLayoutPattern.Rows[0]["PAGE_LINK_AHEAD3"], 
                                                  dtLayoutPattern.Rows[0]["PAGE_LINK_AHEAD4"], 
                                                  dtLayoutPattern.Rows[0]["PAGE_LINK_AHEAD5"] };

                // All five slots start as DBNull, so any slot the loop leaves unfilled is saved as
                // DBNull.
                object[] pageLinkNew = new object[] { System.DBNull.Value, 
                                                   System.DBNull.Value, 
                                                   System.DBNull.Value, 
                                                   System.DBNull.Value, 
                                                   System.DBNull.Value };

                // Moves the non-null links to the front and keeps their order. Example: old [A,
                // null, C, null, E] becomes new [A, C, E, DBNull, DBNull]. Slot 0 takes A; slot 1
                // skips the cleared slot 0 and the null slot 1 and takes C; slot 2 takes E; slots
                // 3 and 4 find nothing.
                for (int i = 0; i < pageLinkNew.Length; i++)
                {
                    for (int j = 0; j < pageLinkOld.Length; j++)
                    {
                        // Slots already moved were set to DBNull, so this test also skips them on
                        // later passes.
                        if (pageLinkOld[j] == System.DBNull.Value || pageLinkOld[j] == null)
                        {
                            continue;
                        }
                        else
                        {
                            //新しいページリンクの配列にはDBNUllではない内容を放り込む
                            pageLinkNew[i] = pageLinkOld[j];

                            //そして、代入済の中身はDBNullにして、代入済だと分かるようにする
                            pageLinkOld[j] = System.DBNull.Value;

                            // Stops after one move, so each new slot receives at most one link.
                            break;
                        }
                    }
                }

                // Writes all five slots, including the DBNull tail, through the same dac as the
                // open flag update.
                M0001DataAccess.UpdateDtLayoutWmenuPageLink(pageLinkNew, dac);
            }
        }

        /// <summary>
        /// 追加番号を取得します
        /// </summary>
        /// <param name="selectedNode"></param>
        /// <returns></returns>
        public static string GetNewTreeAddress(TreeNode selectedNode)
        {
            // Builds a nine-digit address of three three-digit segments, one per tree level, for a
            // child added under selectedNode. Each segment is a 1-based position.
            switch (selectedNode.Level)
            {
                case 0:
                    // A root with 2 children gives 003000000, placing the new child third in the
                    // first segment. The root's own index is not part of the address.
                    return (selectedNode.Nodes.Count + 1).ToString(THREE_ZERO) + "000000";
                case 1:
                    // A level 1 node at index 1 with 4 children gives 002005000: its own position,
                    // then the new child's position, then zeros.
                    return (selectedNode.Index + 1).ToString(THREE_ZERO) +
                           (selectedNode.Nodes.Count + 1).ToString(THREE_ZERO) + THREE_ZERO;
                case 2:
                    // Level 2 adds the parent's position: parent index 0, node index 2 and 1
                    // existing child give 001003002.
                    return (selectedNode.Parent.Index + 1).ToString(THREE_ZERO) +
                           (selectedNode.Index + 1).ToString(THREE_ZERO) +
                           (selectedNode.Nodes.Count + 1).ToString(THREE_ZERO);
                default:
                    // Nodes at level 3 or deeper get an empty address.
                    return string.Empty;
            }
        }

        /// <summary>
        /// ページを追加するロジックです
        /// </summary>
        /// <param name="pageName"></param>
        /// <param name="pageKind"></param>
        /// <param name="newTreeAddress"></param>
        /// <param name="dac"></param>
        /// <returns></returns>
        public static string AddPage(string pageKind, string pageName, string newTreeAddress, AdvanceDataAcccessUtil dac)
        {
            //追加する次のPageIdを取得する
            int maxPageId = Convert.ToInt32(M0001DataAccess.GetDtPageMaxId(dac).Tables[0].Rows[0][0]) + 1;

            //データベースにValueを突っ込む
            M0001DataAccess.InsertDtPage(maxPageId, pageName, Convert.ToInt32(pageKind), newTreeAddress, dac);

            // The new id is the current maximum plus one, and its DT_PAGE row is inserted before
            // this try. A failure in that insert is not rolled back here; failures in the
            // kind-specific inserts below delete the new page id and are rethrown wrapped in
            // AdvanceException.
            try
            {
                //実際にパーツを挿入する
                switch (Convert.ToInt32(pageKind))
                {
                    // Menu kinds 1 and 2 get only the free page row; kind 3 also gets default
                    // company parts.
                    case 1://FixMenu
                    case 2://NormalMenu
                        M0001DataAccess.InsertDtPageFree(maxPageId, dac);
                        break;
                    case 3://Article
                        M0001DataAccess.InsertDtPageFree(maxPageId, dac);
                        M0001DataAccess.InsertDtPartsCompanyDefault(maxPageId, dac);
                        break;
                    // Kinds 4 through 7 each insert their own detail rows; any other kind leaves
                    // only the DT_PAGE row.
                    case 4://Inquiry(3画面用)
                        M0001DataAccess.InsertDtPageInquiry(maxPageId, dac);
                        break;
                    case 5:
                        M0001DataAccess.InsertDtPageOutsideLink(maxPageId, dac);
                        break;
                    case 6:
                        M0001DataAccess.InsertDtPageItemSale(maxPageId, dac);
                        M0001DataAccess.InsertDtPageItemSaleView(maxPageId, dac);
                        break;
                    case 7://Inquiry(単独画面用)
                        M0001DataAccess.InsertDtPageItemInquiry(maxPageId, dac);
                        M0001DataAccess.InsertDtPageItemInquiryView(maxPageId, dac);
                        break;
                    default:
                        break;
                }

                // The new id is returned as a string, matching the string page ids the other
                // methods take.
                return Convert.ToString(maxPageId);
            }
            catch (Exception ex)
            {
                //ロールバックする
                M0001DataAccess.DeleteDtPage(maxPageId, dac);

                // The original exception is kept as the inner exception.
                throw new AdvanceException("ページ追加エラー", ex);
            }

        }

        /// <summary>
        /// ページをコピーするロジックです
        /// </summary>
        /// <param name="pageName"></param>
        /// <param name="pageKind"></param>
        /// <param name="newTreeAddress"></param>
        /// <param name="dac"></param>
        /// <returns></returns>
        public static string CopyPage(string pageId, string pageKind,
                                        string pageName, string newTreeAddress, AdvanceDataAcccessUtil dac)
        {
            // Like AddPage, the copy gets the current maximum page id plus one.
            int maxPageId = Convert.ToInt32(M0001DataAccess.GetDtPageMaxId(dac).Tables[0].Rows[0][0]) + 1;
            //predicatでやっても良かったけど、ロジックなので直接やってる
            string copyPageName = COPY_NAME_HEADER + pageName;
            // The copied name is the header plus the original name, cut to 259 characters. The
            // header is 6 characters, so a 260-character name gives 266 and keeps its first 253
            // characters.
            if (copyPageName.Length > 259)
            {
                copyPageName = copyPageName.Substring(0, 259);
            }


            // The DT_PAGE row is copied outside the try, as in AddPage; only the detail copies
            // below are rolled back on failure.
            M0001DataAccess.CopyDtPage(Convert.ToInt32(pageId), maxPageId, copyPageName, newTreeAddress, dac);

            try
            {
                //実際にパーツをコピーする
                switch (Convert.ToInt32(pageKind))
                {
                    // The caller's pageKind decides which detail tables are copied; no kind is
                    // read from the source page. Kinds 1 to 3 share one path that copies the free
                    // page row and its parts.
                    case 1://FixMenu
                    case 2://NormalMenu
                    case 3://Article
                        M0001DataAccess.CopyDtPageFree(Convert.ToInt32(pageId), maxPageId, dac);
                        M0001DataAccess.CopyDtParts(Convert.ToInt32(pageId), maxPageId, dac);
                        break;
                    case 4://Inquiry
                        M0001DataAccess.CopyDtPageInquiry(Convert.ToInt32(pageId), maxPageId, dac);
                        M0001DataAccess.CopyDtPartsInquiry(Convert.ToInt32(pageId), maxPageId, dac);
                        break;
                    case 5:
                        M0001DataAccess.CopyDtPageOutsideLink(Convert.ToInt32(pageId), maxPageId, dac);
                        break;
                    case 6:
                        M0001DataAccess.CopyDtPageItemSale(Convert.ToInt32(pageId), maxPageId, dac);
                        M0001DataAccess.CopyDtPageItemSaleView(Convert.ToInt32(pageId), maxPageId, dac);
                        M0001DataAccess.CopyDtPartsItem(Convert.ToInt32(pageId), maxPageId, dac);
                        break;
                    // Kind 7 copies the item inquiry row, its view row and its inquiry parts;
                    // other kinds copy nothing beyond DT_PAGE.
                    case 7:
                        M0001DataAccess.CopyDtPageItemInquiry(Convert.ToInt32(pageId), maxPageId, dac);
                        M0001DataAccess.CopyDtPageItemInquiryView(Convert.ToInt32(pageId), maxPageId, dac);
                        M0001DataAccess.CopyDtPartsItemInquiry(Convert.ToInt32(pageId), maxPageId, dac);
                        break;
                    default:
                        break;
                }

                return Convert.ToString(maxPageId);
            }
            catch (Exception ex)
            {
                //ロールバックする
                M0001DataAccess.DeleteDtPage(maxPageId, dac);

                throw new AdvanceException("ページコピーエラー", ex);
            }
        }

        /// <summary>
        /// ページを削除します
        /// </summary>
        /// <param name="pageId"></param>
        public static void DeletePage(string pageId, AdvanceDataAcccessUtil dac)
        {
            // pageId must be an integer string, because it is converted before the delete.
            M0001DataAccess.DeleteDtPage(Convert.ToInt32(pageId), dac);
        }

        /// <summary>
        /// ツリーアドレスをリセットします
        /// </summary>
        public static void ResetTreeAddress(AdvanceDataAcccessUtil dac)
        {
            DataTable dtPage = M0001DataAccess.GetDtPage(dac).Tables[0];
            
            // Reads every page through the caller's dac; when there are no pages the tree address
            // update is skipped.
            if(dtPage.Rows.Count == 0)
            {
                return;
            }

            M0001DataAccess.UpdateDtPageTreeAddress(dtPage, dac);
        }


        #endregion

        #region -- 在庫ロジック インターフェイス
        #region　-- パーツ

        /// <summary>
        /// M_PARTS（管理パーツ）対象と
        /// 在庫DB対象の
        /// D_ステータス情報
        /// のレコードセットを返す
        /// </summary>
        public static DataTable GetPartsData()
        {
            DataSet dsParts = M0001DataAccess.GetDtParts();
            return dsParts.Tables[0];
        }

        /// <summary>
        /// 問合せパーツのデータを取得する
        /// </summary>
        /// <returns></returns>
        public static DataTable GetInquiryPartsData()
        {
            DataSet dsInquiryParts = M0001DataAccess.GetDtPartsInquiry();
            return dsInquiryParts.Tables[0];
        }

        /// <summary>
        /// パーツコードの最大値を取得する
        /// </summary>
        /// <param name="dac"></param>
        /// <returns></returns>
        public static int GetMaxPartsId(AdvanceDataAcccessUtil dac)
        {
            DataSet ds = M0001DataAccess.GetDtPartsMaxId(dac);
            // A DBNull maximum gives 1; any other value is returned as stored, without the plus
            // one that AddPage applies.
            if (ds.Tables[0].Rows[0][0] == System.DBNull.Value)
            {
                return 1;
            }
            else
            {
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }
        }

        /// <summary>
        /// 在庫用テーブル構造を取得
        /// </summary>
        /// <returns></returns>
        public static DataTable GetPartsStockDataTable()
        {
            DataTable dt = new DataTable();

            // Only the schema is built here, five columns with no rows loaded.
            dt.Columns.Add("PARTS_ID", System.Type.GetType("System.Int32"));
            dt.Columns.Add("PARTS_NAME", System.Type.GetType("System.String"));
            dt.Columns.Add("PARTS_STOCK_DISP", System.Type.GetType("System.Int32"));
            dt.Columns.Add("MAIN_ARTICLE_DISP", System.Type.GetType("System.Int32"));
            dt.Columns.Add("PART_DOC", System.Type.GetType("System.String"));

            return dt;
        }

        #region　-- 問合せパーツ関連

        /// <summary>
        /// 問合せパーツのコードの最大値を取得する
        /// </summary>
        /// <param name="dac"></param>
        /// <returns></returns>
        public static int GetMaxInquiryPartsId(AdvanceDataAcccessUtil dac)
        {
            DataSet ds = M0001DataAccess.GetDtPartsInquiryMaxId(dac);
            // Same rule as GetMaxPartsId: DBNull gives 1, any other value is returned unchanged.
            if (ds.Tables[0].Rows[0][0] == System.DBNull.Value)
            {
                return 1;
            }
            else
            {
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }
        }

        /// <summary>
        /// 在庫用問合せパーツテーブル構造を取得
        /// </summary>
        /// <returns></returns>
        public static DataTable GetInquiryPartsStockDataTable()
        {
            DataTable dt = new DataTable();

            // Schema only: eleven columns, with the two flags typed Boolean and the counts typed
            // Int32.
            dt.Columns.Add("PARTS_ID", System.Type.GetType("System.Int32"));
            dt.Columns.Add("PARTS_STOCK_DISP", System.Type.GetType("System.Int32"));
            dt.Columns.Add("MAIN_ARTICLE_DISP", System.Type.GetType("System.Int32"));
            dt.Columns.Add("ITEM_NAME", System.Type.GetType("System.String"));
            dt.Columns.Add("ICON_PATH", System.Type.GetType("System.String"));
            dt.Columns.Add("INPUT_TYPE", System.Type.GetType("System.String"));
            dt.Columns.Add("NUM_CHAR", System.Type.GetType("System.Int32"));
            dt.Columns.Add("NUMBER_LINES", System.Type.GetType("System.Int32"));
            dt.Columns.Add("CHOICES", System.Type.GetType("System.String"));
            dt.Columns.Add("INDISPENSABLE_FLG", System.Type.GetType("System.Boolean"));
            dt.Columns.Add("OPENING_FLG", System.Type.GetType("System.Boolean"));
            

            return dt;
        }

        #endregion

        /// <summary>
        /// 在庫データの保存を行う
        /// </summary>
        /// <param name="partsStockDataTable"></param>
        /// <param name="dac"></param>
        public static void SavePartsStockData(DataTable partsStockDataTable, AdvanceDataAcccessUtil dac)
        {
            // SetDbNull changes the caller's table in place, so its empty cells are DBNull in that
            // table too after the save.
            partsStockDataTable = SetDbNull(partsStockDataTable);

            M0001DataAccess.SaveDtParts(partsStockDataTable, dac);
        }

        /// <summary>
        /// 問合せ用在庫データの保存を行う
        /// </summary>
        /// <param name="inquiryPartsStockDataTable"></param>
        /// <param name="dac"></param>
        public static void SaveInquiryPartsStockData(DataTable inquiryPartsStockDataTable, AdvanceDataAcccessUtil dac)
        {
            // Same empty-to-DBNull pass as SavePartsStockData, done before the inquiry save.
            inquiryPartsStockDataTable = SetDbNull(inquiryPartsStockDataTable);

            M0001DataAccess.SaveDtPartsInquiry(inquiryPartsStockDataTable, dac);
        }

        /// <summary>
        /// 消された在庫データの削除を行う
        /// </summary>
        public static void DeletePartsStockData(int parts_id, AdvanceDataAcccessUtil dac)
        {
            M0001DataAccess.DeleteDtParts(parts_id, dac);
        }

        /// <summary>
        /// 消された問合せパーツ用在庫データの削除を行う
        /// </summary>
        /// <param name="parts_id"></param>
        /// <param name="dac"></param>
        public static void DeletePartsInquiryStockData(int parts_id, AdvanceDataAcccessUtil dac)
        {
            M0001DataAccess.DeleteDtPartsInquiry(parts_id, dac);
        }

        #endregion


        #region　-- モジュール

        /// <summary>
        /// M_MODULE（管理モジュール）対象と
        /// 在庫DB対象の
        /// D_ステータス情報
        /// のレコードセットを返す
        /// </summary>
        public static DataTable GetModuleData()
        {
            DataSet dsModule = M0001DataAccess.GetDtModule();
            return dsModule.Tables[0];
        }

        /// <summary>
        /// 在庫用テーブル構造を取得
        /// </summary>
        /// <returns></returns>
        public static DataTable GetModuleStockDataTable()
        {
            DataTable dt = new DataTable();

            // Four columns: SIDE_KBN is a string and the id and display values are Int32.
            dt.Columns.Add("MODULE_ID", System.Type.GetType("System.Int32"));
            dt.Columns.Add("MODULE_STOCK_DISP", System.Type.GetType("System.Int32"));
            dt.Columns.Add("SIDEBAR_DISP", System.Type.GetType("System.Int32"));
            dt.Columns.Add("SIDE_KBN", System.Type.GetType("System.String"));

            return dt;
        }

        /// <summary>
        /// 消されたモジュールの削除を行う
        /// </summary>
        public static void DeleteModuleStockData(int module_id, AdvanceDataAcccessUtil dac)
        {
            M0001DataAccess.DeleteDtModule(module_id, dac);
        }

        /// <summary>
        /// 複製したモジュール（ID が空、Data に複製元のモジュールID）を、複製元の行を写した新しいモジュールにする
        /// </summary>
        public static void CopyModuleData(UserControls.SiteDesignModule module, AdvanceDataAcccessUtil dac)
        {
            // A module that already has an Id is left alone, so a second call on the same module
            // does nothing. Otherwise Data must hold the source module id as an integer string,
            // and CopyDtModule returns the new id.
            if (string.IsNullOrEmpty(module.Id))
            {
                module.Id = Convert.ToString(M0001DataAccess.CopyDtModule(Convert.ToInt32(module.Data), dac));
                // Data is overwritten with the new id, so it no longer points at the source
                // module.
                module.Data = module.Id;
            }
        }

        /// <summary>
        /// 在庫データの保存を行う
        /// </summary>
        /// <param name="moduleStockDataTable"></param>
        /// <param name="dac"></param>
        public static void SaveModuleStockData(DataTable moduleStockDataTable,
                                                AdvanceDataAcccessUtil dac)
        {
            // Same empty-to-DBNull pass, done before the module save.
            moduleStockDataTable = SetDbNull(moduleStockDataTable);

            M0001DataAccess.SaveDtModule(moduleStockDataTable, dac);
        }

        #endregion

        #region　-- パーツ／モジュール共通
        
        /// <summary>
        /// サイトフォルダ直下にある画像ファイル一覧を配列で取得します
        /// </summary>
        public static string[] GetImages(string imageDir)
        {
            // Files are collected one extension at a time, so the result is grouped by extension
            // in the order listed here, not sorted by name.
            ArrayList list = new ArrayList();
            list = GetFileList(list, imageDir, "jpg");
            list = GetFileList(list, imageDir, "jpeg");
            list = GetFileList(list, imageDir, "gif");
            list = GetFileList(list, imageDir, "png");
            return (string[])list.ToArray(typeof(string));
        }
        /// <summary>
        /// サイトフォルダ直下にある添付ファイル一覧を配列で取得します
        /// </summary>
        public static string[] GetDocs(string docDir)
        {
            // Works like GetImages but with a wider extension list that adds documents, media,
            // archives and HTML.
            ArrayList list = new ArrayList();
            // 画像
            list = GetFileList(list, docDir, "jpg");
            list = GetFileList(list, docDir, "jpeg");
            list = GetFileList(list, docDir, "png");
            list = GetFileList(list, docDir, "gif");
            list = GetFileList(list, docDir, "bmp");
            list = GetFileList(list, docDir, "psd");
            // ドキュメント
            list = GetFileList(list, docDir, "doc");
            list = GetFileList(list, docDir, "xls");
            list = GetFileList(list, docDir, "ppt");
            // On Windows a three-letter pattern such as *.doc also matches .docx, so files found
            // earlier turn up again here and are skipped by the duplicate check in GetFileList.
            list = GetFileList(list, docDir, "docx");
            list = GetFileList(list, docDir, "xlsx");
            list = GetFileList(list, docDir, "pptx");
            list = GetFileList(list, docDir, "tiff");
            list = GetFileList(list, docDir, "pdf");
            list = GetFileList(list, docDir, "txt");
            list = GetFileList(list, docDir, "css");
            list = GetFileList(list, docDir, "js");
            list = GetFileList(list, docDir, "csv");
            list = GetFileList(list, docDir, "xml");
            list = GetFileList(list, docDir, "rdf");
            // 動画
            list = GetFileList(list, docDir, "mpg");
            list = GetFileList(list, docDir, "wmv");
            list = GetFileList(list, docDir, "avi");
            list = GetFileList(list, docDir, "mov");
            list = GetFileList(list, docDir, "amc");
            // 音楽
            list = GetFileList(list, docDir, "mp3");
            list = GetFileList(list, docDir, "wav");
            // SWF
            list = GetFileList(list, docDir, "swf");
            // 圧縮ファイル
            list = GetFileList(list, docDir, "lzh");
            list = GetFileList(list, docDir, "zip");
            list = GetFileList(list, docDir, "rar");
            // HTML
            list = GetFileList(list, docDir, "htm");
            // The earlier *.htm pass may already have matched .html files; those repeats are
            // skipped the same way.
            list = GetFileList(list, docDir, "html");
            return (string[])list.ToArray(typeof(string));
        }
        /// <summary>
        /// ディレクトリを指定して指定したディレクトリにあるファイル一覧を取得する
        /// </summary>
        /// <param name="imageDir">ディレクトリ</param>
        /// <param name="extention">拡張子</param>
        /// <returns>ファイル名の配列</returns>
        public static ArrayList GetFileList(ArrayList list, string imageDir, string extention)
        {
            // Searches only the top level of imageDir; a missing directory makes
            // Directory.GetFiles throw.
            string searchPattern = "*."+extention;
            string[] imagesorg = Directory.GetFiles(imageDir, searchPattern, SearchOption.TopDirectoryOnly);
            // A path is added only if the list does not already hold it and
            // AdvanceUtil.IsValidFileName accepts its file name.
            foreach (string s in imagesorg)
            {
                // 既に存在する（別カンマ区切りでA,a,jpgという拡張子があった場合の対策）
                if (list.IndexOf(s) != -1) { continue; } 
                // mdb.lock_などの一時ファイル対策
                if (!AdvanceUtil.IsValidFileName(new FileInfo(s).Name)) { continue; }
                list.Add(s);
            }
            // Returns the same list object it was given, now extended, so calls can be chained.
            return list;
        }
        #endregion
        #endregion

        #region -- サイトのバックアップ

        /// <summary>
        /// サイトのバックアップ
        /// </summary>
        public static void BackUp()
        {
            // Everything except the database copy is rooted at the parent of the application
            // directory. The source is <parent>\site\<site folder>, and the backup goes to
            // <parent>\backup\<site folder>.
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent;

            //コピー元
            string source = dir.FullName + System.IO.Path.DirectorySeparatorChar + FOLDER_NAME_SITE + System.IO.Path.DirectorySeparatorChar + GetSiteFolderName();

            //コピー先
            string destination = dir.FullName + System.IO.Path.DirectorySeparatorChar + FOLDER_NAME_BACKUP + System.IO.Path.DirectorySeparatorChar + GetSiteFolderName();

            //すでに前のバックアップが存在するなら削除する
            dir = new DirectoryInfo(destination);
            // Read-only attributes are cleared first, because a recursive delete fails on
            // read-only entries. Any earlier backup is then removed so files deleted from the site
            // do not remain in the backup.
            RemoveReadonlyAttribute(dir);
            if (dir.Exists)
            {
                dir.Delete(true);
            }

            //ファイルをコピー
            CopyDirectory(source, destination);

            //データベースファイルをコピー
            string mdbSource = AppDomain.CurrentDomain.BaseDirectory + FOLDER_NAME_MDB + System.IO.Path.DirectorySeparatorChar + "ais1.mdb";
            // The database copy stays inside the application's own mdb folder and overwrites
            // ais1_bk.mdb each time.
            string mdbDestination = AppDomain.CurrentDomain.BaseDirectory + FOLDER_NAME_MDB + System.IO.Path.DirectorySeparatorChar + "ais1_bk.mdb";
            dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory + FOLDER_NAME_MDB);
            // Clearing read-only here lets File.Copy overwrite an existing read-only ais1_bk.mdb.
            RemoveReadonlyAttribute(dir);
            System.IO.File.Copy(mdbSource, mdbDestination, true);
        }

        /// <summary>
        /// 属性を標準に戻す
        /// </summary>
        /// <param name="dirInfo"></param>
        private static void RemoveReadonlyAttribute(System.IO.DirectoryInfo dirInfo)
        {
            //ディレクトリが存在しなければ、なにもしない
            if (dirInfo.Exists == false)
            {
                // A missing directory is not an error; BackUp calls this before it knows whether a
                // previous backup exists.
                return;
            }

            //属性がReadOnlyの場合は、標準に戻す
            if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                // Assigning Normal replaces the whole attribute set, so other attributes such as
                // Hidden are cleared as well, not just the read-only bit.
                dirInfo.Attributes = FileAttributes.Normal;
            }

            //ディレクトリ内のすべてのファイルとサブディレクトリに対して、再帰的に実行する
            //ファイルの属性をチェックする
            System.IO.FileInfo[] fis = dirInfo.GetFiles();
            foreach (System.IO.FileInfo fi in fis)
            {
                //属性がReadOnlyの場合は、標準に戻す
                if ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fi.Attributes = FileAttributes.Normal;
                }
            }
            //サブディレクトリの属性をチェックする
            System.IO.DirectoryInfo[] dis = dirInfo.GetDirectories();
            // Recurses into every subdirectory, so the whole tree is cleared before Delete(true)
            // or a copy touches it.
            foreach (System.IO.DirectoryInfo di in dis)
            {
                //サブディレクトリのReadOnly属性を削除する
                RemoveReadonlyAttribute(di);
            }
        }

        /// <summary>
        /// フォルダのコピー
        /// </summary>
        /// <param name="sourceDirName"></param>
        /// <param name="destDirName"></param>
        private static void CopyDirectory(string sourceDirName, string destDirName)
        {
            // Attributes are copied from the source only when the destination folder is newly
            // created; an existing folder keeps its own.
            if (!System.IO.Directory.Exists(destDirName))
            {
                System.IO.Directory.CreateDirectory(destDirName);
                System.IO.File.SetAttributes(destDirName, System.IO.File.GetAttributes(sourceDirName));
            }

            // Adds a trailing separator so file and folder names can be appended directly.
            if (destDirName[destDirName.Length - 1] != System.IO.Path.DirectorySeparatorChar)
            {
                destDirName = destDirName + System.IO.Path.DirectorySeparatorChar;
            }

            string[] files = System.IO.Directory.GetFiles(sourceDirName);
            foreach (string file in files)
            {
                // Existing files at the destination are overwritten.
                System.IO.File.Copy(file, destDirName + System.IO.Path.GetFileName(file), true);
            }

            string[] dirs = System.IO.Directory.GetDirectories(sourceDirName);
            foreach (string dir in dirs)
            {
                // Recurses with the same rules and creates each subfolder as needed.
                CopyDirectory(dir, destDirName + System.IO.Path.GetFileName(dir));
            }
        }
        #endregion


        /// <summary>
        /// 企画／建替えデータをリセットする
        /// </summary>
        public static void ResetUnitingJobSchedule(AdvanceDataAcccessUtil dac)
        {
            M0001DataAccess.UpdateDtUnitingJobSchedule(dac);
        }

        /// <summary>
        /// デバッグ情報を出力する
        /// サイトマップ登録後　データベース確認時
        /// </summary>
        public static void DebugPageAndPartsDump(Logging log, bool isBefore)
        {
            // A null log turns the dump into a no-op.
            if (log == null) return;

            // The whole dump is wrapped so that a failed query or format never reaches the caller.
            // The error is logged, and a failure while logging it is swallowed too.
            try
            {
                string label;
                if (isBefore)
                {
                    label = "<Before>";
                }
                else
                {
                    label = "<After>";
                }

                log.Debug(">>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");

                // DataAccessUtil
                AdvanceDataAcccessUtil dac = new AdvanceDataAcccessUtil();

                log.Debug("------------------------------------------------------------");
                log.Debug(" [DT_PAGE] data dump " + label);
                log.Debug("------------------------------------------------------------");

                DataSet ds = M0001DataAccess.GetDtPageDebug(dac);
                DataTable dt = ds.Tables[0];

                log.Debug("------------------------------------------------------------");
                log.Debug("SITE_ID, PAGE_ID, PAGE_NAME, PAGE_KIND, TREE_ADDR, OPENING_FLG, SITE_INFO_INHERIT_FLG, TITLE, ATTESTATION_FLG");

                // Writes one comma-separated line per row, in the column order of the header line
                // above, passing "null" as the fallback text to AdvanceUtil.ConvString.
                foreach (DataRow dr in dt.Rows)
                {
                    string s = "{0},{1},{2},{3},{4},{5},{6},{7},{8}";
                    object[] objs = new object[]{
                    AdvanceUtil.ConvString(dr["SITE_ID"]         , "null"), 
                    AdvanceUtil.ConvString(dr["PAGE_ID"]         , "null"), 
                    AdvanceUtil.ConvString(dr["PAGE_NAME"]       , "null"), 
                    AdvanceUtil.ConvString(dr["PAGE_KIND"]       , "null"), 
                    AdvanceUtil.ConvString(dr["TREE_ADDR"]       , "null"), 
                    AdvanceUtil.ConvString(dr["OPENING_FLG"]     , "null"), 
                    AdvanceUtil.ConvString(dr["SITE_INFO_INHERIT_FLG"], "null"), 
                    AdvanceUtil.ConvString(dr["TITLE"], "null"), 
                    AdvanceUtil.ConvString(dr["ATTESTATION_FLG"], "null"), 
                    };
                    string s1 = string.Format(s, objs);

                    log.Debug(s1);
                }


                // ----------

                log.Debug("------------------------------------------------------------");
                log.Debug(" [DT_PARTS] data dump " + label);
                log.Debug("------------------------------------------------------------");

                ds = M0001DataAccess.GetDtPartsDebug(dac);
                dt = ds.Tables[0];

                log.Debug("------------------------------------------------------------");
                log.Debug("SITE_ID, PARTS_ID, PAGE_ID, PARTS_NAME, PARTS_STOCK_DISP, MAIN_ARTICLE_DISP");

                // Same format for parts rows, following the six-column header above.
                foreach (DataRow dr in dt.Rows)
                {
                    string s = "{0},{1},{2},{3},{4},{5}";
                    object[] objs = new object[]{
                    AdvanceUtil.ConvString(dr["SITE_ID"]        , "null"), 
                    AdvanceUtil.ConvString(dr["PARTS_ID"]       , "null"), 
                    AdvanceUtil.ConvString(dr["PAGE_ID"]        , "null"), 
                    AdvanceUtil.ConvString(dr["PARTS_NAME"]     , "null"), 
                    AdvanceUtil.ConvString(dr["PARTS_STOCK_DISP"], "null"), 
                    AdvanceUtil.ConvString(dr["MAIN_ARTICLE_DISP"], "null"), 
                    };
                    string s1 = string.Format(s, objs);

                    log.Debug(s1);
                }

                log.Debug("<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<<");
            }
            catch (Exception ex)
            {
                try { log.Error(ex); }
                catch { }
            }
        }

        #region　-- プライベート
        /// <summary>
        /// DataTableのカラム数、レコード分ループして
        /// 空文字だった場合はnullに変換する
        /// </summary>
        private static DataTable SetDbNull(DataTable dt)
        {
            // Visits every cell column by column and sets it to DBNull when its ToString is empty,
            // which covers empty strings and cells already DBNull. Numeric and Boolean values
            // never print empty, so 0 and false are kept.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    if (string.IsNullOrEmpty(dt.Rows[j][i].ToString()))
                    {
                        dt.Rows[j][i] = System.DBNull.Value;
                    }
                }
            }
            // Returns the same table it was given, modified in place.
            return dt;
        }
        #endregion

    }
}
