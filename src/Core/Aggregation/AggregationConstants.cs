namespace DataAggregator.Core.Aggregation
{
    /// <summary>
    ///     集計の固定値を格納
    /// </summary>
    public static class AggregationConstants
    {
        /// <summary>
        ///     セル項目に空の項目があった場合、それを表すセル項目の論理名
        /// </summary>
        public const string EmptyCellProfileName = @"Empty";
    }
}
