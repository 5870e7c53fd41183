namespace DataAggregator.Core.Aggregation
{
	/// <summary>
	/// ターゲットデータの書き出し方向
	/// </summary>
	public enum DataWritingDirection
	{
		/// <summary>
		/// 上から下に１行ずつ書き込む
		/// </summary>
		TopToBottom,
		
		/// <summary>
		/// 左から右に1列ずつ書き込む
		/// </summary>
		LeftToRight
	}
}
