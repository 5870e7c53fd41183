using System.Text.RegularExpressions;

namespace DataAggregator.Core.Aggregation
{
	/// <summary>
	///     集計プロファイルに定義される集計対象になるExcelファイルの情報を表すクラス
	/// </summary>
	public interface IAggregationExcelFileProfile
	{
		/// <summary>
		///     定義されたワークシートの情報
		/// </summary>
		IAggregationWorksheetProfile[] WorksheetProfiles { get; }
		
		/// <summary>
		///		Excelファイル名で取り込み対象をフィルタリングする正規表現
		/// </summary>
		Regex FileFilterRegex { get; }
	}
}
