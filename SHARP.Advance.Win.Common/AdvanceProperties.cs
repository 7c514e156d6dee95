/*
 * Holds the program's shared state in static fields reached through static properties: the current
 * site, page, part and item selections, editor mode flags, display colors, menu structures and the
 * logged-in user. The class is never instantiated to hold data, so a value written by one screen
 * is what every later reader sees until something overwrites it, and the order in which code sets
 * a value before another reads it matters. Two properties are computed rather than stored: AppPath
 * comes from the application domain's base directory, and SitePath is built from AppPath and
 * SiteFolderName, so SiteFolderName should be assigned before SitePath is read.
 * AdvanceDataAcccessUtil builds its database paths from AppPath.
 */
using System;
using System.Data;
using System.Collections;
using SHARP.Advance.Win.Common.Properties;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// ADVANCE基盤が使用する共通プロパティクラス
    /// </summary>
    public class AdvanceProperties
    {
        #region パラメータ

        /// <summary>
        /// サイトID
        /// </summary>
        private static string SiteIdValue;
        /// <summary>
        /// 編集モード(NEW/EDIT)
        /// </summary>
        private static string EditModeValue;
        /// <summary>
        /// プレビュー開閉状態
        /// </summary>
        private static bool PreviewOpenedValue;
        /// <summary>
        /// プレビューURL
        /// </summary>
        private static string PreviewUrlValue;
        /// <summary>
        /// プレビュードキュメント
        /// </summary>
        private static string PreviewDocumentValue;
        /// <summary>
        /// 検索条件
        /// </summary>
        private static DataSet SearchOptionDataSetValue;
        /// <summary>
        /// サブフォーム編集状態
        /// </summary>
        private static bool IsEditedSubFormValue;
        /// <summary>
        /// サイト保存名
        /// </summary>
        private static string SiteSelectModeValue;
        /// <summary>
        /// モード保存名
        /// </summary>
        private static string ModeSelectModeValue;
        /// <summary>
        /// サイト保存名
        /// </summary>
        private static string SiteSaveNameValue;
        /// <summary>
        /// 新規？
        /// </summary>
        private static bool IsNewEntryValue;
        /// <summary>
        /// サイトフォルダ名
        /// </summary>
        private static string SiteFolderNameValue;
        /// <summary>
        /// PWモード
        /// </summary>
        private static bool IsPasswordSettingModeValue;
        /// <summary>
        /// サイト作成モード
        /// </summary>
        private static string SiteCreateModeValue;
        /// <summary>
        /// サイト連携モード
        /// </summary>
        private static string SiteUnionModeValue;
        /// <summary>
        /// ブラウザのプレビュー状態
        /// </summary>
        private static bool IsPreviewValue;
        /// <summary>
        /// サイトのアップロードモード
        /// </summary>
        private static string siteUploadMode = string.Empty;

        /// <summary>
        /// パターンIDの静的プロパティ
        /// </summary>
        private static string PatternIdValue;
        /// <summary>
        /// テキストボックスなどの配色用静的プロパティ
        /// </summary>
        private static System.Drawing.Color EditBackColorValue;
        /// <summary>
        /// テキストカラー
        /// </summary>
        private static System.Drawing.Color TextColorValue;
        /// <summary>
        /// リンク先未訪問表示カラー
        /// </summary>
        private static System.Drawing.Color LinkNoVisitColorValue;
        /// <summary>
        /// リンク先選択中表示カラー
        /// </summary>
        private static System.Drawing.Color LinkSelectColorValue;
        /// <summary>
        /// リンク先訪問済み表示カラー
        /// </summary>
        private static System.Drawing.Color LinkExistVisitColorValue;

        /// <summary>
        /// 選択されているID
        /// </summary>
        private static string ModuleIDValue;
        /// <summary>
        /// LogINユーザの個人情報を格納するクラス（静的なオブジェクトを保持させる）
        /// </summary>
        private static UserInfo UserInfoValue;
        /// <summary>
        /// 垂直メニューの構造（１）
        /// </summary>
        private static Hashtable VerticalMenu1StructureValue;
        /// <summary>
        /// 垂直メニューの構造（２）
        /// </summary>
        private static Hashtable VerticalMenu2StructureValue;
        /// <summary>
        /// モジュールストックの構造
        /// </summary>
        private static Hashtable ModuleStockStructureValue;
        ///<summary>
        ///デフォルトモジュール状態
        ///</summary>
        private static bool IsDefaultModuleValue;
        /// <summary>
        /// ページ・カテゴリ階層表示する時の状態
        /// </summary>
        private static string PageCategoryOpenModeValue;

        /// <summary>
        /// ページID
        /// </summary>
        private static string PageIdValue;
        /// <summary>
        /// ページ名
        /// </summary>
        private static string PageNameValue;
        /// <summary>
        /// ページ種別
        /// </summary>
        private static string PageKindValue;

        /// <summary>
        /// パーツID
        /// </summary>
        private static string PartsIDValue;
        /// <summary>
        /// パーツ名
        /// </summary>
        private static string PartsNameValue;
        /// <summary>
        /// パーツ説明文
        /// </summary>
        private static string PartsDocValue;
        /// <summary>
        /// パーツ情報
        /// </summary>
        private static object PartsDataValue;
        /// <summary>
        /// 商品ID
        /// </summary>
        private static string ItemIdValue;
        /// <summary>
        /// 商品名
        /// </summary>
        private static string ItemNameValue;
        /// <summary>
        /// 商品の写真を一時保存した場所
        /// </summary>
        private static string pictureFolderPath = string.Empty;
        /// <summary>
        /// 商品の資料を一時保存した場所
        /// </summary>
        private static string documentFolderPath = string.Empty;

        /// <summary>
        /// サイト編集画面のデフォルト画像
        /// </summary>
        private static readonly string[] defaultImageFile = 
        {
            // サンプル画像
            "01.jpg",
            "02.jpg",
            "03.jpg",
            "04.jpg",
            "05.jpg",
            "06.jpg",
            "07.jpg",
            "08.jpg",
            // サイト作成のための画像
            "category01.png",
            "category02.png",
            "category03.png",
            "nowprinting_65.png",
            "nowprinting_130.png",
            "nowprinting_300.png",
            "new.png",                      // NEW画像
            "osusume.png",                  // おすすめアイコン
            "spacer.gif",                   // ダミー
            "tokka.png",
            "zzzsmp_300a.jpg",
            "zzzsmp_300b.jpg",
            "zzzsmp_300c.jpg",
            "zzzsmp_300d.jpg",
            "zzzsmp_a.png",
            "zzzsmp_b.png",
            "zzzsmp_amex.gif",              // クレジットカード画像
            "zzzsmp_diners.gif",            // クレジットカード画像
            "zzzsmp_jcb.gif",               // クレジットカード画像
            "zzzsmp_master.gif",            // クレジットカード画像
            "zzzsmp_visa.gif",              // クレジットカード画像
            "zzzsmp_bar.png",               // バー画像
            "zzzsmp_header.png",            // ヘッダー画像
            "zzzsmp_main.png",              // メイン
            "zzzsmp_map.png",               // マップ画像
            "zzzsmp_company_image.png",     // 会社画像
        };

        /// <summary>
        /// 新しいサイト作成画面のデフォルト画像
        /// </summary>
        private static readonly string[] newDefaultImageFile =
        {
            "spacer.gif",                   // ダミー
        };

        #endregion パラメータ

        /// <summary>
        /// サイトIDプロパティ
        /// </summary>
        public static string SiteId
        {
            set
            {
                // The value is stored as given with no check, so null, an empty string or any
                // other text is accepted and read back unchanged.
                SiteIdValue = value;
            }
            get
            {
                // Returns null until a setter has run, because the backing field has no
                // initializer; most string properties in this class behave the same way.
                return SiteIdValue;
            }
        }

        /// <summary>
        /// 編集モードプロパティ
        /// </summary>
        public static string EditMode
        {
            set
            {
                EditModeValue = value;
            }
            // Nothing here limits the value to a fixed set of modes; whatever string was last
            // assigned, or null, is returned.
            get
            {
                return EditModeValue;
            }
        }

        /// <summary>
        /// プレビュー開閉状態プロパティ
        /// </summary>
        public static bool PreviewOpened
        {
            set
            {
                PreviewOpenedValue = value;
            }
            // A bool backing field starts as false, so reads made before any assignment report the
            // preview as closed.
            get
            {
                return PreviewOpenedValue;
            }
        }

        /// <summary>
        /// プレビューURLプロパティ
        /// </summary>
        public static string PrviewUrl
        {
            set
            {
                PreviewUrlValue = value;
            }
            get
            {
                return PreviewUrlValue;
            }
        }

        /// <summary>
        /// プレビュードキュメントプロパティ
        /// </summary>
        public static string PreviewDocument
        {
            set
            {
                PreviewDocumentValue = value;
            }
            get
            {
                return PreviewDocumentValue;
            }
        }

        /// <summary>
        /// 検索条件
        /// </summary>
        public static DataSet SearchOptionDataSet
        {
            // Only the DataSet reference is stored, so rows changed later through the caller's own
            // reference are also seen by every reader of this property.
            set
            {
                SearchOptionDataSetValue = value;
            }
            get
            {
                return SearchOptionDataSetValue;
            }
        }

        /// <summary>
        /// サブフォーム編集状態プロパティ
        /// </summary>
        public static bool IsEditedSubForm
        {
            set
            {
                IsEditedSubFormValue = value;
            }
            get
            {
                return IsEditedSubFormValue;
            }
        }

        /// <summary>
        /// サイト保存名プロパティ
        /// </summary>
        public static string SiteSelectMode
        {
            set
            {
                SiteSelectModeValue = value;
            }
            get
            {
                return SiteSelectModeValue;
            }
        }

        /// <summary>
        /// モード保存名プロパティ
        /// </summary>
        public static string ModeSelectMode
        {
            set
            {
                ModeSelectModeValue = value;
            }
            get
            {
                return ModeSelectModeValue;
            }
        }

        /// <summary>
        /// サイト保存名プロパティ
        /// </summary>
        public static string SiteSaveName
        {
            set
            {
                SiteSaveNameValue = value;
            }
            get
            {
                return SiteSaveNameValue;
            }
        }

        /// <summary>
        /// 新規プロパティ
        /// </summary>
        public static bool IsNewEntry
        {
            set
            {
                IsNewEntryValue = value;
            }
            get
            {
                return IsNewEntryValue;
            }
        }

        /// <summary>
        /// アプリケーションパスプロパティ
        /// </summary>
        public static string AppPath
        {
            // There is no setter, and each read asks the current application domain again, so the
            // result is the folder the program was loaded from, not the process working directory.
            get
            {
                // アプリケーションパスを取得して返却する
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }

        /// <summary>
        /// サイトパスプロパティ
        /// </summary>
        public static string SitePath
        {
            // Recomputed on every read, so a new SiteFolderName takes effect at once. If
            // SiteFolderName is null, concatenation treats it as empty: with a normalized path of
            // "C:\site\" the result is "C:\site\" + "" + "\" = "C:\site\\".
            get
            {
                // The catch has no filter, so every exception thrown while normalizing, such as
                // one for an over-long path or invalid characters, leads to the fallback string
                // instead of reaching the caller.
                try
                {
                    // GetFullPath resolves the "..", so the site folder is the sibling "site"
                    // folder next to the application folder.
                    string path = System.IO.Path.GetFullPath(AppPath + @"..\site\");
                    // The site folder name is added after the platform's separator.
                    if (!path.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                    {
                        // The check only adds a separator when it is missing: "C:\site" becomes
                        // "C:\site\", while "C:\site\" is kept as is, so no doubled separator
                        // appears before the folder name.
                        path = path + System.IO.Path.DirectorySeparatorChar;
                    }
                    // With an AppPath of "C:\App\bin\" and a SiteFolderName of "s1", this gives
                    // "C:\site\s1\".
                    return path + SiteFolderName + @"\";
                }
                catch
                {
                    // When the path cannot be normalized, the unresolved ".." form is returned,
                    // which refers to the same folder.
                    return AppPath + @"..\site\" + SiteFolderName + @"\";
                }
            }
        }

        /// <summary>
        /// サイトフォルダ名プロパティ
        /// </summary>
        public static string SiteFolderName
        {
            // SitePath reads this value on each access, so assigning here changes SitePath
            // immediately; no validation is done, so a value such as "a\b" places the site folder
            // one level deeper.
            set
            {
                SiteFolderNameValue = value;
            }
            get
            {
                return SiteFolderNameValue;
            }
        }

        /// <summary>
        /// PWモードプロパティ
        /// </summary>
        public static bool IsPasswordSettingMode
        {
            set
            {
                IsPasswordSettingModeValue = value;
            }
            get
            {
                return IsPasswordSettingModeValue;
            }
        }

        /// <summary>
        /// サイト作成モード
        /// </summary>
        public static string SiteCreateMode
        {
            set
            {
                SiteCreateModeValue = value;
            }
            get
            {
                return SiteCreateModeValue;
            }
        }

        /// <summary>
        /// サイト連携モード
        /// </summary>
        public static string SiteUnionMode
        {
            set
            {
                SiteUnionModeValue = value;
            }
            get
            {
                return SiteUnionModeValue;
            }
        }

        /// <summary>
        /// ブラウザのプレビュー状態
        /// </summary>
        public static bool IsPreview
        {
            set
            {
                IsPreviewValue = value;
            }
            get
            {
                return IsPreviewValue;
            }
        }

        /// <summary>
        /// サイトのアップロードモード
        /// </summary>
        public static string SiteUploadMode
        {
            // The backing field starts as string.Empty, so readers get "" rather than null before
            // any assignment; assigning null afterwards does store null.
            set
            {
                siteUploadMode = value;
            }
            get
            {
                return siteUploadMode;
            }
        }

        /// <summary>
        /// サイト編集画面のデフォルト画像
        /// </summary>
        public static string[] DefaultImageFile
        {
            // The readonly modifier only fixes which array the field refers to; its 34 elements
            // can still be replaced through the returned reference.
            get
            {
                // Returns the shared array itself, so a change made by a caller changes it for
                // every later reader.
                return defaultImageFile;
            }
        }

        /// <summary>
        /// 新しいサイト作成画面のデフォルト画像
        /// </summary>
        public static string[] NewDefaultImageFile
        {
            // The array holds one entry, "spacer.gif", which also appears in DefaultImageFile.
            get
            {
                // Same sharing as DefaultImageFile: callers must not modify the array they
                // receive.
                return newDefaultImageFile;
            }
        }

        /// <summary>
        /// パターンIDの静的プロパティ
        /// </summary>
        public static string PatternId
        {
            set
            {
                PatternIdValue = value;
            }
            get
            {
                return PatternIdValue;
            }
        }

        /// <summary>
        /// テキストボックスなどの配色用静的プロパティ
        /// </summary>
        public static System.Drawing.Color EditBackColor
        {
            set
            {
                // Color is a value type, so each set and get copies it; before any assignment the
                // field holds default(Color), which equals Color.Empty and is not a visible color.
                EditBackColorValue = value;
            }
            get
            {
                return EditBackColorValue;
            }
        }

        /// <summary>
        /// テキストカラー
        /// </summary>
        public static System.Drawing.Color TextColor
        {
            set
            {
                // Starts as Color.Empty like EditBackColor, so screens that read it before a color
                // is assigned receive an empty color.
                TextColorValue = value;
            }
            get
            {
                return TextColorValue;
            }
        }

        /// <summary>
        /// リンク先未訪問表示カラー
        /// </summary>
        public static System.Drawing.Color LinkNoVisitColor
        {
            set
            {
                // The three link colors also start as Color.Empty, and each is copied on set and
                // get, so changing a returned value does not change the stored one.
                LinkNoVisitColorValue = value;
            }
            get
            {
                return LinkNoVisitColorValue;
            }
        }

        /// <summary>
        /// リンク先選択中表示カラー
        /// </summary>
        public static System.Drawing.Color LinkSelectColor
        {
            set
            {
                LinkSelectColorValue = value;
            }
            get
            {
                return LinkSelectColorValue;
            }
        }

        /// <summary>
        /// リンク先訪問済み表示カラー
        /// </summary>
        public static System.Drawing.Color LinkExistVisitColor
        {
            set
            {
                LinkExistVisitColorValue = value;
            }
            get
            {
                return LinkExistVisitColorValue;
            }
        }

        /// <summary>
        /// 選択されているID
        /// </summary>
        public static string ModuleId
        {
            set
            {
                ModuleIDValue = value;
            }
            get
            {
                return ModuleIDValue;
            }
        }

        /// <summary>
        /// 垂直メニュー（１）の構造オブジェクト
        /// </summary>
        public static Hashtable VerticalMenu1Structure
        {
            // The Hashtable reference is stored, not copied, so the writer and all readers share
            // one table, and entries added or removed later by any of them are seen by all.
            set
            {
                VerticalMenu1StructureValue = value;
            }
            get
            {
                return VerticalMenu1StructureValue;
            }
        }

        /// <summary>
        /// 垂直メニュー（２）の構造オブジェクト
        /// </summary>
        public static Hashtable VerticalMenu2Structure
        {
            set
            {
                VerticalMenu2StructureValue = value;
            }
            get
            {
                return VerticalMenu2StructureValue;
            }
        }

        /// <summary>
        /// モジュールストックの構造オブジェクト
        /// </summary>
        public static Hashtable ModuleStockStructure
        {
            // Shares the stored table by reference in the same way as the vertical menu
            // structures.
            set
            {
                ModuleStockStructureValue = value;
            }
            get
            {
                return ModuleStockStructureValue;
            }
        }

        /// <summary>
        /// デフォルトモジュールプロパティ
        /// </summary>
        public static bool IsDefaultModule
        {
            set
            {
                IsDefaultModuleValue = value;
            }
            get
            {
                return IsDefaultModuleValue;
            }
        }

        /// <summary>
        /// LogINユーザ情報プロパティ
        /// </summary>
        public static UserInfo UserInfoData
        {
            set
            {
                // One UserInfo object is held for the whole process; readers get null before one
                // is assigned, and assigning null clears it for every reader.
                UserInfoValue = value;
            }
            get
            {
                return UserInfoValue;
            }
        }

        /// <summary>
        /// ページ・カテゴリ階層表示する時の状態プロパティ
        /// </summary>
        public static string PageCategoryOpenMode
        {
            set
            {
                PageCategoryOpenModeValue = value;
            }
            get
            {
                return PageCategoryOpenModeValue;
            }
        }

        /// <summary>
        /// ページIDプロパティ
        /// </summary>
        public static string PageId
        {
            set
            {
                PageIdValue = value;
            }
            get
            {
                return PageIdValue;
            }
        }

        /// <summary>
        /// ページ名プロパティ
        /// </summary>
        public static string PageName
        {
            set
            {
                PageNameValue = value;
            }
            get
            {
                return PageNameValue;
            }
        }

        /// <summary>
        /// ページ種別プロパティ
        /// </summary>
        public static string PageKind
        {
            set
            {
                PageKindValue = value;
            }
            get
            {
                return PageKindValue;
            }
        }

        /// <summary>
        /// パーツIDプロパティ
        /// </summary>
        public static string PartsID
        {
            set
            {
                PartsIDValue = value;
            }
            get
            {
                return PartsIDValue;
            }
        }

        /// <summary>
        /// パーツ名プロパティ
        /// </summary>
        public static string PartsName
        {
            set
            {
                PartsNameValue = value;
            }
            get
            {
                return PartsNameValue;
            }
        }

        /// <summary>
        /// パーツ説明文プロパティ
        /// </summary>
        public static string PartsDoc
        {
            set
            {
                PartsDocValue = value;
            }
            get
            {
                return PartsDocValue;
            }
        }

        /// <summary>
        /// パーツ情報プロパティ
        /// </summary>
        public static object PartsData
        {
            // Typed as object, so any value is accepted; a reader has to cast to the type the
            // writer stored, and a cast to a different type throws InvalidCastException at the
            // reader.
            set
            {
                PartsDataValue = value;
            }
            get
            {
                return PartsDataValue;
            }
        }

        /// <summary>
        /// 商品IDプロパティ
        /// </summary>
        public static string ItemId
        {
            set
            {
                ItemIdValue = value;
            }
            get
            {
                return ItemIdValue;
            }
        }

        /// <summary>
        /// 商品名プロパティ
        /// </summary>
        public static string ItemName
        {
            set
            {
                ItemNameValue = value;
            }
            get
            {
                return ItemNameValue;
            }
        }

        /// <summary>
        /// 商品の写真を一時保存した場所プロパティ
        /// </summary>
        public static string PictureFolderPath
        {
            // The path is stored as given; unlike SitePath, no separator is added and the folder
            // is not checked for existence.
            set
            {
                pictureFolderPath = value;
            }
            // Returns string.Empty, not null, until a path has been assigned, because of the field
            // initializer.
            get
            {
                return pictureFolderPath;
            }
        }

        /// <summary>
        /// 商品の資料を一時保存した場所プロパティ
        /// </summary>
        public static string DocumentFolderPath
        {
            // Stored as given, with the same empty-string start and no separator or existence
            // check as PictureFolderPath.
            set
            {
                documentFolderPath = value;
            }
            get
            {
                return documentFolderPath;
            }
        }

    }
}
