/*
 * Looks up the major, minor and release version numbers stored in DT_VERSION for one order ID and
 * returns the DataSet from the data helper as is. Column names and OleDb types are kept as public
 * constants, and SelectSiteVersion uses them to bind its ORDER_ID parameter as an integer.
 */
using System;
using System.Data;
using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.SiteCreated.DAO
{
    internal class B0101VersionDataAccess
    {


        #region 定数
        protected static int COLUMNS_NUMBER = 20;
        public static String COLUMN_ORDER_ID = "ORDER_ID";
        public static String COLUMN_MAJOR_VERSION = "MAJOR_VERSION";
        public static String COLUMN_MINOR_VERSION = "MINOR_VERSION";
        public static String COLUMN_RELEASE_VERSION = "RELEASE_VERSION";
        public static OleDbType TYPE_ORDER_ID = OleDbType.Integer;
        public static OleDbType TYPE_MAJOR_VERSION = OleDbType.Integer;
        public static OleDbType TYPE_MINOR_VERSIONN = OleDbType.Integer;
        public static OleDbType TYPE_RELEASE_VERSION = OleDbType.Integer;
        public static int SITE_ORDER_ID = 1;//サイト工程ID
        #endregion

        private DataTable VersionDataTable = new DataTable();

        public DataSet SelectSiteVersion(int order_id)
        {
            /* サイトバージョンを取得するためのSQL文 */
            String str_version_sql = " SELECT "
                                   + "       MAJOR_VERSION,"
                                   + "       MINOR_VERSION,"
                                   + "       RELEASE_VERSION "
                                   + "  FROM "
                                   + "       DT_VERSION "
                                   + "  WHERE ORDER_ID = ? ";
            
            // Each call creates its own data helper rather than keeping one in a field. The Search
            // result is passed back unchecked, so the null test that the other data classes here
            // apply to Search results is left to the caller.
            AdvanceDataAcccessUtil _adau = new AdvanceDataAcccessUtil();

            OleDbCommand oleDbCommand = new OleDbCommand(str_version_sql);
            oleDbCommand.Parameters.Add(COLUMN_ORDER_ID, TYPE_ORDER_ID).Value = order_id;

            return _adau.Search(oleDbCommand);
        }
    }
}
