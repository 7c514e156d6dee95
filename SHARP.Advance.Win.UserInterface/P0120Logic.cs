using System.Windows.Forms;
using SHARP.Advance.Win.Common;

namespace SHARP.Advance.Win.UserInterface
{
	/* ******************************************************
	 * クラス名        :P0120Logic
	 * クラス日本語名  :スライドショー設定ロジッククラス
	 * 作成日時        :2007/03/20
	 * ******************************************************/
	class P0120Logic
	{
		// インスタンス変数
		private DtModuleSlideShowDataAccess _dmssda;
	
		/* ******************************************************
		 * メソッド名   :P0120Logic
		 * 処理概要     :コンストラクタ
		 * 引数         :なし
		 * 戻り値       :なし
		 * ******************************************************/
		public P0120Logic()
		{
			_dmssda = new DtModuleSlideShowDataAccess();
		}
		/* ******************************************************
		 * メソッド名   :CreateIntervalList
		 * 処理概要     :切替間隔リスト作成メソッド
		 * 引数         :ComboBox     cmb     :リストを設定するコンボボックス
		 * 戻り値       :なし
		 * ******************************************************/
		public void CreateIntervalList(ComboBox cmb)
		{
			// リストデータ作成
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			// Both arrays are read with the same index, so INTERVAL_NM must be at least as long as
			// INTERVAL_ID.
			for (int i = 0;i < DtIntervalData.INTERVAL_ID.Length;i++)
			{
				DtIntervalData did = new DtIntervalData();
				did.Id = DtIntervalData.INTERVAL_ID[i];
				did.Name = DtIntervalData.INTERVAL_NM[i];
				list.Add(did);
			}

			// リスト作成
			cmb.Items.Clear();
			// These member names must match the DtIntervalData property names exactly, because
			// binding looks them up by name at run time.
			cmb.DisplayMember = "Name";
			cmb.ValueMember = "Id";
			cmb.DataSource = list;
			// Clears the automatic first-item selection so no interval appears chosen until the
			// caller sets one.
			cmb.SelectedIndex = -1;
		}

		/* ******************************************************
		 * メソッド名   :GetModuleData
		 * 処理概要     :スライドショーモジュールデータ取得メソッド
		 * 引数         :DtModuleSlideShowData      dmssd   :DtModuleSlideShowデータクラスデータ
		 * 戻り値       :DtModuleSlideShowData
		 * ******************************************************/
		public DtModuleSlideShowData GetModuleData(DtModuleSlideShowData dmssd)
		{
			return _dmssda.GetModuleData(dmssd);
		}
		/* ******************************************************
		 * メソッド名   :Update
		 * 処理概要     :スライドショーモジュールデータ更新メソッド
		 * 引数         :DtModuleSlideShowData      dmssd   :DtModuleSlideShowデータクラスデータ
		 *            :AdvanceDataAcccessUtil       dac     :データアクセスクラスオブジェクト
		 * 戻り値       :なし
		 * ******************************************************/
		public void Update(DtModuleSlideShowData dmssd, AdvanceDataAcccessUtil dac)
		{
			// The caller's data-access object is passed straight through, so the caller decides
			// how the update is committed.
			_dmssda.Update(dmssd, dac);
		}
	}
}
