// Stands in for System.Data.OleDb.OleDbDataAdapter of the Jet OLE DB provider: fills a DataSet with the
// result of its select command.
namespace System.Data.OleDb
{
    /// <summary>
    /// SELECT の結果を DataSet に読み込む。
    /// </summary>
    public sealed class OleDbDataAdapter
    {
        private readonly OleDbCommand _selectCommand;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            _selectCommand = selectCommand;
        }

        /// <summary>
        /// 結果を表 "Table" として dataSet に加え、行数を返す。
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            return _selectCommand.Fill(dataSet);
        }
    }
}
