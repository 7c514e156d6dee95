/*
 * Supplies the fixed choices for the slide switch interval. INTERVAL_ID and INTERVAL_NM are
 * parallel arrays read by the same index, and P0120Logic.CreateIntervalList builds one instance
 * per index, binding Id as the combo box value and Name as its display text.
 */
namespace SHARP.Advance.Win.UserInterface
{
	/* ******************************************************
	 * クラス名        :DtIntervalData
	 * クラス日本語名  :切替間隔リスト用データクラス
	 * 作成日時        :2007/03/04
	 * ******************************************************/
	class DtIntervalData
	{
		#region リスト用定数変数

		// 間隔ID
		public static int[] INTERVAL_ID = new int[]{5, 10, 15};

		// 間隔表記
		public static string[] INTERVAL_NM = new string[]{"5秒", "10秒", "15秒"};
		#endregion

		// 切替間隔ID
		private int _id;
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		// 切替間隔名
		private string _name;
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		/* ******************************************************
		 * メソッド名   :DtIntervalData
		 * 処理概要     :コンストラクタ
		 * 引数         :なし
		 * 戻り値       :なし
		 * ******************************************************/
		public DtIntervalData()
		{
			_id = 0;
			_name = string.Empty;
		}
	}
}
