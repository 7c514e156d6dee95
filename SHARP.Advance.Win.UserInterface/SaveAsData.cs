/*
 * Carries one save-as request between the dialog, the logic and the data access: the source site's
 * id and folder, and the new site's id, name and folder. Strings start empty and the new id starts
 * at 0 until GetConfigData and the dialog fill them.
 */
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// 名前を付けて保存情報格納Class
    /// </summary>
    class SaveAsData
    {
        /// <summary>
        /// Source site id. It is the id whose folder gets copied, and the insert statements receive
        /// it as SITE_ID.
        /// </summary>
        private int _siteId;
        private string _siteSaveName;

        private int _newSiteId;
        private string _newSiteSaveName;
        private string _folderName;
        private string _newFolderName;
        
        /// <summary>
        /// ソースＩＤ
        /// </summary>
        public int SiteId
        {
            get { return this._siteId; }
            set { this._siteId = value; }
        }
        /// <summary>
        /// ソース名前
        /// </summary>
        public string SiteSaveName
        {
            get { return this._siteSaveName; }
            set { this._siteSaveName = value; }
        }
        /// <summary>
        /// コピー先ＩＤ
        /// </summary>
        public int NewSiteID
        {
            get { return this._newSiteId; }
            set { this._newSiteId = value; }
        }
        /// <summary>
        /// コピー先名前
        /// </summary>
        public string NewSiteSaveName
        {
            get { return this._newSiteSaveName; }
            set { this._newSiteSaveName = value; }
        }
        /// <summary>
        /// フォルダ名
        /// </summary>
        public string FolderName
        {
            get { return this._folderName; }
            set { this._folderName = value; }
        }
        /// <summary>
        /// 新規フォルダ名
        /// </summary>
        public string NewFolderName
        {
            get { return this._newFolderName; }
            set { this._newFolderName = value; }
        }
        

        /// <summary>
        /// 名前を付けて保存情報格納
        /// </summary>
        public SaveAsData()
        {
            // Converted from AdvanceProperties.SiteId at construction, so each instance reflects
            // the site that is current when it is created.
            this._siteId = AdvanceUtil.ConvInt(AdvanceProperties.SiteId);
            this._siteSaveName = string.Empty;

            this._newSiteId = 0;
            this._newSiteSaveName = string.Empty;
            this._folderName = string.Empty;
            this._newFolderName = string.Empty;
        }

    }
}
