namespace SHARP.Advance.Win.UserInterface.Properties {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスによって
    // ResGen で生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、
    // /str オプションを指定して ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SHARP.Advance.Win.UserInterface.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   TABLE に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string TABLE {
            get {
                return ResourceManager.GetString("TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SQL に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string SQL {
            get {
                return ResourceManager.GetString("SQL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   dir_permission に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string dir_permission {
            get {
                return ResourceManager.GetString("dir_permission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   file_permission に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string file_permission {
            get {
                return ResourceManager.GetString("file_permission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   blog_dir_permission に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string blog_dir_permission {
            get {
                return ResourceManager.GetString("blog_dir_permission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   blog_file_permission に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string blog_file_permission {
            get {
                return ResourceManager.GetString("blog_file_permission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   allow_dir_list に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string allow_dir_list {
            get {
                return ResourceManager.GetString("allow_dir_list", resourceCulture);
            }
        }
        
        /// <summary>
        ///   allow_file_list に類似した型 System.String のローカライズされた文字列を検索します。
        /// </summary>
        internal static string allow_file_list {
            get {
                return ResourceManager.GetString("allow_file_list", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap sitedesign_a {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("sitedesign_a", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap sitedesign_b {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("sitedesign_b", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap sitedesign_c {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("sitedesign_c", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap sitedesign_d {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("sitedesign_d", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap pagedesign_a {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("pagedesign_a", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap pagedesign_b {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("pagedesign_b", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap pagedesign_c {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("pagedesign_c", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap pagedesign_d {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("pagedesign_d", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap cart_a {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("cart_a", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap cart_b {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("cart_b", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap cart_c {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("cart_c", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap cart_d {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("cart_d", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap data_a {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("data_a", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap data_b {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("data_b", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap data_c {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("data_c", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap data_d {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("data_d", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap upload_a {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("upload_a", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap upload_b {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("upload_b", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap upload_c {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("upload_c", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap upload_d {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("upload_d", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap download_a {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("download_a", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap download_b {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("download_b", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap download_c {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("download_c", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap download_d {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("download_d", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap blog_a {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("blog_a", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap blog_b {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("blog_b", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap blog_c {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("blog_c", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap blog_d {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("blog_d", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap config_a {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("config_a", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap config_b {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("config_b", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap config_c {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("config_c", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap config_d {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("config_d", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap preview_a {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("preview_a", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap preview_b {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("preview_b", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap preview_c {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("preview_c", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap preview_d {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("preview_d", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap lock01 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("lock01", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap loading {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("loading", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap splash_last {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("splash_last", resourceCulture)));
            }
        }
    }
}
