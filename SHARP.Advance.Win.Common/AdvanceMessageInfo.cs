/*
 * Holds one message's data as five strings (ID, text, and button, icon and default-button types),
 * each read and written through its own property with no checks or conversion.
 */
namespace SHARP.Advance.Win.Common
{
	/// <summary>
	/// メッセージ情報クラス
	/// </summary>
	public class AdvanceMessageInfo
	{
		#region フィールド
		/// <summary>メッセージID</summary>
		private string _id;
		/// <summary>メッセージ文字列</summary>
		private string _message;
		/// <summary>ボタンタイプ</summary>
		private string _buttonType;
		/// <summary>アイコンタイプ</summary>
		private string _iconType;
		/// <summary>デフォルトボタンタイプ</summary>
		private string _defaultButton;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AdvanceMessageInfo()
		{
			// Each field starts as an empty string rather than null, so a new instance returns
			// empty text until a setter runs; setters store whatever they are given, null
			// included.
			_id = string.Empty;
			_message = string.Empty;
			_buttonType = string.Empty;
			_iconType = string.Empty;
			_defaultButton = string.Empty;
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// [取得・設定]メッセージID
		/// </summary>
		public string Id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// [取得・設定]メッセージ
		/// </summary>
		public string Message
		{
			get { return this._message; }
			set { this._message = value; }
		}
		/// <summary>
		/// [取得・設定]ボタンタイプ
		/// </summary>
		public string ButtonType
		{
			// Button, icon and default-button types stay plain strings, and nothing here checks
			// them against allowed values.
			get { return _buttonType; }
			set { _buttonType = value; }
		}
		/// <summary>
		/// [取得・設定]アイコンタイプ
		/// </summary>
		public string IconType
		{
			get { return _iconType; }
			set { _iconType = value; }
		}
		/// <summary>
		/// [取得・設定]デフォルトボタンタイプ
		/// </summary>
		public string DefaultButton
		{
			get { return _defaultButton; }
			set { _defaultButton = value; }
		}
		#endregion
	}
}
