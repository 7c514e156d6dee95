// Stands in for the Infragistics data source component (Infragistics.Win.UltraWinDataSource), built on a
// DataTable: each UltraDataColumn is a typed column, Rows.Add copies the values into a new row, an empty
// cell reads as DBNull.Value, and the table's view is what a bound grid shows (IListSource). Only the
// members the project calls, plus Rows.Clear for reloading a list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>
    /// 列の定義
    /// </summary>
    public class UltraDataColumn
    {
        public UltraDataColumn(string key)
        {
            this.Key = key;
            this.DataType = typeof(string);
        }

        public string Key { get; private set; }

        public Type DataType { get; set; }

        /// <summary>
        /// True ならグリッド上で編集できない（コードからは書ける）
        /// </summary>
        public DefaultableBoolean ReadOnly { get; set; }
    }

    /// <summary>
    /// 列の一覧
    /// </summary>
    public class UltraDataColumnsCollection : List<UltraDataColumn>
    {
        private readonly DataTable table;

        internal UltraDataColumnsCollection(DataTable table)
        {
            this.table = table;
        }

        public void AddRange(object[] columns)
        {
            foreach (UltraDataColumn column in columns)
            {
                this.Add(column);
                this.table.Columns.Add(column.Key, column.DataType);
            }
        }
    }

    /// <summary>
    /// バンド（列の定義をまとめる）
    /// </summary>
    public class UltraDataBand
    {
        internal UltraDataBand(DataTable table)
        {
            this.Columns = new UltraDataColumnsCollection(table);
        }

        public UltraDataColumnsCollection Columns { get; private set; }
    }

    /// <summary>
    /// 行
    /// </summary>
    public class UltraDataRow
    {
        private readonly DataRow row;

        internal UltraDataRow(DataRow row)
        {
            this.row = row;
        }

        public object this[int column]
        {
            get { return this.row[column]; }
            set { this.row[column] = value ?? DBNull.Value; }
        }
    }

    /// <summary>
    /// 行の一覧
    /// </summary>
    public class UltraDataRowsCollection : IEnumerable
    {
        private readonly DataTable table;

        internal UltraDataRowsCollection(DataTable table)
        {
            this.table = table;
        }

        public int Count
        {
            get { return this.table.Rows.Count; }
        }

        public UltraDataRow this[int index]
        {
            get { return new UltraDataRow(this.table.Rows[index]); }
        }

        /// <summary>
        /// 値の配列をコピーして行を追加する
        /// </summary>
        public UltraDataRow Add(object[] values)
        {
            return new UltraDataRow(this.table.Rows.Add(values));
        }

        public void Clear()
        {
            this.table.Rows.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            foreach (DataRow row in this.table.Rows)
            {
                yield return new UltraDataRow(row);
            }
        }
    }

    /// <summary>
    /// データソース
    /// </summary>
    public class UltraDataSource : Component, ISupportInitialize, IListSource
    {
        private readonly DataTable table = new DataTable();

        public UltraDataSource()
        {
            this.Band = new UltraDataBand(this.table);
            this.Rows = new UltraDataRowsCollection(this.table);
        }

        public UltraDataSource(IContainer container) : this()
        {
            container.Add(this);
        }

        public UltraDataBand Band { get; private set; }

        public UltraDataRowsCollection Rows { get; private set; }

        bool IListSource.ContainsListCollection
        {
            get { return false; }
        }

        IList IListSource.GetList()
        {
            return this.table.DefaultView;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
