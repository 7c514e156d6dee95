/*
 * Holds one set of layout settings as plain get/set properties over private fields: a site id, a
 * mode, a position, an interval, a width with its unit, a colour, free content and a config flag.
 * The constructor fills every field with a default, and the site id comes from the shared
 * AdvanceProperties value.
 */
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    public class DtLayoutHMenuData
    {
        private int _siteId;
        private string _setMode;
        private string _dispPosition;
        private int _moduleInterval;
        private int _menuWidth;
        /// <summary>
        /// Kept as a separate string beside the integer width, so the number alone does not say
        /// what unit it is in.
        /// </summary>
        private string _menuWidthUnit;
        private string _bkColor;
        private string _freeSetContent;
        private bool _isConfig;

        public int SiteId
        {
            get { return _siteId; }
            set { _siteId = value; }
        }

        public string SetMode
        {
            get { return _setMode; }
            set { _setMode = value; }
        }

        public string DispPosition
        {
            get { return _dispPosition; }
            set { _dispPosition = value; }
        }

        public int ModuleInterval
        {
            get { return _moduleInterval; }
            set { _moduleInterval = value; }
        }

        public int MenuWidth
        {
            get { return _menuWidth; }
            set { _menuWidth = value; }
        }

        public string MenuWidthUnit
        {
            get { return _menuWidthUnit; }
            set { _menuWidthUnit = value; }
        }

        public string BkColor
        {
            get { return _bkColor; }
            set { _bkColor = value; }
        }

        public string FreeSetContent
        {
            get { return _freeSetContent; }
            set { _freeSetContent = value; }
        }

        public bool IsConfig
        {
            get { return _isConfig; }
            set { _isConfig = value; }
        }

        public DtLayoutHMenuData()
        {
            // int.Parse throws if AdvanceProperties.SiteId is null, is not an integer string or is
            // out of int range, so construction fails.
            _siteId = int.Parse(AdvanceProperties.SiteId);
            // The mode starts as the string "0", not an empty string like the other text fields.
            _setMode = "0";
            _dispPosition = string.Empty;
            _moduleInterval = 0;
            _menuWidth = 0;
            _menuWidthUnit = string.Empty;
            _bkColor = string.Empty;
            _freeSetContent = string.Empty;
            _isConfig = false;
        }
    }
}
