/*
 * Reads and writes free-HTML modules, which are stored across two tables: DT_MODULE_FREE keeps the
 * HTML, and DT_MODULE keeps the shared module row with its name, type and display settings.
 * SetHtml joins both rows for a site and module id, copies the name and HTML into the data object
 * and loads the HTML into the editor control. Insert and Update each write DT_MODULE_FREE first
 * and DT_MODULE second, through the caller's AdvanceDataAcccessUtil. The id and stock-display
 * lookups run through this class's own _adau instance instead. All statements use positional OleDb
 * parameters.
 */
using System.Data;
using System.Data.OleDb;
using AxTeldaDex;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
    class DtModuleFreeDataAccess
    {
        #region private variables
        /// <summary>
        /// This class's own data-access helper, used for the reads in SetHtml, GetModuleId and
        /// GetStockDisp; the writes use the helper the caller passes in.
        /// </summary>
        private AdvanceDataAcccessUtil _adau;
        #endregion

        #region constructor / destructor
        public DtModuleFreeDataAccess()
        {
            _adau = new AdvanceDataAcccessUtil();
        }
        #endregion

        #region public methods
        /// <summary>
        /// Expects dmfd.SiteId and ModuleId to name an existing module; the join yields a row only
        /// when both tables hold that site and module pair.
        /// </summary>
        public void SetHtml(AxBrilevexWeCtl as6, DtModuleFreeData dmfd)
        {
            #region sql query
            string sql = string.Empty;
            sql += "select DT_MODULE.MODULE_NAME as MODULE_NAME, DT_MODULE_FREE.HTML as HTML ";
            sql += " from DT_MODULE_FREE, DT_MODULE ";
            sql += " where DT_MODULE_FREE.SITE_ID = ? and DT_MODULE_FREE.MODULE_ID = ? ";
            sql += " and DT_MODULE.SITE_ID =  DT_MODULE_FREE.SITE_ID ";
            sql += " and DT_MODULE.MODULE_ID =  DT_MODULE_FREE.MODULE_ID ";
            #endregion

            #region search
            OleDbCommand cmd = new OleDbCommand(sql);

            // OleDb binds '?' placeholders by position, not by parameter name, so the Add order
            // must follow the placeholders: site id first, then module id.
            cmd.Parameters.Clear();
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", dmfd.SiteId));
            cmd.Parameters.Add(new OleDbParameter("MODULE_ID", dmfd.ModuleId));

            DataSet ds = _adau.Search(cmd);
            #endregion

            #region set html
            // A null DataSet is raised as AdvanceException; otherwise the first row of the first
            // table is used.
            if (ds != null)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                string name = AdvanceUtil.ConvString(dr["MODULE_NAME"]);
                string html = AdvanceUtil.ConvString(dr["HTML"]);

                dmfd.ModuleName = name;
                dmfd.Html = html;

                // The editor receives the HTML text as read from the table, the same text now
                // stored in dmfd.Html.
                AdvanceActiveSquareUtil.SetActiveSquareData(as6, html);
            }
            else
            {
                throw new AdvanceException("database missing. : DtModuleFreeDataAccess.SetHtml(AxTeldaDex.AxBrilevexWeCtl, DtModuleFreeData)");
            }
            #endregion
        }

        /// <summary>
        /// Both inserts go through dac, so they run in whatever transaction the caller opened on
        /// it.
        /// </summary>
        public void Insert(DtModuleFreeData dmfd, AdvanceDataAcccessUtil dac)
        {
            InsertDtModuleFree(dmfd, dac);
            InsertDtModule(dmfd, dac);
        }

        private void InsertDtModuleFree(DtModuleFreeData dmfd, AdvanceDataAcccessUtil dac)
        {
            #region query
            string sql = string.Empty;
            sql += "insert into DT_MODULE_FREE (SITE_ID, MODULE_ID, HTML) values (?, ?, ?)";
            #endregion

            #region insert DT_MODULE_FREE
            OleDbCommand cmd = new OleDbCommand(sql);

            cmd.Parameters.Clear();
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", dmfd.SiteId));
            cmd.Parameters.Add(new OleDbParameter("MODULE_ID", dmfd.ModuleId));
            cmd.Parameters.Add(new OleDbParameter("HTML", dmfd.Html));

            dac.Update(cmd);
            #endregion
        }

        private void InsertDtModule(DtModuleFreeData dmfd, AdvanceDataAcccessUtil dac)
        {
            #region query
            string sql = string.Empty;
            sql += "insert into DT_MODULE (SITE_ID, MODULE_ID, MODULE_NAME, MODULE_TYPE, MODULE_STOCK_DISP, SIDEBAR_DISP, SIDE_KBN) values (?, ?, ?, ?, ?, ?, ?)";
            #endregion

            #region insert DT_MODULE
            OleDbCommand cmd = new OleDbCommand(sql);

            cmd.Parameters.Clear();
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", dmfd.SiteId));
            cmd.Parameters.Add(new OleDbParameter("MODULE_ID", dmfd.ModuleId));
            cmd.Parameters.Add(new OleDbParameter("MODULE_NAME", dmfd.ModuleName));
            // New rows are always stored with MODULE_TYPE "F", one of the two types GetModuleId
            // counts when choosing the next id; SIDEBAR_DISP starts at 0 and SIDE_KBN at "S".
            cmd.Parameters.Add(new OleDbParameter("MODULE_TYPE", "F"));
            // GetStockDisp runs its own query through _adau while this command is being built,
            // before dac executes the insert.
            cmd.Parameters.Add(new OleDbParameter("MODULE_STOCK_DISP", GetStockDisp(dmfd.SiteId)));
            cmd.Parameters.Add(new OleDbParameter("SIDEBAR_DISP", int.Parse("0")));
            cmd.Parameters.Add(new OleDbParameter("SIDE_KBN", "S"));

            dac.Update(cmd);
            #endregion
        }

        /// <summary>
        /// Rewrites only the HTML and the name; the ids, type and display columns keep the values
        /// they were inserted with.
        /// </summary>
        public void Update(DtModuleFreeData dmfd, AdvanceDataAcccessUtil dac)
        {
            UpdateDtModuleFree(dmfd, dac);
            UpdateDtModule(dmfd, dac);
        }
        

        private void UpdateDtModuleFree(DtModuleFreeData dmfd, AdvanceDataAcccessUtil dac)
        {
            #region query
            string sql = string.Empty;
            sql += "update DT_MODULE_FREE set HTML = ? where SITE_ID = ? and MODULE_ID = ?";
            #endregion

            #region update DT_MODULE_FREE
            OleDbCommand cmd = new OleDbCommand(sql);

            cmd.Parameters.Clear();
            // HTML is added first because its placeholder comes before the where clause; adding it
            // later would bind the HTML to the SITE_ID position.
            cmd.Parameters.Add(new OleDbParameter("HTML", dmfd.Html));
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", dmfd.SiteId));
            cmd.Parameters.Add(new OleDbParameter("MODULE_ID", dmfd.ModuleId));


            dac.Update(cmd);
            #endregion
        }

        private void UpdateDtModule(DtModuleFreeData dmfd, AdvanceDataAcccessUtil dac)
        {
            #region query
            string sql = string.Empty;
            sql += "update DT_MODULE set MODULE_NAME = ? where SITE_ID = ? and MODULE_ID = ?";
            #endregion

            #region update DT_MODULE
            OleDbCommand cmd = new OleDbCommand(sql);

            cmd.Parameters.Clear();
            cmd.Parameters.Add(new OleDbParameter("MODULE_NAME", dmfd.ModuleName));
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", dmfd.SiteId));
            cmd.Parameters.Add(new OleDbParameter("MODULE_ID", dmfd.ModuleId));


            dac.Update(cmd);
            #endregion
        }

        /// <summary>
        /// Picks the next id for a new module of the site: the largest MODULE_ID among types "F"
        /// and "P", plus one. For example, a maximum of 105 gives 106. When the lookup converts to
        /// 0, the first id handed out is 101.
        /// </summary>
        public int GetModuleId(int siteId)
        {
            #region sql query
            string sql = string.Empty;
            sql += "select MAX(MODULE_ID) from DT_MODULE where SITE_ID = ? and (MODULE_TYPE = ? or MODULE_TYPE = ?)";
            #endregion

            #region search
            OleDbCommand cmd = new OleDbCommand(sql);

            cmd.Parameters.Clear();
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", siteId));
            cmd.Parameters.Add(new OleDbParameter("MODULE_TYPE_F", "F"));
            cmd.Parameters.Add(new OleDbParameter("MODULE_TYPE_P", "P"));

            object max = _adau.GetScalar(cmd);
            #endregion

            #region set moduleId
            // A null scalar raises AdvanceException; any non-null result, including one that
            // converts to 0, becomes an id.
            if (max != null)
            {
                int moduleId = AdvanceUtil.ConvInt(max);

                if (moduleId == 0)
                {
                    moduleId = 101;
                }
                else
                {
                    moduleId++;
                }
                return moduleId;
            }
            else
            {
                throw new AdvanceException("database missing. : DtModuleFreeDataAccess.GetModuleId(int)");
            }
            #endregion
        }

        /// <summary>
        /// Returns one more than the site's largest MODULE_STOCK_DISP across all module types; for
        /// example, a maximum of 4 gives 5.
        /// </summary>
        private int GetStockDisp(int siteId)
        {
            #region sql query
            string sql = string.Empty;
            sql += "select MAX(MODULE_STOCK_DISP) from DT_MODULE where SITE_ID = ?";
            #endregion

            #region search
            OleDbCommand cmd = new OleDbCommand(sql);

            cmd.Parameters.Clear();
            cmd.Parameters.Add(new OleDbParameter("SITE_ID", siteId));

            object max = _adau.GetScalar(cmd);             
            #endregion

            #region set display number of stock 
            if (max != null)
            {
                int stockDisp = AdvanceUtil.ConvInt(max);
                stockDisp++;
            return stockDisp;
            }
            else
            {
                throw new AdvanceException("database missing. : DtModuleFreeDataAccess.GetStockDisp(int)");
            }
            #endregion
        }
        #endregion
    }
}
