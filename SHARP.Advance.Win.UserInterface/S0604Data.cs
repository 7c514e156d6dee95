namespace SHARP.Advance.Win.UserInterface
{
	/// <summary>
	/// Plain holder with one field per DT_LAYOUT column selected in S0604DataAccess. Nothing here
	/// checks or converts values.
	/// </summary>
	internal class S0604Data
	{
		//サイト表示位置
		internal string WholeDispPosi;
		//Webページ余白(左)
		internal int PageBlankLeft;
		//Webページ余白(上)
		internal int PageBlankTop;
		//サイト幅(数値)
		internal int WholeWidthValue;
		//サイト幅(単位)
		internal string WholeWidthUnit;
		//サイト基本フォント
		internal string BasicFontKind;
		//サイト基本文字サイズ
		internal string SizeKind;
		//背景色
		internal string BkColor;
		//背景画像パス
		internal string BkgrndImgPath;
		//背景画像表示方法
		internal string BkgrndImgProcess;
		//編集用背景色
		internal string EditBkColor;
		//編集用背景画像
		internal string EditBkgrndImg;
		//編集用背景画像表示方法
		internal string EditBkgrndImgProcess;
		//文字色を有効
		internal string CharColor;
		//HTML用未訪問リンク文字色
		internal string CharClrLinkUnvisit;
		//HTML用選択中リンク文字色
		internal string CharClrLinkSelect;
		//HTML用訪問済みリンク文字色
		internal string CharClrLinkVisit;
		//リンク文字に下線
		internal string LinkCharUnderLine;
		//リンク文字に背景色
		internal string LinkCharBkColor;
	}
}
