/*
 * An IComparer for sorting ListView rows by the text of one subitem column, read as a string,
 * integer, size with a unit, or date. Per-column modes, when set, replace the single Mode on every
 * comparison, and the result is then flipped for descending order or zeroed for no sorting.
 * Assigning the same column again toggles the direction, so a column-click handler can just set
 * Column. Any exception during a comparison makes the two rows compare as equal.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace SHARP.Advance.Win.Common {

	public class ListViewSortLogic : IComparer {

        /// <summary>
        /// None makes every pair compare equal, so the sort leaves the order to the sort algorithm.
        /// </summary>
        public enum ComparerMode {
            None = 0,
            String = 1,
            Integer = 2,
            FileSize = 3,
            DateTime = 4,
        };

        private int _column;
        private SortOrder _order;
        private ComparerMode _mode;
        /// <summary>
        /// Indexed by column number; when present and long enough, the entry for the current column
        /// replaces _mode in Compare.
        /// </summary>
        private ComparerMode[] _columnModes;

        /// <summary>
        /// ソートする対象列
        /// </summary>
        /// <remarks>
        /// 事前に対象外列(画像や添付ファイルアイコン)の列をのぞいておくこと
        /// </remarks>
        public int Column {
            get { return _column; }
            set {
                // Setting the column that is already selected flips Ascending and Descending; for
                // example, Column = 2 while 2 is Ascending gives Descending. None stays None, and
                // a different column keeps the current order.
                if(_column == value) {
                    if(_order == System.Windows.Forms.SortOrder.Ascending) {
                        _order = System.Windows.Forms.SortOrder.Descending;
                    } else if(_order == System.Windows.Forms.SortOrder.Descending) {
                        _order = System.Windows.Forms.SortOrder.Ascending;
                    }
                }
                _column = value;
            }
        }
        
        /// <summary>
        /// ソートの順序
        /// </summary>
        public SortOrder Order {
            get { return _order; }
            set { _order = value; }
        }
        
        /// <summary>
        /// 対象の列がデータの場合の比較モード
        /// </summary>
        public ComparerMode Mode {
            get { return _mode; }
            set { _mode = value; }
        }
        
        /// <summary>
        /// カラムごとの比較モード
        /// </summary>
        public ComparerMode[] ColumnModes {
            // Write-only. Because Compare copies the chosen entry into _mode, Mode afterwards
            // reports the mode of the last compared column.
            set { _columnModes = value; }
        }
        
        /// <summary>
        /// 単位付きで設定されているカラム向けから取り除くための文字列
        /// </summary>
        /// <remarks>
        /// 現状、サイズの単位(SizeのKB)の単位のみを想定
        /// 単位が異なる場合は、比較モードを文字列モードで対応してください
        /// </remarks>
        private string _fileSizeSuffix = "KB";
        /// <summary>
        /// This text is removed before the number is parsed, so "12.5 KB" is compared as 12.5. Only
        /// this one suffix is stripped.
        /// </summary>
        public string FileSizeSuffix {
            set { this._fileSizeSuffix = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ListViewSortLogic(int col, SortOrder ord, ComparerMode cmod) {
            // Values are stored as given with no range check; a column beyond a row's subitems
            // only surfaces as a caught exception in Compare.
            _column = col;
            _order = ord;
            _mode = cmod;
        }
        
        /// <summary>
        /// 初期データ付きコンストラクタ
        /// </summary>
        public ListViewSortLogic() {
            // Defaults: first column, ascending, string comparison.
            _column = 0;
            _order = System.Windows.Forms.SortOrder.Ascending;
            _mode = ComparerMode.String;
        }

		#region IComparer メンバ

        /// <summary>
        /// 比較モードにあわせた比較
        /// </summary>
        /// <param name="x">ListViewの１行目(object)</param>
        /// <param name="y">ListViewの２行目(object)</param>
        /// <returns></returns>
		public int Compare(object x, object y) {
            int compResult = 0;
            try {
                ListViewItem listX = (ListViewItem)x;
                ListViewItem listY = (ListViewItem)y;

                // The override is repeated on each call, so the mode always matches the current
                // column even after Column changes.
                if (this._columnModes != null && 
                        this._columnModes.Length > this._column)
                    this._mode = this._columnModes[this._column];

			    switch(this._mode)
			    {
				    case ComparerMode.None:
					    compResult = 0;
					    break;

				    case ComparerMode.String:
                        // Uses string.Compare without a comparison type, so it orders by the
                        // current culture.
                        compResult = string.Compare(
                                              listX.SubItems[this._column].Text,
                                              listY.SubItems[this._column].Text);
					    break;

				    case ComparerMode.Integer:
                        // Text that does not convert uses the fallback value 0. The raw difference
                        // gives the order; for example, 5 against 12 yields -7, which puts 5
                        // first.
                        compResult = 
                            AdvanceUtil.ConvInt(listX.SubItems[this._column].Text.Trim(), 0) -
                            AdvanceUtil.ConvInt(listY.SubItems[this._column].Text.Trim(), 0);
					    break;

				    case ComparerMode.FileSize:
                        string val1 = listX.SubItems[this._column].Text.Replace(this._fileSizeSuffix, string.Empty).Trim();
                        string val2 = listY.SubItems[this._column].Text.Replace(this._fileSizeSuffix, string.Empty).Trim();
                        // The decimal difference is reduced to -1, 0 or 1, since IComparer only
                        // needs the sign.
                        decimal num = AdvanceUtil.ConvDecimal(val1, (decimal)0) - AdvanceUtil.ConvDecimal(val2, (decimal)0);
					    if(num < 0)
						    compResult = -1;
					    else if(num == 0)
						    compResult = 0;
					    else
						    compResult = 1;
					    break;

				    case ComparerMode.DateTime:
                        // DateTime.MinValue is passed as the fallback, so text that does not
                        // convert sorts before every real date in ascending order.
                        compResult = DateTime.Compare(AdvanceUtil.ConvDateTime(listX.SubItems[this._column].Text.Trim(), DateTime.MinValue),
                                                      AdvanceUtil.ConvDateTime(listY.SubItems[this._column].Text.Trim(), DateTime.MinValue));
					    break;
			    }
			    // The direction is applied after the mode comparison; None forces 0 for all pairs.
			    if(this._order == SortOrder.Descending)			// 降順の場合
				    compResult = -compResult;					// 比較結果は逆にする
			    else if(this._order == SortOrder.None)			// ソートしない場合
				    compResult = 0;								// 比較結果0(変更なし)
			} catch {
				// エラー時は順序無し
				compResult = 0;
		    }
		    return compResult;
		}
		#endregion IComparer メンバ
	}
}
