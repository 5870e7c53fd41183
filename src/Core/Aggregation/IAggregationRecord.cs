using System.Collections.Generic;

namespace DataAggregator.Core.Aggregation
{
	/// <summary>
	///   集計データを表すインターフェース
	/// </summary>
	public interface IAggregationRecord
	{
		/// <summary>
		/// 集計プロファイル
		/// </summary>
		IAggregationProfile AggregationProfile { get; }
		
		/// <summary>
		/// 集計する表の定義
		/// </summary>
		IAggregationWorksheetProfile AggregationWorksheetProfile { get; }
		
		/// <summary>
		/// データを集計する場所の存在するファイルのパス
		/// </summary>
		string SourceFilePathName { get; }

		/// <summary>
		/// データを集計する場所の存在するファイルの名前
		/// </summary>
		string SourceFileName { get; }

		/// <summary>
		/// データを集計する場所の存在するWorksheetの名前
		/// </summary>
		string SourceWorksheetName { get; }

		/// <summary>
		///  集計対象になる項目の値
		/// </summary>
		IDictionary<IAggregationCellProfile, string> CellValues { get; }
	}
}
