namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// カラーセットのテーマ（DT_COLOR_SET の THEME_ID, THEME_NAME）を保持するクラスです。
	/// テーマリストの DisplayMember / ValueMember に名前で結び付けられます。
	/// </summary>
	internal class DtColorSetThemeData
	{
		private int _themeId;
		private string _themeName;

		/// <summary>テーマID</summary>
		public int ThemeId
		{
			get { return _themeId; }
			set { _themeId = value; }
		}

		/// <summary>テーマ名</summary>
		public string ThemeName
		{
			get { return _themeName; }
			set { _themeName = value; }
		}
	}
}
