using Microsoft.Win32;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// 定数クラスです。
    /// </summary>
    public class Const
    {
        // ---------------------------
        // アプリ関連

        /// <summary>
        /// アプリケーションシンボル
        /// </summary>
        public const string APP_SYMBOL = "ais1";

        /// <summary>
        /// アプリケーション名
        /// </summary>
        public const string APP_NAME = "アイスワン";

        /// <summary>
        /// ヘルプファイルのパス
        /// </summary>
        public const string HELP_FILE_PATH = "\\help\\ais1.chm";

        /// <summary>
        /// データベース（Access）名
        /// </summary>
        public const string MDB_NAME = "ais1.mdb";

        /// <summary>
        /// データベース（Access）バックアップ名
        /// </summary>
        public const string BKUP_MDB_NAME = "ais1_bk.mdb";

        /// <summary>
        /// アプリケーションログファイル
        /// </summary>
        public const string LOG_FILE_NAME = "ais1.log";

        /// <summary>
        /// プロセス名（ais1）
        /// </summary>
        public const string PROCESS_NAME_AIS1 = "ais1";

        /// <summary>
        /// アクティブスクウェア用調査ファイル
        /// </summary>
        public const string ACTIVE_SQUARE_INITIALIZE_FILE = "ais1as.env";

        /// <summary>
        /// 販売元名
        /// </summary>
        public const string DISTRIBUTOR_NAME = "販売元：株式会社サンプル商事";

        // ---------------------------
        // フォルダ

        /// <summary>
        /// システムフォルダ
        /// </summary>
        public const string SYS_FOLDER = "sys";

        /// <summary>
        /// mdbフォルダ
        /// </summary>
        public const string MDB_FOLDER = "mdb";
        
        /// <summary>
        /// logフォルダ
        /// </summary>
        public const string LOG_FOLDER = "logs";

        /// <summary>
        /// imgフォルダ
        /// </summary>
        public const string IMG_FOLDER = "img";

        /// <summary>
        /// docフォルダ
        /// </summary>
        public const string DOC_FOLDER = "doc";

        /// <summary>
        /// Localフォルダ
        /// </summary>
        public const string LOCAL_FOLDER = "local";

        /// <summary>
        /// Serverフォルダ
        /// </summary>
        public const string SERVR_FOLDER = "server";

        /// <summary>
        /// httpd本体のパス
        /// </summary>
        public const string AN_HTTPD_EXE = @"\httpd\httpd.exe";
        
        /// <summary>
        /// 文字列型の最大値
        /// </summary>
        public const int STRING_MAX_LENGTH = 65536;

        // ====================
        // AN

        /// <summary>
        /// プロセス名（httpd）
        /// </summary>
        public const string PROCESS_NAME_AN_HTTPD = "httpd";

        /// <summary>
        /// ポート番号
        /// </summary>
        public const string PORT_NO = "11213";

        // ====================
        // PERL

        /// <summary>
        /// PERLの実行ファイル
        /// </summary>
        public const string PERL_EXE = "perl.exe";

        /// <summary>
        /// バージョン確認用の引数
        /// </summary>
        public const string PERL_VERSION_ARGUMENT = "-v";

        /// <summary>
        /// PERL認識バージョンチェック
        /// </summary>
        public const string PERL_ALLOW_VERSION = "5.8.8.820";

        // ====================
        // アクティブスクウェア関連

        /// <summary>
        /// アクティブスクウェアのテンプレートファイル名
        /// </summary>
        public const string ACTIVE_SQUARE_TEMPLATE_FILE = "template.htm";

        /// <summary>
        /// 価格の最大値
        /// </summary>
        public const double MAXED_PRICE = 2000000000;

        // ---------------------------
        // 画面ID

        /// <summary>
        /// メインメニュー画面ID(M0001)
        /// </summary>
        public const string DISP_ID_M0001 = "M0001";

        // ====================
        // サイトメニュー

        /// <summary>
        /// ホームページ作成メニュー(S0101)
        /// </summary>
        public const string DISP_ID_S0101 = "S0101";

        /// <summary>
        /// ページ表示順変更メニュー(S0102)
        /// </summary>
        public const string DISP_ID_S0102 = "S0102";

        /// <summary>
        /// ページと商品在庫管理メニュー(S0103)
        /// </summary>
        public const string DISP_ID_S0103 = "S0103";

        /// <summary>
        /// 商品検索設定メニュー(S0104)
        /// </summary>
        public const string DISP_ID_S0104 = "S0104";

        /// <summary>
        /// サイトの表示設定メニュー(S0105)
        /// </summary>
        public const string DISP_ID_S0105 = "S0105";

        // ====================
        // 各種設定メニュー

        /// <summary>
        /// サイトプレビューメニュー(S0201)
        /// </summary>
        public const string DISP_ID_S0201 = "S0201";

        /// <summary>
        /// 基本情報設定メニュー(S0202)
        /// </summary>
        public const string DISP_ID_S0202 = "S0202";

        /// <summary>
        /// ユーザー情報設定メニュー(S0203)
        /// </summary>
        public const string DISP_ID_S0203 = "S0203";

        /// <summary>
        /// 自動表示項目設定メニュー(S0204)
        /// </summary>
        public const string DISP_ID_S0204 = "S0204";

        /// <summary>
        /// 自動表示項目選択メニュー(S0205)
        /// </summary>
        public const string DISP_ID_S0205 = "S0205";

        /// <summary>
        /// フリー項目追加メニュー(S0206)
        /// </summary>
        public const string DISP_ID_S0206 = "S0206";

        // ====================
        // 各種設定メニュー

        /// <summary>
        /// ショッピングカート設定メニュー(S0301)
        /// </summary>
        public const string DISP_ID_S0301 = "S0301";

        /// <summary>
        /// 商品及び取引情報変更メニュー(S0302)
        /// </summary>
        public const string DISP_ID_S0302 = "S0302";

        /// <summary>
        /// 商品情報変更上書きメニュー(S0303)
        /// </summary>
        public const string DISP_ID_S0303 = "S0303";

        /// <summary>
        /// 商品情報一括変更エクスポートメニュー(S0304)
        /// </summary>
        public const string DISP_ID_S0304 = "S0304";

        /// <summary>
        /// カート基本設定メニュー(S0305)
        /// </summary>
        public const string DISP_ID_S0305 = "S0305";

        /// <summary>
        /// 配送料設定メニュー(S0306)
        /// </summary>
        public const string DISP_ID_S0306 = "S0306";

        /// <summary>
        /// 受注メール設定メニュー(S0307)
        /// </summary>
        public const string DISP_ID_S0307 = "S0307";

        // ====================
        // ファイル管理メニュー

        /// <summary>
        /// ファイル管理メニュー(S0401)
        /// </summary>
        public const string DISP_ID_S0401 = "S0401";

        // ====================
        // アップロード管理メニュー

        /// <summary>
        /// サイトの消し込み追加退避(S0501)
        /// </summary>
        public const string DISP_ID_S0501 = "S0501";

        /// <summary>
        /// サイトのアップロード(S0502)
        /// </summary>
        public const string DISP_ID_S0502 = "S0502";

        // ====================
        // 環境設定画面

        /// <summary>
        /// システム環境設定メニュー(S0601)
        /// </summary>
        public const string DISP_ID_S0601 = "S0601";

        /// <summary>
        /// 開設確認設定メニュー(S0602)
        /// </summary>
        public const string DISP_ID_S0602 = "S0602";

        /// <summary>
        /// ページ設定メニュー(S0603)
        /// </summary>
        public const string DISP_ID_S0603 = "S0603";

        /// <summary>
        /// サーバー設定メニュー(S0604)
        /// </summary>
        public const string DISP_ID_S0604 = "S0604";

        /// <summary>
        /// サイト設定確認メニュー(S0605)
        /// </summary>
        public const string DISP_ID_S0605 = "S0605";

        /// <summary>
        /// カート設定確認メニュー(S0606)
        /// </summary>
        public const string DISP_ID_S0606 = "S0606";

        /// <summary>
        /// ユーザー設定確認メニュー(S0607)
        /// </summary>
        public const string DISP_ID_S0607 = "S0607";

        /// <summary>
        /// データ設定確認メニュー(S0608)
        /// </summary>
        public const string DISP_ID_S0608 = "S0608";

        /// <summary>
        /// ファイル容量設定確認メニュー(S0609)
        /// </summary>
        public const string DISP_ID_S0609 = "S0609";

        /// <summary>
        /// サーバー設置ページアドレス設定確認メニュー(S0610)
        /// </summary>
        public const string DISP_ID_S0610 = "S0610";

        /// <summary>
        /// データ操作削除メニュー(S0611)
        /// </summary>
        public const string DISP_ID_S0611 = "S0611";

        /// <summary>
        /// 再構築メニュー(S0612)
        /// </summary>
        public const string DISP_ID_S0612 = "S0612";

        // ---------------------------
        // ポップアップ

        // ====================
        // レイアウト変更

        /// <summary>
        /// レイアウト選択(P0001)
        /// </summary>
        public const string DISP_ID_P0001 = "P0001";

        /// <summary>
        /// フリー項目追加(P0002)
        /// </summary>
        public const string DISP_ID_P0002 = "P0002";

        /// <summary>
        /// フリーレイアウト(P0003)
        /// </summary>
        public const string DISP_ID_P0003 = "P0003";

        /// <summary>
        /// 横メニュー表示設定(P0004)
        /// </summary>
        public const string DISP_ID_P0004 = "P0004";

        /// <summary>
        /// 色設定画面(P0005)
        /// </summary>
        public const string DISP_ID_P0005 = "P0005";

        /// <summary>
        /// バナー・サムネール表示設定画面(P0006)
        /// </summary>
        public const string DISP_ID_P0006 = "P0006";

        /// <summary>
        /// 文字修飾(P0007)
        /// </summary>
        public const string DISP_ID_P0007 = "P0007";

        /// <summary>
        /// 表示設定(P0008)
        /// </summary>
        public const string DISP_ID_P0008 = "P0008";

        // ====================
        // 写真・動画・ファイル管理

        /// <summary>
        /// 写真動画管理画面(P0101)
        /// </summary>
        public const string DISP_ID_P0101 = "P0101";

        /// <summary>
        /// ファイル管理画面(P0102)
        /// </summary>
        public const string DISP_ID_P0102 = "P0102";

        /// <summary>
        /// 新規フォルダ名入力画面(P0103)
        /// </summary>
        public const string DISP_ID_P0103 = "P0103";

        /// <summary>
        /// フォルダ名・ファイル名変更画面(P0104)
        /// </summary>
        public const string DISP_ID_P0104 = "P0104";

        /// <summary>
        /// 削除確認画面(P0105)
        /// </summary>
        public const string DISP_ID_P0105 = "P0105";

        /// <summary>
        /// 写真動画の移動先選択画面(P0106)
        /// </summary>
        public const string DISP_ID_P0106 = "P0106";

        /// <summary>
        /// ファイル種類説明画面(P0107)
        /// </summary>
        public const string DISP_ID_P0107 = "P0107";

        /// <summary>
        /// サムネイル設定(P0108)
        /// </summary>
        public const string DISP_ID_P0108 = "P0108";

        /// <summary>
        /// ファイル容量画面(P0109)
        /// </summary>
        public const string DISP_ID_P0109 = "P0109";

        /// <summary>
        /// 画像ダウンロード警告画面(P0110)
        /// </summary>
        public const string DISP_ID_P0110 = "P0110";

        /// <summary>
        /// サイト選択(P0111)
        /// </summary>
        public const string DISP_ID_P0111 = "P0111";

        /// <summary>
        /// 新規フォルダ名入力画面(P0112)
        /// </summary>
        public const string DISP_ID_P0112 = "P0112";

        /// <summary>
        /// 企業情報選択(P0113)
        /// </summary>
        public const string DISP_ID_P0113 = "P0113";

        /// <summary>
        /// 新規フォルダ名入力画面(P0114)
        /// </summary>
        public const string DISP_ID_P0114 = "P0114";

        /// <summary>
        /// 企業情報選択(P0115)
        /// </summary>
        public const string DISP_ID_P0115 = "P0115";

        /// <summary>
        /// 商品商品カテゴリ選択(P0116)
        /// </summary>
        public const string DISP_ID_P0116 = "P0116";

        /// <summary>
        /// 新規フォルダ名入力画面(P0117)
        /// </summary>
        public const string DISP_ID_P0117 = "P0117";

        /// <summary>
        /// 商品カテゴリ(P0118)
        /// </summary>
        public const string DISP_ID_P0118 = "P0118";

        /// <summary>
        /// 商品グループ選択(P0119)
        /// </summary>
        public const string DISP_ID_P0119 = "P0119";

        /// <summary>
        /// 新規フォルダ名入力画面(P0120)
        /// </summary>
        public const string DISP_ID_P0120 = "P0120";

        /// <summary>
        /// 商品グループ(P0121)
        /// </summary>
        public const string DISP_ID_P0121 = "P0121";

        /// <summary>
        /// 表示設定(P0122)
        /// </summary>
        public const string DISP_ID_P0122 = "P0122";

        /// <summary>
        /// フリー商品(P0123)
        /// </summary>
        public const string DISP_ID_P0123 = "P0123";

        // ====================
        // ショッピングカート

        /// <summary>
        /// セキュリティ認証項目設定(P0201)
        /// </summary>
        public const string DISP_ID_P0201 = "P0201";

        /// <summary>
        /// 注文フォーム項目(P0202)
        /// </summary>
        public const string DISP_ID_P0202 = "P0202";

        /// <summary>
        /// 注文フォーム項目(P0203)
        /// </summary>
        public const string DISP_ID_P0203 = "P0203";

        /// <summary>
        /// 表示設定(P0204)
        /// </summary>
        public const string DISP_ID_P0204 = "P0204";

        /// <summary>
        /// Excel編集館設定確認(P0205)
        /// </summary>
        public const string DISP_ID_P0205 = "P0205";

        /// <summary>
        /// 関連ソフト未インストール確認(P0206)
        /// </summary>
        public const string DISP_ID_P0206 = "P0206";

        /// <summary>
        /// 読み仮名(P0207)
        /// </summary>
        public const string DISP_ID_P0207 = "P0207";

        // ====================
        // 配送料の処理

        /// <summary>
        /// 配送料設定画面(P0301)
        /// </summary>
        public const string DISP_ID_P0301 = "P0301";

        /// <summary>
        /// 配送料価格設定画面(P0302)
        /// </summary>
        public const string DISP_ID_P0302 = "P0302";

        /// <summary>
        /// 配送料設定:全国1律価格設定画面(P0303)
        /// </summary>
        public const string DISP_ID_P0303 = "P0303";

        /// <summary>
        /// 配送料設定:都道府県別価格設定画面(P0304)
        /// </summary>
        public const string DISP_ID_P0304 = "P0304";

        /// <summary>
        /// 配送料設定:送料倍率方式(P0305)
        /// </summary>
        public const string DISP_ID_P0305 = "P0305";

        /// <summary>
        /// 配送料設定:配送料無料設定画面(P0306)
        /// </summary>
        public const string DISP_ID_P0306 = "P0306";

        /// <summary>
        /// 配送料設定:配送料無料設定画面(P0307)
        /// </summary>
        public const string DISP_ID_P0307 = "P0307";

        /// <summary>
        /// 配送料価格設定一覧画面(P0308)
        /// </summary>
        public const string DISP_ID_P0308 = "P0308";

        /// <summary>
        /// 都道府県別商品サイズ別価格一覧画面(P0309)
        /// </summary>
        public const string DISP_ID_P0309 = "P0309";

        /// <summary>
        /// 都道府県別重量別価格一覧画面(P0310)
        /// </summary>
        public const string DISP_ID_P0310 = "P0310";

        /// <summary>
        /// 配送料無料：商品毎に有効無効を設定する画面(P0311)
        /// </summary>
        public const string DISP_ID_P0311 = "P0311";

        /// <summary>
        /// 配送料の計算で使用する送料倍率方式項目名、倍率を設定する画面(P0312)
        /// </summary>
        public const string DISP_ID_P0312 = "P0312";

        // ====================
        // 操作

        /// <summary>
        /// ファイル選択(P0401)
        /// </summary>
        public const string DISP_ID_P0401 = "P0401";

        /// <summary>
        /// ファイル選択画面(P0402)
        /// </summary>
        public const string DISP_ID_P0402 = "P0402";

        /// <summary>
        /// ページ・ファイル選択画面(P0403)
        /// </summary>
        public const string DISP_ID_P0403 = "P0403";

        /// <summary>
        /// 転送ファイル選択画面(P0501)
        /// </summary>
        public const string DISP_ID_P0501 = "P0501";

        /// <summary>
        /// 転送ファイル選択（拡張）画面(P0502)
        /// </summary>
        public const string DISP_ID_P0502 = "P0502";

        /// <summary>
        /// 転送ファイルダウンロード画面(P0503)
        /// </summary>
        public const string DISP_ID_P0503 = "P0503";

        /// <summary>
        /// ページ・在庫データ取り出し警告画面(P0601)
        /// </summary>
        public const string DISP_ID_P0601 = "P0601";

        /// <summary>
        /// ページ・在庫データ取り出し警告（複数開設店）画面(P0701)
        /// </summary>
        public const string DISP_ID_P0701 = "P0701";

        /// <summary>
        /// アルファベットチェック警告（複数開設店）画面(P0702)
        /// </summary>
        public const string DISP_ID_P0702 = "P0702";

        /// <summary>
        /// ページ・在庫データ取り出し警告（再構築）画面(P0703)
        /// </summary>
        public const string DISP_ID_P0703 = "P0703";

        /// <summary>
        /// 操作失敗リストエクスポート確認画面(P0801)
        /// </summary>
        public const string DISP_ID_P0801 = "P0801";

        // ---------------------------
        // 共通のフラグ

        /// <summary>
        /// 画面毎の実行時チェック用の押下ボタンフラグ
        /// </summary>
        public const string FUNC_ID_NONE = "00";

        /// <summary>
        /// 画面機能ID「サイトマップ」(M0001)
        /// </summary>
        public const string FUNC_ID_M0001_SITEMAP = "01";

        /// <summary>
        /// 画面機能ID「モジュール在庫画面」(M0001)
        /// </summary>
        public const string FUNC_ID_M0001_MODULE_STOCK = "02";

        /// <summary>
        /// 画面機能ID「フリー在庫画面」(M0001)
        /// </summary>
        public const string FUNC_ID_M0001_PARTS_STOCK_FREE = "03";

        /// <summary>
        /// 画面機能ID「フリー在庫画面(族類別商品自動設定)」(M0001)
        /// </summary>
        public const string FUNC_ID_M0001_PARTS_STOCK_ASK = "04";

        /// <summary>
        /// 画面機能ID「カテゴリ並び替え」(M0001)
        /// </summary>
        public const string FUNC_ID_M0001_CATEGORY_PAGE_SORT = "05";

        /// <summary>
        /// 画面機能ID「サーバー削除」(S0610)
        /// </summary>
        public const string FUNC_ID_S0610_DELETE_SERVER = "01";

        /// <summary>
        /// 画面機能ID「ローカル削除」(S0610)
        /// </summary>
        public const string FUNC_ID_S0610_DELETE_LOCAL = "02";

        /// <summary>
        /// 画面機能ID「サイト閉鎖」(S0610)
        /// </summary>
        public const string FUNC_ID_S0610_CLOSE_SITE = "03";

        /// <summary>
        /// チェック状態：OFF(0)
        /// </summary>
        public const int CHECKBOX_OFF = 0;

        /// <summary>
        /// チェック状態：ON(1)
        /// </summary>
        public const int CHECKBOX_ON = 1;

        /// <summary>
        /// モード：管理者モード（A）
        /// </summary>
        public const string MODE_ADMIN = "A";

        /// <summary>
        /// モード：通常モード（N）
        /// </summary>
        public const string MODE_NORMAL = "N";

        /// <summary>
        /// プレビュー：オープン（true）
        /// </summary>
        public const bool PREVIEW_OPEN = true;

        /// <summary>
        /// プレビュー：クローズ（false）
        /// </summary>
        public const bool PREVIEW_CLOSE = false;

        /// <summary>
        /// 開く画面名変更：カテゴリ名作成モード（C）
        /// </summary>
        public const string OPEN_MODE_CREATE_CATEGORY = "C";

        /// <summary>
        /// 開く画面名変更：ページ作成モード（P）
        /// </summary>
        public const string OPEN_MODE_CREATE_PAGE = "P";

        /// <summary>
        /// 開く画面名変更：名称変更モード（N）
        /// </summary>
        public const string OPEN_MODE_CHANGE_NAME = "N";

        // ---------------------------
        // ページ種類

        /// <summary>
        /// ページ区分：カテゴリ（0）
        /// </summary>
        public const int PAGE_KIND_CATEGORY = 0;

        /// <summary>
        /// ページ区分：トップページ（1）
        /// </summary>
        public const int PAGE_KIND_TOP_PAGE = 1;

        /// <summary>
        /// ページ区分：フリー編集ページ（2）
        /// </summary>
        public const int PAGE_KIND_FREE_EDIT = 2;

        /// <summary>
        /// ページ区分：企業情報ページ（3）
        /// </summary>
        public const int PAGE_KIND_COMPANY = 3;

        /// <summary>
        /// ページ区分：お問い合わせ先ページ（4）
        /// </summary>
        public const int PAGE_KIND_INQUIRY = 4;

        /// <summary>
        /// ページ区分：リンク集ページ（5）
        /// </summary>
        public const int PAGE_KIND_LINK = 5;

        /// <summary>
        /// ページ区分：商品及び商品カテゴリページ（6）
        /// </summary>
        public const int PAGE_KIND_ITEM_SALE = 6;

        /// <summary>
        /// ページ区分：フリー商品ページ（7）
        /// </summary>
        public const int PAGE_KIND_ITEM_INQUIRY = 7;

        // ---------------------------
        // モジュール種類

        /// <summary>
        /// モジュール種類：自由モジュール（F）
        /// </summary>
        public const string MODULE_KIND_FREE = "F";

        /// <summary>
        /// モジュール種類：デフォルトモジュール（D）
        /// </summary>
        public const string MODULE_KIND_DEFAULT = "D";
        
        /// <summary>
        /// モジュール種類：商品モジュール（P）
        /// </summary>
        public const string MODULE_KIND_PICKUP = "P";

        /// <summary>
        /// サイド種類（L：左側）
        /// </summary>
        public const string SIDE_KIND_LEFT = "L";

        /// <summary>
        /// サイド種類（R：右側）
        /// </summary>
        public const string SIDE_KIND_RIGHT = "R";

        /// <summary>
        /// サイド種類（S：在庫画面）
        /// </summary>
        public const string SIDE_KIND_STOCK = "S";

        /// <summary>
        /// デフォルトモジュールコード（１：新商品のご紹介）
        /// </summary>
        public const string DEFAULT_MODULE_1 = "1";

        /// <summary>
        /// デフォルトモジュールコード（２：モデル情報）
        /// </summary>
        public const string DEFAULT_MODULE_2 = "2";

        /// <summary>
        /// デフォルトモジュールコード（３：販売スケジュール）
        /// </summary>
        public const string DEFAULT_MODULE_3 = "3";

        /// <summary>
        /// デフォルトモジュールコード（４：商品一覧表示）
        /// </summary>
        public const string DEFAULT_MODULE_4 = "4";

        /// <summary>
        /// デフォルトモジュールコード（５：商品検索）
        /// </summary>
        public const string DEFAULT_MODULE_5 = "5";

        /// <summary>
        /// デフォルトモジュールコード（６：商品カテゴリ）
        /// </summary>
        public const string DEFAULT_MODULE_6 = "6";

        /// <summary>
        /// デフォルトモジュールコード（７：商品グループ）
        /// </summary>
        public const string DEFAULT_MODULE_7 = "7";

        /// <summary>
        /// デフォルトモジュールコード（８：メーカー一覧）
        /// </summary>
        public const string DEFAULT_MODULE_8 = "8";

        /// <summary>
        /// デフォルトモジュールコード（９：キャンペーン）
        /// </summary>
        public const string DEFAULT_MODULE_9 = "9";

        /// <summary>
        /// デフォルトモジュールコード（１０：ショッピングカート）
        /// </summary>
        public const string DEFAULT_MODULE_10 = "10";

        /// <summary>
        /// デフォルトモジュールコード（１１：商品情報送信）
        /// </summary>
        public const string DEFAULT_MODULE_11 = "11";

        /// <summary>
        /// デフォルトモジュールコード（１２：会員登録）
        /// </summary>
        public const string DEFAULT_MODULE_12 = "12";

        /// <summary>
        /// デフォルトモジュールコード（１３：商品検索エンジン）
        /// </summary>
        public const string DEFAULT_MODULE_13 = "13";

        // ---------------------------
        // 機能設定

        /// <summary>
        /// 機能設定名（1：フリーレイアウト）
        /// </summary>
        public const string LAYOUT_CONFIG_MODE_FREE = "1";

        /// <summary>
        /// 機能設定名（0：レイアウト選択）
        /// </summary>
        public const string LAYOUT_CONFIG_MODE_NORMAL = "0";


        /// <summary>
        /// 横メニュー選択(表示する位置)=上
        /// </summary>
        public const string LAYOUT_HORIZON_MENU_TOP_NAME = "上";

        /// <summary>
        /// 横メニュー選択(表示する位置)=下
        /// </summary>
        public const string LAYOUT_HORIZON_MENU_BOTTOM_NAME = "下";

        /// <summary>
        /// 横メニュー選択(DBに保存されるコード)=上
        /// </summary>
        public const string LAYOUT_HORIZON_MENU_TOP_CD = "1";

        /// <summary>
        /// 横メニュー選択(DBに保存されるコード)=下
        /// </summary>
        public const string LAYOUT_HORIZON_MENU_BOTTOM_CD = "2";


        /// <summary>
        /// パーツ表示の可否＝あり
        /// </summary>
        public const string LAYOUT_PARTS_DISP_YES_NAME = "あり";

        /// <summary>
        /// パーツ表示の可否＝なし
        /// </summary>
        public const string LAYOUT_PARTS_DISP_NO_NAME = "なし";

        /// <summary>
        /// パーツ表示の可否(DBに保存されるコード)＝あり
        /// </summary>
        public const int LAYOUT_PARTS_DISP_YES_CD = 1;

        /// <summary>
        /// パーツ表示の可否(DBに保存されるコード)＝なし
        /// </summary>
        public const int LAYOUT_PARTS_DISP_NO_CD = 0;

        /// <summary>
        /// サーバー・ローカルフラグ（S：サーバー）
        /// </summary>
        public const string SERVER_LOCAL_KIND_SERVER = "S";

        /// <summary>
        /// サーバー・ローカルフラグ（L：ローカル）
        /// </summary>
        public const string SERVER_LOCAL_KIND_LOCAL = "L";

        /// <summary>
        /// フォルダファイルフラグ（D：フォルダ）
        /// </summary>
        public const string FOLDER_FILE_KIND_FOLDER = "D";

        /// <summary>
        /// フォルダファイルフラグ（F：ファイル）
        /// </summary>
        public const string FOLDER_FILE_KIND_FILE = "F";

        /// <summary>
        /// システム/ユーザフラグ（S：システム）
        /// </summary>
        public const string SYSTEM_USER_KIND_SYSTEM = "S";

        /// <summary>
        /// システム/ユーザフラグ（U：ユーザ）
        /// </summary>
        public const string SYSTEM_USER_KIND_USER = "U";

        //---ファイル拡張子---/
        public const string EXTENSION_JPG = "jpg";
        /// <summary>
        /// The extension constants carry no leading dot, unlike EXT_EXE, which includes one. Code
        /// that builds a file name from these must add the dot itself. "jpg" and "jpeg" are
        /// separate entries, so a check meant to cover both spellings has to test both.
        /// </summary>
        public const string EXTENSION_JPEG = "jpeg";
        public const string EXTENSION_PNG = "png";
        public const string EXTENSION_GIF = "gif";
        public const string EXTENSION_BMP = "bmp";
        public const string EXTENSION_PSD = "psd";

        /// <summary>
        /// The legacy and newer Office formats (doc/docx, xls/xlsx, ppt/pptx) each have their own
        /// constant. A check meant for one document kind must name both spellings.
        /// </summary>
        public const string EXTENSION_DOC = "doc";
        public const string EXTENSION_XLS = "xls";
        public const string EXTENSION_PPT = "ppt";
        public const string EXTENSION_DOCX = "docx";
        public const string EXTENSION_XLSX = "xlsx";
        public const string EXTENSION_PPTX = "pptx";
        /// <summary>
        /// "tiff" is the only TIFF spelling listed here. A file ending in the shorter three-letter
        /// form matches none of these constants.
        /// </summary>
        public const string EXTENSION_TIFF = "tiff";

        public const string EXTENSION_PDF = "pdf";

        public const string EXTENSION_TXT = "txt";
        public const string EXTENSION_CSS = "css";
        public const string EXTENSION_JS = "js";
        public const string EXTENSION_CSV = "csv";
        public const string EXTENSION_XML = "xml";
        public const string EXTENSION_RDF = "rdf";

        public const string EXTENSION_MPG = "mpg";
        public const string EXTENSION_WMV = "wmv";
        public const string EXTENSION_AVI = "avi";
        public const string EXTENSION_MOV = "mov";
        public const string EXTENSION_AMC = "amc";

        public const string EXTENSION_MP3 = "mp3";
        public const string EXTENSION_WAV = "wav";

        public const string EXTENSION_SWF = "swf";

        public const string EXTENSION_LZH = "lzh";
        public const string EXTENSION_ZIP = "zip";
        public const string EXTENSION_RAR = "rar";

        /// <summary>
        /// "htm" and "html" are separate entries. A test for page files needs both to catch either
        /// spelling.
        /// </summary>
        public const string EXTENSION_HTM = "htm";
        public const string EXTENSION_HTML = "html";

        // ---------------------------
        // 認証フラグ

        /// <summary>
        /// 認証フラグ＝使用する
        /// </summary>
        public const int AUTHENTICATION_YES = 1;

        /// <summary>
        /// 認証フラグ＝使用しない
        /// </summary>
        public const int AUTHENTICATION_NO = 0;

        // ---------------------------
        // 電話番号必須フラグ

        /// <summary>
        /// 必須フラグ＝必須
        /// </summary>
        public const int IMPERATIVE_YES = 1;

        /// <summary>
        /// 必須フラグ＝任意
        /// </summary>
        public const int IMPERATIVE_NO = 0;

        // ---------------------------
        // 公開フラグ

        /// <summary>
        /// 公開フラグ＝公開中
        /// </summary>
        public const int DISCLOSURE_YES = 1;

        /// <summary>
        /// 公開フラグ＝非公開
        /// </summary>
        public const int DISCLOSURE_NO = 0;

        // ---------------------------
        // 呼び出しモードフラグ

        /// <summary>
        /// 呼び出しモード＝アプリケーション
        /// </summary>
        public const string SITE_SELECT_OPEN_MODE_APP = "0";

        /// <summary>
        /// 呼び出しモード＝選択
        /// </summary>
        public const string SITE_SELECT_OPEN_MODE_SELECT = "1";

        // ---------------------------
        // 呼び出しモードフラグ

        /// <summary>
        /// 呼び出しモード＝アプリケーション
        /// </summary>
        public const string MODE_SELECT_OPEN_MODE_APP = "0";

        /// <summary>
        /// 呼び出しモード＝選択
        /// </summary>
        public const string MODE_SELECT_OPEN_MODE_SELECT = "1";

        // ---------------------------
        // サムネイル形式

        //大
        public const int THUMBNAIL_SIZE_LARGE = 1;
        //中
        public const int THUMBNAIL_SIZE_MIDDLE = 2;
        //小
        public const int THUMBNAIL_SIZE_SMALL = 3;

        // ---------------------------
        // 入力タイプ　定数

        /// <summary>
        /// テキストボックス
        /// </summary>
        public const string INPUT_TYPE_TEXT = "T";
        /// <summary>
        /// テキストエリア
        /// </summary>
        public const string INPUT_TYPE_TEXTAREA = "A";
        /// <summary>
        /// ラジオボタン
        /// </summary>
        public const string INPUT_TYPE_RADIO = "R";
        /// <summary>
        /// チェックボックス
        /// </summary>
        public const string INPUT_TYPE_CHECK = "C";
        /// <summary>
        /// セレクトボックス
        /// </summary>
        public const string INPUT_TYPE_SELECT = "S";
        /// <summary>
        /// メール
        /// </summary>
        public const string INPUT_TYPE_MAILADDRESS = "M";
        /// <summary>
        /// 住所
        /// </summary>
        public const string INPUT_TYPE_ADDRESS = "J";
        /// <summary>
        /// 日付
        /// </summary>
        public const string INPUT_TYPE_DATE = "B";
        /// <summary>
        /// 数値
        /// </summary>
        public const string INPUT_TYPE_NUMERIC = "N";

        // ---------------------------
        // その他

        // フリーモジュール：フリー項目上限数（P0008.cs）
        public const int FREE_MODULE_MAX_COUNT = 50;

        /// <summary>
        /// 制限操作（P=設定ファイルを見る、A=管理者パスワード）
        /// </summary>
        public const string LIMIT_OPERATION_NON_PASSWORD = "P";

        /// <summary>
        /// 制限操作（P=設定ファイルを見る、A=管理者パスワード）
        /// </summary>
        public const string LIMIT_OPERATION_ADMIN = "A";

        /// <summary>
        /// 制限操作（P=設定ファイルを見る、S=サイトパスワード）
        /// </summary>
        public const string LIMIT_OPERATION_SITE = "S";

        /// <summary>
        /// サイト作成モード（R=ページと商品在庫を新しく作成する、U=作成済のものを継ぎ足す形で作成する）
        /// </summary>
        public const string SITE_CREATE_MODE_RESOLUTION = "R";

        /// <summary>
        /// サイト作成モード（R=ページと商品在庫を新しく作成する、U=作成済のものを継ぎ足す形で作成する）
        /// </summary>
        public const string SITE_CREATE_MODE_UNION = "U";

        /// <summary>
        /// サイト統合モード（T＝テストページ、P＝プレビューページ、R＝実ページ）
        /// </summary>
        public const string SITE_UNION_MODE_TEST = "T";

        /// <summary>
        /// サイト統合モード（T＝テストページ、P＝プレビューページ、R＝実ページ）
        /// </summary>
        public const string SITE_UNION_MODE_PREVIEW = "P";

        /// <summary>
        /// サイト統合モード（T＝テストページ、P＝プレビューページ、R＝実ページ）
        /// </summary>
        public const string SITE_UNION_MODE_REAL = "R";

        /// <summary>
        /// モード（UPDATE_OVERWRIT：UPロードしていない（新規作成と修正済）ファイル・フォルダのみ、ALL_UPDATE：存在しないファイル・フォルダのみ、ALL_DELETE_UPLOAD：全アップロード）
        /// </summary>
        public const string SITE_UPLOAD_MODE_UPDATE_OVERWRITE = "UPDATE_OVERWRIT";

        /// <summary>
        /// モード（ALL_UPDATE：存在しないファイル・フォルダのみ）
        /// </summary>
        public const string SITE_UPLOAD_MODE_ALL_UPDATE = "ALL_UPDATE";

        /// <summary>
        /// モード（ALL_DELETE_UPLOAD：全アップロード）
        /// </summary>
        public const string SITE_UPLOAD_MODE_ALL_DELETE_UPLOAD = "ALL_DELETE_UPLOAD";

        /// <summary>
        /// アップロードでローカルとサーバのファイルの時刻を比較する際に使用する許容秒数
        /// </summary>
        public const double FILE_COMPARE_TIME_MARGIN = 2;

        // ====================
        // 注文フォーム項目の設定

        /// <summary>
        /// 注文フォーム項目：お名前
        /// </summary>
        public const int ORDER_FORM_ITEM_NAME = 1;

        /// <summary>
        /// 注文フォーム項目：会社名
        /// </summary>
        public const int ORDER_FORM_ITEM_COMPANY = 2;

        /// <summary>
        /// 注文フォーム項目：郵便番号
        /// </summary>
        public const int ORDER_FORM_ITEM_POST = 3;

        /// <summary>
        /// 注文フォーム項目：住所
        /// </summary>
        public const int ORDER_FORM_ITEM_ADDR = 4;

        /// <summary>
        /// 注文フォーム項目：メールアドレス
        /// </summary>
        public const int ORDER_FORM_ITEM_MAIL = 5;

        /// <summary>
        /// 注文フォーム項目：支払い方法
        /// </summary>
        public const int ORDER_FORM_ITEM_PAYMENT = 6;

        /// <summary>
        /// 注文フォーム項目：電話番号
        /// </summary>
        public const int ORDER_FORM_ITEM_TEL = 7;

        /// <summary>
        /// 注文フォーム項目：FAX番号
        /// </summary>
        public const int ORDER_FORM_ITEM_FAX = 8;

        /// <summary>
        /// 注文フォーム項目：配達希望時間
        /// </summary>
        public const int ORDER_FORM_ITEM_DAYTIME = 9;

        /// <summary>
        /// 注文フォーム項目：生年月日
        /// </summary>
        public const int ORDER_FORM_ITEM_BIRTHDAY = 10;

        /// <summary>
        /// 注文フォーム項目：性別
        /// </summary>
        public const int ORDER_FORM_ITEM_SEX = 11;

        // ---------------------------
        // 消費税（税込み）

        /// <summary>
        /// 税込み方式（I：内税、O：外税）
        /// </summary>
        public const string TAX_INCLUDE = "I";

        /// <summary>
        /// 税込み方式（I：内税、O：外税）
        /// </summary>
        public const string TAX_EXCLUDE = "O";

        // ---------------------------
        // 消費税（丸め）

        /// <summary>
        /// 丸め方式（D：切捨て、R：四捨五入、U：切上げ）
        /// </summary>
        public const string TAX_CUTOFF = "D";

        /// <summary>
        /// 丸め方式（D：切捨て、R：四捨五入、U：切上げ）
        /// </summary>
        public const string TAX_ROUNDOFF = "R";

        /// <summary>
        /// 丸め方式（D：切捨て、R：四捨五入、U：切上げ）
        /// </summary>
        public const string TAX_ROUNDUP = "U";

        // ---------------------------
        // 項目毎の文字数

        // 商品情報一括変更（商品ID）
        public const int ITEM_CMD_ITEM_ID_FIELD_SIZE = 8;

        // 商品情報クラス（配列項目数）
        public const int ITEM_CLMCOUNT = 10;

        // 商品情報クラス（デフォルト釘サイズ）
        public const int ITEM_DEFAULT_NAIL_SIZE = 300;

        // 商品情報登録画面（商品カテゴリ名）
        public const int ITEM_CATEGORY_COMMODITY_CATEGORY_NAME_FIELD_SIZE = 128;

        // 商品情報登録画面（商品グループ名）
        public const int ITEM_GROUP_PRODUCT_GRP_NAME_FIELD_SIZE = 128;

        // 商品情報登録画面（フリー商品名）
        public const int ITEM_FREE_ARBITRARY_ITEM_NAME_FIELD_SIZE = 64;

        // ---------------------------
        // 配送料設定

        // 商品情報登録画面（全国一律、都道府県別）
        public const string CARRIAGE_TYPE_ZENKOKUICHIRITSU = "U";
        /// <summary>
        /// Shipping fee kind codes: "U" for one nationwide rate, "D" for a rate per prefecture.
        /// These are short codes rather than words, so any stored value must use exactly these
        /// letters. "U" is also used elsewhere in this class for other flags, such as round-up and
        /// union mode, so the field it came from decides what it means.
        /// </summary>
        public const string CARRIAGE_TYPE_TODOUFUKENBETSU = "D";

        // 商品情報登録画面（最高値、送料倍率方式（商品サイズ）、送料倍率方式（商品重量））
        public const string CARRIAGE_COMPUMETHOD_HIGHEST = "H";
        /// <summary>
        /// Shipping computation codes: "H" takes the highest fee, "T" uses the multiplier scheme by
        /// item size, and "C" uses the multiplier scheme by item weight. The letters do not follow
        /// the English words, so match on the constants, not on guessed initials.
        /// </summary>
        public const string CARRIAGE_COMPUMETHOD_ADDFORTYPE = "T";
        /// <summary>
        /// "C" here means the weight-based multiplier. In other places in this class "C" also
        /// stands for a checkbox input type and for category create mode, so read it only in the
        /// context of the shipping computation field.
        /// </summary>
        public const string CARRIAGE_COMPUMETHOD_ADDFORCOMMO = "C";

        // ---------------------------
        // ヘルプURLのリンク先

        /// <summary>
        /// 各種設定：レイアウト編集
        /// </summary> 
        public const string HELP_URL_LAYOUT_EDIT = @"02_AEF\02_AMC\AMC_01\AMC_0101\default.html";

        /// <summary>
        /// 各種設定：フリーレイアウト
        /// </summary> 
        public const string HELP_URL_FREE_LAYOUT = @"02_AEF\02_AMC\AMC_01\AMC_0102.html";
        
        /// <summary>
        /// 各種設定：サイドバー設定
        /// </summary> 
        public const string HELP_URL_SIDEBER_SET = @"02_AEF\02_AMC\AMC_01\default.html";

        /// <summary>
        /// 各種設定：サイドバー設定-機能選択
        /// </summary> 
        public const string HELP_URL_SIDEBER_SET_FUNC_SELECT = @"02_AEF\02_AMC\AMC_01\AMC_0103.html";

        /// <summary>
        /// 各種設定：サイドバー設定-機能追加
        /// </summary> 
        public const string HELP_URL_SIDEBER_SET_FUNC_ADD = @"02_AEF\02_AMC\AMC_01\AMC_0104\default.html";

        /// <summary>
        /// サイトメニュー：モジュール在庫
        /// </summary> 
        public const string HELP_URL_MODULE_STOCK = @"01_ABI\ABI_05.html";

        /// <summary>
        /// サイトメニュー：ホームページ作成-ページ作成
        /// </summary> 
        public const string HELP_URL_PAGE_SITE_MAP = @"02_AEF\02_AMC\AMC_02\default.html";

        /// <summary>
        /// サイトメニュー：フリー在庫
        /// </summary> 
        public const string HELP_URL_PARTS_STOCK = @"01_ABI\ABI_06.html";

        /// <summary>
        /// 各種設定：ショッピングカート設定
        /// </summary> 
        public const string HELP_URL_CART_SET = @"02_AEF\02_AMC\AMC_03\default.html";

        /// <summary>
        /// 各種設定：ショッピングカート設定-商品及び取引情報変更
        /// </summary> 
        public const string HELP_URL_SALE_ITEM_COMP = @"02_AEF\02_AMC\AMC_03\AMC_0301\default.html";

        /// <summary>
        /// 各種設定：ショッピングカート設定-商品情報変更上書き
        /// </summary> 
        public const string HELP_URL_SALE_ITEM_IMPORT = @"02_AEF\02_AMC\AMC_03\AMC_0303\default.html";

        /// <summary>
        /// 各種設定：ショッピングカート設定-商品情報一括変更エクスポート
        /// </summary> 
        public const string HELP_URL_SALE_ITEM_EXPORT = @"02_AEF\02_AMC\AMC_03\AMC_0304\default.html";

        /// <summary>
        /// 各種設定：ショッピングカート設定-カート基本設定
        /// </summary> 
        public const string HELP_URL_CART_SET_INITIAL_SET = @"02_AEF\02_AMC\AMC_03\AMC_0305\default.html";

        /// <summary>
        /// 各種設定：ショッピングカート設定-配送料設定
        /// </summary> 
        public const string HELP_URL_CART_SET_POSTAGE = @"02_AEF\02_AMC\AMC_03\AMC_0306\default.html";

        /// <summary>
        /// 各種設定：ショッピングカート設定-受注メール設定
        /// </summary> 
        public const string HELP_URL_CART_SET_ORDER_MAIL = @"02_AEF\02_AMC\AMC_03\AMC_0307.html";

        /// <summary>
        /// 各種設定：ショッピングカート設定-消費税・通貨設定
        /// </summary> 
        public const string HELP_URL_CART_SET_TAX_SET = @"02_AEF\02_AMC\AMC_03\AMC_0308.html";

        /// <summary>
        /// 各種設定：データ管理
        /// </summary> 
        public const string HELP_URL_DATA_KANRI = @"02_AEF\02_AMC\AMC_04\default.html";

        /// <summary>
        /// 各種設定：データ管理-写真動画
        /// </summary> 
        public const string HELP_URL_DATA_KANRI_IMG = @"02_AEF\02_AMC\AMC_04\AMC_0401\default.html";

        /// <summary>
        /// 各種設定：データ管理-各種データ
        /// </summary> 
        public const string HELP_URL_DATA_KANRI_FILE = @"02_AEF\02_AMC\AMC_04\AMC_0402.html";

        /// <summary>
        /// サイトメニュー：アップロード・フォルダ
        /// </summary> 
        public const string HELP_URL_UPLOAD_FOLDER = @"01_ABI\ABI_07.html";

        /// <summary>
        /// サイトメニュー：参考資料
        /// </summary> 
        public const string HELP_URL_REFERENCE = @"01_ABI\ABI_08.html";

        /// <summary>
        /// ホームページ開設環境の設定
        /// </summary> 
        public const string HELP_URL_CONFIG = @"02_AEF\02_AMC\AMC_07\default.html";

        /// <summary>
        /// ホームページ開設環境の設定-ページ開設情報
        /// </summary> 
        public const string HELP_URL_OPEN_SET_SITE_INFO = @"02_AEF\02_AMC\AMC_07\AMC_0701.html";

        /// <summary>
        /// ホームページ開設環境の設定-表示設定
        /// </summary> 
        public const string HELP_URL_OPEN_SET_PAGE_INFO = @"02_AEF\02_AMC\AMC_07\AMC_0702.html";

        /// <summary>
        /// ホームページ開設環境の設定-サーバー設定
        /// </summary> 
        public const string HELP_URL_OPEN_SET_SERVER_SET = @"02_AEF\02_AMC\AMC_07\AMC_0703.html";

        /// <summary>
        /// ホームページ開設環境の設定内容確認-ページ開設情報確認
        /// </summary> 
        public const string HELP_URL_SET_KAKUNIN_SITE_SET = @"02_AEF\02_AMC\AMC_07\AMC_0704.html";

        /// <summary>
        /// ホームページ開設環境の設定内容確認-ショッピングカート設定確認
        /// </summary> 
        public const string HELP_URL_SET_KAKUNIN_CART_SET = @"02_AEF\02_AMC\AMC_07\AMC_0705\default.html";

        /// <summary>
        /// ホームページ開設環境の設定内容確認-ユーザー設定確認
        /// </summary> 
        public const string HELP_URL_SET_KAKUNIN_USER_SET = @"02_AEF\02_AMC\AMC_07\AMC_0706.html";

        /// <summary>
        /// ホームページ開設環境の設定内容確認-データ設定確認
        /// </summary> 
        public const string HELP_URL_SET_KAKUNIN_DATA_SET = @"02_AEF\02_AMC\AMC_07\AMC_0707.html";

        /// <summary>
        /// ファイル容量設定確認
        /// </summary> 
        public const string HELP_URL_SET_KAKUNIN_FILE_CAPA = @"02_AEF\02_AMC\AMC_07\AMC_0708\default.html";

        /// <summary>
        /// サーバ設置ページ・アドレス設定確認
        /// </summary> 
        public const string HELP_URL_SET_KAKUNIN_PAGE_ADDRESS = @"02_AEF\02_AMC\AMC_07\AMC_0709.html";

        /// <summary>
        /// データ操作・削除
        /// </summary> 
        public const string HELP_URL_DATA_SOUSA_DELETE = @"02_AEF\02_AMC\AMC_07\AMC_0710\default.html";

        /// <summary>
        /// 再構築
        /// </summary> 
        public const string HELP_URL_DATA_SOUSA_RECONSTRUCTION = @"02_AEF\02_AMC\AMC_07\AMC_0711.html";

        /// <summary>
        /// パスワード管理
        /// </summary> 
        public const string HELP_URL_PASSWORD_KANRI = @"02_AEF\02_AMC\AMC_07\AMC_0712\default.html";

        /// <summary>
        /// サイトマップ画面ページアドレス確認
        /// </summary> 
        public const string HELP_URL_SITE_MAP = @"02_AEF\02_AMC\AMC_07\AMC_0702.html";

        /// <summary>
        /// モード選択
        /// </summary> 
        public const string HELP_URL_MODE_SELECT = @"02_AEF\01_ASC\ASC_01\ASC_0105\ASC_010501.html";

        /// <summary>
        /// 色設定
        /// </summary> 
        public const string HELP_URL_COLOR_SET = @"02_AEF\02_AMC\AMC_01\AMC_0101\AMC_010104\AMC_01010401.html";

        /// <summary>
        /// レイアウト選択
        /// </summary> 
        public const string HELP_URL_LAYOUT_SELECT = @"02_AEF\02_AMC\AMC_01\AMC_0105\AMC_010501.html";

        /// <summary>
        /// アップロード実行時に行う処理
        /// </summary> 
        public const string HELP_URL_ACT_AT_UPDATE = @"02_AEF\02_AMC\AMC_03\AMC_0303\default.html";

        // ---------------------------
        // バージョンアップ

        /// <summary>
        /// バージョンアップサーバのURL
        /// </summary> 
        public const string VERSION_UP_SERVER_URL = @"http://www.ais1.example/web/update/";

        /// <summary>
        /// バージョン確認用ファイル名
        /// </summary> 
        public const string VERSION_FILE_NAME = @"ver.dat";

        /// <summary>
        /// 更新用ファイル名
        /// </summary> 
        public const string UPDATE_FILE_NAME = @"update.exe";

        /// <summary>
        /// IEモード：データファイル名
        /// </summary> 
        public const string IE_MODE_IE7_DATA_FILE_NAME = @"emulateIE7.dat";

        /// <summary>
        /// IEモード：ファイル名
        /// </summary> 
        public const string IE_MODE_IE7_FILE_NAME = @"emulateIE7";

        /// <summary>
        /// 拡張子：EXE
        /// </summary> 
        public const string EXT_EXE = @".exe";

        // ---------------------------
        // WebBrowserのバージョン回避

        public const string WEB_BROWSER_REG_KEY = @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION";
        /// <summary>
        /// The FEATURE_BROWSER_EMULATION entry is stored as a DWORD. Writing it as a string or
        /// another registry kind means the WebBrowser control ignores it, so this kind must stay
        /// DWord.
        /// </summary>
        public const RegistryValueKind WEB_BROWSER_REG_VALUE_TYPE = RegistryValueKind.DWord;
        /// <summary>
        /// The value name is the name of the executable that hosts the WebBrowser control. It must
        /// match the running process's file name exactly. If the program is shipped under another
        /// file name, this setting no longer applies to it.
        /// </summary>
        public const string WEB_BROWSER_REG_VALUE_NAME = @"ais1.exe";
        /// <summary>
        /// This number is written as the DWORD data under the value name above. Keep it an int so
        /// that it fits the DWord kind declared with it.
        /// </summary>
        public const int WEB_BROWSER_REG_VALUE = 8000;

        /// <summary>
        /// デフォルト消費税率
        /// </summary>
        public const decimal DEFAULT_TAX_RATE = 5.00m;
    }
}
