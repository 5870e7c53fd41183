namespace DataAggregator.Core.Aggregation
{
    /// <summary>
    ///     データの集約方法
    /// </summary>
    public enum AggregationFunction
    {
        /// <summary>
        ///     集約しない
        /// </summary>
        None,

        /// <summary>
        ///     合計
        /// </summary>
        Sum,

        /// <summary>
        ///     平均
        /// </summary>
        Average
    }
}
