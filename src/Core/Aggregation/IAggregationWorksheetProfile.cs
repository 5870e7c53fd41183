using System.Text.RegularExpressions;

namespace DataAggregator.Core.Aggregation
{
	/// <summary>
	///   集計プロファイルに定義される集計対象になるWorkSheetの情報を表すクラス
	/// </summary>
	public interface IAggregationWorksheetProfile
	{
        /// <summary>
        /// ワークシートの名前
        /// </summary>
		string WorksheetName { get; }

        /// <summary>
        /// ワークシートの名前が正規表現かどうか
        /// </summary>
        bool IsWorksheetNameRegex { get; }

        /// <summary>
        /// ワークシートの名前を表す正規表現
        /// </summary>
		Regex WorkSheetNameRegex { get; }
        
        /// <summary>
        /// 集計する項目の情報
        /// </summary>
		IAggregationCellProfile[] CellProfiles { get; }
	}
}
