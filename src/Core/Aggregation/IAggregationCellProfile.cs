using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DataAggregator.Core.Aggregation
{
    /// <summary>
    ///     集計プロファイルに定義される集計するセルについての情報を表すクラス
    /// </summary>
    public interface IAggregationCellProfile
    {
        /// <summary>
        /// 集計対象となるセルの名前
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 名前が正規表現であるかどうか
        /// </summary>
        bool IsNameRegex { get; }

        /// <summary>
        /// 名前を表す正規表現
        /// </summary>
        Regex NameRegex { get; }
        
        /// <summary>
        /// データの値の種類
        /// </summary>
        CellValueType CellValueType { get; }

        /// <summary>
        /// データの集約方法
        /// </summary>
        AggregationFunction AggregationFunctionType { get; }

        /// <summary>
        /// 集計対象となるセルの見える名前の一覧
        /// </summary>
        IDictionary<string, string> VisibleNames { get; }

        /// <summary>
        /// 指定したカルチャに応じた集計対象となるセルの見える名前を取得
        /// </summary>
        /// <param name="cultureCode">カルチャのコード</param>
        /// <returns>集計対象となるセルの見える名前</returns>
        string GetVisibleName(string cultureCode);
    }
}
