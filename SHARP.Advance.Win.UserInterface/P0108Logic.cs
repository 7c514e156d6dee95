using System.Data.OleDb;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	///P0108Logicレイアウトパーツ設定画面のビジネスロジック クラス
	/// </summary>
	#region 設計者用メモ
	//Exception発生時は、AdvanceExceptionを発生させる。
	//引数同様、AdvanceBLExceptionは処理の途中でも投げて良い。
	#endregion
	internal class P0108Logic
	{
		#region フィールド
		/// <summary>
		/// All calls from this logic go through this one data access instance, created once per
		/// logic object.
		/// </summary>
		private DtLayoutPartsDataAccess _da;
		#endregion

		#region public メソッド

		/// <summary>
		/// ロジックのコンストラクタです。
		/// </summary>
		public P0108Logic()
		{
			this._da = new DtLayoutPartsDataAccess();
		}

		/// <summary>
		/// レイアウトパーツデータ取得処理
		/// </summary>
		/// <param name="siteId">サイトID</param>
		/// <returns>検索データ</returns>
		public DtLayoutPartsData GetLayoutPartsData(int siteId)
		{
			return _da.GetLayoutPartsData(siteId);
		}


		/// <summary>
		/// 更新処理
		/// </summary>
		/// <param name="data">更新条件</param>
		/// <param name="dac">データアクセスクラス</param>
		public void Update(DtLayoutPartsData data, AdvanceDataAcccessUtil dac)
		{
            // The caller supplies the data access object, so the update runs on whatever
            // connection or transaction it holds rather than on this class's own.
            _da.Update(data, dac);
		}

		#endregion

	}
}
