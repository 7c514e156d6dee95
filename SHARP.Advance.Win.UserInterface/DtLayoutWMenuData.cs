using System;

namespace SHARP.Advance.Win.UserInterface {
    /// <summary>
    /// Model class between user interface and database
    /// </summary>
    internal class DtLayoutWMenuData {
        public DtLayoutWMenuData() {
            // SiteId is read from the shared properties as text and parsed; a value that is not a
            // whole number makes Convert.ToInt32 throw here.
            this._siteId = Convert.ToInt32(SHARP.Advance.Win.Common.AdvanceProperties.SiteId);
            // New data starts in mode "0", the menu mode, with no background colour and no free
            // HTML.
            this._setMode = "0";
            this._bkColor = string.Empty;
            // -999 marks a link with no destination chosen; all five links start out unset.
            this._pageLinkAhead1 = -999;
            this._pageLinkAhead2 = -999;
            this._pageLinkAhead3 = -999;
            this._pageLinkAhead4 = -999;
            this._pageLinkAhead5 = -999;
            this._freeSetContent = string.Empty;
            // Stays false until the loaded data says this site has a saved configuration.
            this._isConfig = false;
        } 

        private int _siteId; 
        public int SiteId {
            get { return _siteId; }
            set { _siteId = value; }
        }
        
        /// <summary>
        /// Kept as the text "0" or "1" rather than a number, so comparisons must use strings.
        /// </summary>
        private string _setMode;
        /// <summary>
        /// Set mode.
        /// 0: Use menu
        /// 1: Free setting
        /// </summary>
        public string SetMode {
            get { return _setMode; }
            set { _setMode = value; }
        }

        private string _bkColor;
        /// <summary>
        /// Background color
        /// </summary>
        public string BkColor {
            get { return _bkColor; }
            set { _bkColor = value; }
        }

        /// <summary>
        /// The five PageLinkAhead values hold page IDs matched against the PageId value member of
        /// the link drop-downs.
        /// </summary>
        private int _pageLinkAhead1;
        /// <summary>
        /// Destination of link for Link 1
        /// </summary>
        public int PageLinkAhead1 {
            get { return _pageLinkAhead1; }
            set { _pageLinkAhead1 = value; }
        }

        private int _pageLinkAhead2;
        /// <summary>
        /// Destination of link for Link 2
        /// </summary>
        public int PageLinkAhead2 {
            get { return _pageLinkAhead2; }
            set { _pageLinkAhead2 = value; }
        }

        private int _pageLinkAhead3;
        /// <summary>
        /// Destination of link for Link 3
        /// </summary>
        public int PageLinkAhead3 {
            get { return _pageLinkAhead3; }
            set { _pageLinkAhead3 = value; }
        }

        private int _pageLinkAhead4;
        /// <summary>
        /// Destination of link for Link 4
        /// </summary>
        public int PageLinkAhead4 {
            get { return _pageLinkAhead4; }
            set { _pageLinkAhead4 = value; }
        }

        private int _pageLinkAhead5;
        /// <summary>
        /// Destination of link for Link 5
        /// </summary>
        public int PageLinkAhead5 {
            get { return _pageLinkAhead5; }
            set { _pageLinkAhead5 = value; }
        }

        private string _freeSetContent;
        /// <summary>
        /// Content of Freeset HTML file.
        /// </summary>
        public string FreeSetContent {
            get { return _freeSetContent; }
            set { _freeSetContent = value; }
        }

        private bool _isConfig;
        /// <summary>
        /// Check whether this site is selected in TreeView or not.
        /// </summary>
        public bool IsConfig {
            get { return _isConfig; }
            set { _isConfig = value; }
        }
    }

}
