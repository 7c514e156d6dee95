namespace SHARP.Advance.Win.Common {
    /// <summary>
    /// Callbacks that child windows use to reach the main form.
    /// </summary>
    public interface IFormParent {
        void ShowCsvExport();
        void UpdateFolderInfo(string folderName);
        
        /// <summary>
        /// モジュールストック取り込みのエラー状態を保存する
        /// </summary>
        /// <param name="dac">データアクセスユーティリティ</param>
        void SaveModuleStock(AdvanceDataAcccessUtil dac);
        
        /// <summary>
        /// パーツ置き換え情報取り込みのエラー状態を保存する
        /// </summary>
        /// <param name="dac">データアクセスユーティリティ</param>
        void SavePartsStock(AdvanceDataAcccessUtil dac);

        // 130521 検索キーワード対応 ここから
        /// <summary>
        /// お問い合わせパーツストック取り込みのエラー状態を保存する
        /// </summary>
        /// <param name="dac">データアクセスユーティリティ</param>
        void SaveInquiryPartsStock(AdvanceDataAcccessUtil dac);
        // 130521 検索キーワード対応 ここまで

        void ReleasePreview();

        /// <summary>
        /// EUCデータ後処理メソッドを実行する
        /// </summary>
        void RestorePostprocessing();

        /// <summary>
        /// サイト表示行に渡された文字列を表示する
        /// </summary>
        /// <param name="siteName">サイト表示行に表示する文字列</param>
        void SetSiteName(string siteName);

        /// <summary>
        /// WEBプレビューを終了する
        /// </summary>
        void ClosePreview();

        /// <summary>
        /// エラーマークをクリアする
        /// </summary>
        void DownloadSuccess();

        /// <summary>
        /// 指定したデバッグファイルを出力する
        /// </summary>
        void DebugDataDump(bool isBefore);
    }
}
