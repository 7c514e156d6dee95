namespace SHARP.Advance.Win.UserInterface
{
    /// <summary>
    /// A field holder passed between the form and S0307Logic. Tax and FractionCompuMethod hold the
    /// one-letter codes listed on each field.
    /// </summary>
    public class S0307Data
    {
        /// <summary>
        /// 消費税計算方法 （外税:O, 内税:I）
        /// </summary>
        public string Tax;

        /// <summary>
        /// 消費税率
        /// </summary>
        public decimal TaxRate;

        /// <summary>
        /// 端数計算方法（切り捨て：D, 四捨五入：R, 切り上げ：U）
        /// </summary>
        public string FractionCompuMethod;

        /// <summary>
        /// 税抜き価格表示（する:true, しない:false）
        /// </summary>
        public bool DispPrice;

        /// <summary>
        /// 消費税についての表記
        /// </summary>
        public string MarkTax;

        /// <summary>
        /// 文字色
        /// </summary>
        public string CharColor;
    }
}
