/*
 * Holds one free-HTML module's site id, module id, HTML and name, passed between the P0111 form
 * and DtModuleFreeDataAccess, which fill and read its properties.
 */
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    class DtModuleFreeData
    {
        #region private variables
        private int _siteId;
        private int _moduleId;
        private string _html;
        private string _name;
        #endregion

        #region public members
        public int SiteId { get { return _siteId; } set { _siteId = value; } }
        public int ModuleId { get { return _moduleId; } set { _moduleId = value; } }
        public string Html { get { return _html; } set { _html = value; } }
        public string ModuleName { get { return _name; } set { _name = value; } }
        #endregion

        #region constructor
        /// <summary>
        /// Copies the current site and module ids from AdvanceProperties when the object is built,
        /// so later changes there do not reach it; the text fields start as empty strings, not
        /// null.
        /// </summary>
        public DtModuleFreeData() 
        {
            _siteId = AdvanceUtil.ConvInt(AdvanceProperties.SiteId);
            _moduleId = AdvanceUtil.ConvInt(AdvanceProperties.ModuleId);
            _html = string.Empty;
            _name = string.Empty;
        }
        #endregion
    }
}
