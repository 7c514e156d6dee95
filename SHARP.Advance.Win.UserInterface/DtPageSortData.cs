/*
 * Holds one page's site ID, page ID, kind, name, tree address and two flags as plain get/set
 * properties, with no checks on assigned values. The constructor takes the site ID from
 * AdvanceProperties.SiteId through AdvanceUtil.ConvInt and sets the rest to zero, empty strings or
 * false, so name and tree address start as empty strings rather than null.
 */
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// ページの情報を格納するクラス
    /// </summary>
    public class DtPageSortData
    {
        #region 定義
        /// <summary>
        /// Set in the constructor from the global site setting; the SiteId setter can overwrite it
        /// afterwards.
        /// </summary>
        private int siteId;        //サイトＩＤ
        private int pageId;        //ページＩＤ
        private int pageKind;      //ページ種別
        private string pageName;   //ページ名
        private string treeAddress;//ツリー基底
        private bool openingFlg;  //オープンフラグ
        private bool attestationFlg;//承認フラグ
        #endregion

        #region プロパティ
        /// <summary>
        /// サイトＩＤのプロパティ
        /// </summary>
        public int SiteId
        {
            // Stores any int as given, negatives included.
            get { return siteId; }
            set { siteId = value; }

        }

        /// <summary>
        /// ページＩＤのプロパティ
        /// </summary>
        public int PageId
        {
            get { return pageId; }
            set { pageId = value; }

        }

        /// <summary>
        /// ページ種別のプロパティ
        /// </summary>
        public int PageKind
        {
            get { return pageKind; }
            set { pageKind = value; }

        }

        /// <summary>
        /// ページ名のプロパティ
        /// </summary>
        public string PageName
        {
            get { return pageName; }
            // Accepts null, replacing the empty-string default.
            set { pageName = value; }

        }

        /// <summary>
        /// ツリー基底のプロパティ
        /// </summary>
        public string TreeAddress
        {
            get { return treeAddress; }
            // Accepts null, replacing the empty-string default.
            set { treeAddress = value; }

        }

        /// <summary>
        /// オープンフラグのプロパティ
        /// </summary>
        public bool OpeningFlg
        {
            get { return openingFlg; }
            set { openingFlg = value; }

        }

        /// <summary>
        /// 承認フラグのプロパティ
        /// </summary>
        public bool AttestationFlg
        {
            get { return attestationFlg; }
            set { attestationFlg = value; }

        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DtPageSortData()
        {
            //サイトＩＤをグローバル変数から設定
            siteId = AdvanceUtil.ConvInt(AdvanceProperties.SiteId);
            pageId = 0;        //ページＩＤ
            pageKind = 0;      //ページ種別
            pageName = string.Empty;   //ページ名
            treeAddress = string.Empty;//ツリー基底
            openingFlg = false;  //オープンフラグ
            attestationFlg = false;//承認フラグ
        }

    }
}
