// Stands in for the Infragistics grid (Infragistics.Win.UltraWinGrid), built on a WinForms DataGridView that
// shows the bound data source (a bool column as check boxes). The designer's column settings (width,
// format, no-edit, hidden) are applied to the generated columns; the other layout settings are kept but not drawn.
// A column given a ValueList shows the item text for its value and is edited with a dropdown list.
// A double click on a cell raises DoubleClickCell with that cell. Only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Activation holds only AllowEdit and NoEdit in this stub, while the Infragistics enum also
    /// has ActivateOnly and Disabled.
    /// </summary>
    public enum Activation { AllowEdit, NoEdit }

    public enum AllowColMoving { NotAllowed }

    public enum AllowColSwapping { NotAllowed }

    public enum CellClickAction { EditAndSelectText }

    public enum HeaderClickAction { SortMulti }

    public enum ScrollBounds { ScrollToFill }

    public enum ScrollStyle { Immediate }

    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);

    /// <summary>
    /// セルのダブルクリックイベントの引数
    /// </summary>
    public class DoubleClickCellEventArgs : EventArgs
    {
        public DoubleClickCellEventArgs(UltraGridCell cell)
        {
            this.Cell = cell;
        }

        public UltraGridCell Cell { get; private set; }
    }

    /// <summary>
    /// 列見出し
    /// </summary>
    public class ColumnHeader
    {
        public int VisiblePosition { get; set; }
    }

    /// <summary>
    /// 列の表示設定（データソースの同じキーの列に当てる）
    /// </summary>
    public class UltraGridColumn
    {
        public UltraGridColumn(string key)
        {
            this.Key = key;
            this.Header = new ColumnHeader();
        }

        public string Key { get; private set; }

        public Activation CellActivation { get; set; }

        public ColumnHeader Header { get; private set; }

        public int Width { get; set; }

        public string Format { get; set; }

        public bool Hidden { get; set; }

        /// <summary>
        /// 選択肢（データ値と表示文字列）。設定するとドロップダウンで選ぶ
        /// </summary>
        public ValueList ValueList { get; set; }
    }

    /// <summary>
    /// 列の表示設定の一覧
    /// </summary>
    public class UltraGridColumnsCollection : List<UltraGridColumn>
    {
        public void AddRange(object[] columns)
        {
            foreach (UltraGridColumn column in columns)
            {
                this.Add(column);
            }
        }
    }

    /// <summary>
    /// バンド（列の表示設定をまとめる）
    /// </summary>
    public class UltraGridBand
    {
        /// <summary>
        /// The parentIndex argument is ignored here, so the bands form no hierarchy; Infragistics
        /// uses it to attach the band to its parent band, with -1 for the root band.
        /// </summary>
        public UltraGridBand(string key, int parentIndex)
        {
            this.Key = key;
            this.Columns = new UltraGridColumnsCollection();
        }

        public string Key { get; private set; }

        public UltraGridColumnsCollection Columns { get; private set; }
    }

    /// <summary>
    /// グループ化ボックスの表示設定（保持するだけ）
    /// </summary>
    public class GroupByBox
    {
        public Appearance Appearance { get; set; }

        public Appearance BandLabelAppearance { get; set; }

        public Appearance PromptAppearance { get; set; }

        public UIElementBorderStyle BorderStyle { get; set; }
    }

    /// <summary>
    /// 行・セル・見出しの表示設定（行セレクタ以外は保持するだけ）
    /// </summary>
    public class UltraGridOverride
    {
        public Appearance ActiveCellAppearance { get; set; }

        public Appearance ActiveRowAppearance { get; set; }

        public Appearance CardAreaAppearance { get; set; }

        public Appearance CellAppearance { get; set; }

        public Appearance GroupByRowAppearance { get; set; }

        public Appearance HeaderAppearance { get; set; }

        public Appearance RowAppearance { get; set; }

        public Appearance TemplateAddRowAppearance { get; set; }

        public AllowColMoving AllowColMoving { get; set; }

        public AllowColSwapping AllowColSwapping { get; set; }

        public DefaultableBoolean AllowDelete { get; set; }

        public UIElementBorderStyle BorderStyleCell { get; set; }

        public UIElementBorderStyle BorderStyleRow { get; set; }

        public CellClickAction CellClickAction { get; set; }

        public int CellPadding { get; set; }

        public HeaderClickAction HeaderClickAction { get; set; }

        public HeaderStyle HeaderStyle { get; set; }

        public DefaultableBoolean RowSelectors { get; set; }
    }

    /// <summary>
    /// グリッド全体の表示設定（バンドの列設定と行セレクタ以外は保持するだけ）
    /// </summary>
    public class UltraGridLayout
    {
        public UltraGridLayout()
        {
            this.BandsSerializer = new List<UltraGridBand>();
            this.GroupByBox = new GroupByBox();
            this.Override = new UltraGridOverride();
        }

        public Appearance Appearance { get; set; }

        public List<UltraGridBand> BandsSerializer { get; private set; }

        public UIElementBorderStyle BorderStyle { get; set; }

        public DefaultableBoolean CaptionVisible { get; set; }

        public GroupByBox GroupByBox { get; private set; }

        public int MaxColScrollRegions { get; set; }

        public int MaxRowScrollRegions { get; set; }

        public UltraGridOverride Override { get; private set; }

        public ScrollBounds ScrollBounds { get; set; }

        public ScrollStyle ScrollStyle { get; set; }
    }

    /// <summary>
    /// セル
    /// </summary>
    public class UltraGridCell
    {
        private readonly DataGridViewCell cell;

        internal UltraGridCell(UltraGridRow row, DataGridViewCell cell)
        {
            this.Row = row;
            this.cell = cell;
        }

        public UltraGridRow Row { get; private set; }

        /// <summary>
        /// 表示されている文字列
        /// </summary>
        public string Text
        {
            get { return Convert.ToString(this.cell.FormattedValue); }
        }
    }

    /// <summary>
    /// 表示されている行
    /// </summary>
    public class UltraGridRow
    {
        private readonly DataGridViewRow row;

        internal UltraGridRow(DataGridViewRow row)
        {
            this.row = row;
        }

        /// <summary>
        /// 行の位置（データ行でなければ -1）
        /// </summary>
        public int Index
        {
            get { return this.row.Index; }
        }

        /// <summary>
        /// Each read builds a new array of new cell wrappers, and the cells can be reached only by
        /// position; the Infragistics Cells collection can also be indexed by column key.
        /// </summary>
        public UltraGridCell[] Cells
        {
            get
            {
                UltraGridCell[] cells = new UltraGridCell[this.row.Cells.Count];
                for (int i = 0; i < cells.Length; i++)
                {
                    cells[i] = new UltraGridCell(this, this.row.Cells[i]);
                }
                return cells;
            }
        }
    }

    /// <summary>
    /// 表示されている行の一覧
    /// </summary>
    public class UltraGridRowsCollection
    {
        private readonly DataGridView view;

        internal UltraGridRowsCollection(DataGridView view)
        {
            this.view = view;
        }

        public UltraGridRow this[int index]
        {
            // Each access wraps the DataGridView row in a new UltraGridRow, so two reads of the
            // same index do not give the same object; Infragistics keeps one UltraGridRow per row,
            // which holds its own state.
            get { return new UltraGridRow(this.view.Rows[index]); }
        }
    }

    /// <summary>
    /// グリッド
    /// </summary>
    public class UltraGrid : Control, ISupportInitialize
    {
        private readonly DataGridView view = new DataGridView();

        /// <summary>
        /// ValueList の列を編集するドロップダウン
        /// </summary>
        private readonly ComboBox dropDown = new ComboBox();

        private DataGridViewCell dropDownCell;

        private object dataSource;

        private bool initializing;

        public UltraGrid()
        {
            this.DisplayLayout = new UltraGridLayout();
            this.Rows = new UltraGridRowsCollection(this.view);
            this.view.AllowUserToAddRows = false;
            this.view.AllowUserToDeleteRows = false;
            this.view.ColumnAdded += this.View_ColumnAdded;
            this.view.CurrentCellDirtyStateChanged += this.View_CurrentCellDirtyStateChanged;
            this.view.CellDoubleClick += this.View_CellDoubleClick;
            this.view.CellFormatting += this.View_CellFormatting;
            this.view.CellClick += this.View_CellClick;
            this.dropDown.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dropDown.Visible = false;
            this.dropDown.SelectionChangeCommitted += this.DropDown_SelectionChangeCommitted;
            this.dropDown.Leave += (sender, e) => this.dropDown.Visible = false;
            this.view.Controls.Add(this.dropDown);
            this.Controls.Add(this.view);
        }

        public event DoubleClickCellEventHandler DoubleClickCell;

        public UltraGridLayout DisplayLayout { get; private set; }

        public UltraGridRowsCollection Rows { get; private set; }

        /// <summary>
        /// 表示するデータ（UltraDataSource など）
        /// </summary>
        public object DataSource
        {
            get { return this.dataSource; }
            set
            {
                this.dataSource = value;
                if (!this.initializing)
                {
                    this.Bind();
                }
            }
        }

        void ISupportInitialize.BeginInit()
        {
            this.initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            this.initializing = false;
            this.Bind();
        }

        /// <summary>
        /// DataGridView を全面に広げる（Dock だと SuspendLayout 中の大きさ変更が Mono で反映されない）
        /// </summary>
        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            this.view.Size = this.ClientSize;
        }

        private void Bind()
        {
            this.view.RowHeadersVisible = this.DisplayLayout.Override.RowSelectors != DefaultableBoolean.False;
            if (this.view.DataSource != this.dataSource)
            {
                this.view.DataSource = this.dataSource;
            }
        }

        /// <summary>
        /// 生成された列にデザイナの列設定を当てる
        /// </summary>
        private void View_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            string key = e.Column.DataPropertyName;
            foreach (UltraGridBand band in this.DisplayLayout.BandsSerializer)
            {
                foreach (UltraGridColumn column in band.Columns)
                {
                    if (column.Key == key)
                    {
                        e.Column.ReadOnly = column.CellActivation == Activation.NoEdit || column.ValueList != null;
                        e.Column.DefaultCellStyle.Format = column.Format;
                        e.Column.Visible = !column.Hidden;
                        if (column.Width > 0)
                        {
                            e.Column.Width = column.Width;
                        }
                    }
                }
            }
            UltraDataSource source = this.dataSource as UltraDataSource;
            if (source != null)
            {
                foreach (UltraDataColumn column in source.Band.Columns)
                {
                    if (column.Key == key && column.ReadOnly == DefaultableBoolean.True)
                    {
                        e.Column.ReadOnly = true;
                    }
                }
            }
        }

        /// <summary>
        /// チェックボックスの変更はすぐデータソースへ反映する
        /// </summary>
        private void View_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.view.IsCurrentCellDirty && this.view.CurrentCell is DataGridViewCheckBoxCell)
            {
                this.view.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// 列の ValueList（なければ null）
        /// </summary>
        private ValueList GetValueList(int columnIndex)
        {
            string key = this.view.Columns[columnIndex].DataPropertyName;
            foreach (UltraGridBand band in this.DisplayLayout.BandsSerializer)
            {
                foreach (UltraGridColumn column in band.Columns)
                {
                    if (column.Key == key && column.ValueList != null)
                    {
                        return column.ValueList;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// ValueList の列は値に対応する表示文字列を見せる
        /// </summary>
        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            ValueList list = e.RowIndex >= 0 && e.ColumnIndex >= 0 ? this.GetValueList(e.ColumnIndex) : null;
            if (list != null)
            {
                object value = e.Value;
                e.Value = string.Empty;
                foreach (KeyValuePair<object, string> item in list.ValueListItems)
                {
                    if (object.Equals(item.Key ?? DBNull.Value, value))
                    {
                        e.Value = item.Value;
                    }
                }
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// ValueList の列のセルをクリックするとドロップダウンを開く
        /// </summary>
        private void View_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            ValueList list = e.RowIndex >= 0 && e.ColumnIndex >= 0 ? this.GetValueList(e.ColumnIndex) : null;
            if (list == null)
            {
                return;
            }
            this.dropDownCell = this.view.Rows[e.RowIndex].Cells[e.ColumnIndex];
            this.dropDown.Items.Clear();
            foreach (KeyValuePair<object, string> item in list.ValueListItems)
            {
                this.dropDown.Items.Add(item.Value);
                if (object.Equals(item.Key ?? DBNull.Value, this.dropDownCell.Value))
                {
                    this.dropDown.SelectedIndex = this.dropDown.Items.Count - 1;
                }
            }
            this.dropDown.Bounds = this.view.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            this.dropDown.Visible = true;
            this.dropDown.Focus();
            this.dropDown.DroppedDown = true;
        }

        /// <summary>
        /// 選んだ項目のデータ値をデータソースの行に書く
        /// </summary>
        private void DropDown_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ValueList list = this.GetValueList(this.dropDownCell.ColumnIndex);
            object value = list.ValueListItems[this.dropDown.SelectedIndex].Key ?? DBNull.Value;
            ((DataRowView)this.dropDownCell.OwningRow.DataBoundItem).Row[this.view.Columns[this.dropDownCell.ColumnIndex].DataPropertyName] = value;
            this.dropDown.Visible = false;
            this.view.InvalidateCell(this.dropDownCell);
        }

        private void View_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && this.DoubleClickCell != null)
            {
                this.DoubleClickCell(this, new DoubleClickCellEventArgs(this.Rows[e.RowIndex].Cells[e.ColumnIndex]));
            }
        }
    }
}
