namespace DataAggregator.Core.Aggregation
{
	/// <summary>
	/// データの値の種類
	/// </summary>
	public enum CellValueType
	{
		/// <summary>
		/// 文字列
		/// </summary>
		Text,
		
		/// <summary>
		/// 数値
		/// </summary>
		Number,
		
		/// <summary>
		/// 日付
		/// </summary>
		Date        
	}
}
