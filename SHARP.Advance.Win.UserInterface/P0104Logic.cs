using System;
using System.Collections;
using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface {
    /// <summary>
    /// User Interface Logic
    /// </summary>
    internal class P0104Logic {
        
        private DtLayoutWMenuDataAccess _da;

        /// <summary>
        /// Constructor.
        /// </summary>
        public P0104Logic() {
            _da = new DtLayoutWMenuDataAccess(); 
        }

        /// <summary>
        /// Seting data source to combo box
        /// </summary>
        /// <param name="cmb">Combobox</param>
        /// <param name="pageId">Page ID</param> 
        public void SetPageLinkData(System.Windows.Forms.ComboBox cmb, int pageId) {
            // The page list always comes from the current site in the shared properties, not from
            // a caller's site ID.
            ArrayList list = _da.GetPageInfo(int.Parse(SHARP.Advance.Win.Common.AdvanceProperties.SiteId));
            // The old binding is released and Items cleared before DataSource is set, because a
            // bound combo box can neither hold its own items as well nor have its Items cleared.
            cmb.DataSource = null;
            cmb.Items.Clear();
            cmb.DisplayMember = "Name";
            cmb.ValueMember = "Id";
            cmb.DataSource = list;
            
            // Set after binding so the value can match a loaded PageId; -999 matches no page, so
            // nothing is selected.
            cmb.SelectedValue = pageId;            
        }

        /// <summary>
        /// Call GetLayoutWMenuData()
        /// </summary>
        /// <param name="siteId">Site ID</param>
        /// <returns>Model data</returns>
        public DtLayoutWMenuData GetLayoutWMenuData(int siteId) {
            return _da.GetLayoutWMenuData(siteId);
        }

        /// <summary>
        /// Call Update()
        /// </summary>
        /// <param name="data">Model data</param>
        /// <param name="dac">Database accessor</param>
        public void Update(DtLayoutWMenuData data, SHARP.Advance.Win.Common.AdvanceDataAcccessUtil dac) {
            _da.Update(data, dac);            
        }

        /// <summary>
        /// Free setting : Check overflow of data
        /// </summary>
        /// <param name="html">HTML string</param>
        /// <returns>Return true or false.</returns>
        public static Boolean IsLengthForHtml(String html) {
            Boolean result = false;

            // Null counts as empty text, so it passes the check.
            if (html == null) {
                html = String.Empty;
            }

            // The limit is inclusive: 65,536 characters passes, 65,537 fails.
            if (html.Length > Const.STRING_MAX_LENGTH) {
                result = false;
            }
            else {
                result = true;
            }

            return result;
        }
    }
}
