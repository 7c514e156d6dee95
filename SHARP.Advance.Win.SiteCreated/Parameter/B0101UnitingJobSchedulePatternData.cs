namespace SHARP.Advance.Win.SiteCreated.Parameter
{
    /// <summary>
    /// 連結ジョブスケジュールのパターン（実行する 1 ステップ）
    /// </summary>
    public class B0101UnitingJobSchedulePatternData
    {
        /// <summary>
        /// ステップのファイル名（例：step44.pl）
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// ステップのフォルダ（アプリケーションフォルダからの相対パス。例：make\uniting\perl\）
        /// </summary>
        public string FilePass { get; set; }

        /// <summary>
        /// タスクID
        /// </summary>
        public string TaskId { get; set; }
    }
}
