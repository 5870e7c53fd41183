namespace DataAggregator.Core.Aggregation
{
    /// <summary>
    ///     集計プロファイルを表すクラス
    /// </summary>
    public interface IAggregationProfile
    {
        /// <summary>
        ///     集計プロファイルのファイル名
        /// </summary>
        string ProfileFileName { get; }

        /// <summary>
        ///     集計プロファイルの名前空間
        /// </summary>
        string ProfileNamespace { get; }
        
        /// <summary>
        ///     集計プロファイルの名前
        /// </summary>
        string ProfileName { get; }
        
        /// <summary>
        ///     使用可能なカルチャを表すコード
        /// </summary>
        string[] VisibleNameCultures { get; }
        
        /// <summary>
        ///     集計プロファイルに定義された集計対象となるExcelファイルの情報
        /// </summary>
        IAggregationExcelFileProfile ExcelFileProfile { get; }
    }
}
