/*
 * Holds one site's mode settings: site id, start mode and next-display flag. Data access fills it
 * from a table row, and the form logic builds one to write back.
 */
namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// モードデータクラス
    /// </summary>
    class ModeSelectInfoData
    {
        private int _siteId;
        private string _startMode;
        private bool _nextDispFlg;

        /// <summary>サイトID</summary>
        public int SiteId
        {
            set { _siteId = value; }
            get { return this._siteId; }
        }

        /// <summary>起動モード</summary>
        public string StartMode
        {
            set { _startMode = value; }
            get { return this._startMode; }
        }

        /// <summary>次回表示フラグ</summary>
        public bool NextDispFlg
        {
            set { _nextDispFlg = value; }
            get { return this._nextDispFlg; }
        }

        /// <summary>
        /// A new instance defaults to site 0, an empty start mode and a false flag, so StartMode is
        /// never null unless it is set to null.
        /// </summary>
        public ModeSelectInfoData()
        {
            _siteId = 0;
            _startMode = string.Empty;
            _nextDispFlg = false;
        }
    }
}
