/*
 * Describes one cell of an aggregation profile: how the cell is matched by name, either literally
 * or through a compiled case-insensitive regex, its value type, its aggregation function, and its
 * display names per culture code. VisibleNames starts empty and is filled in after construction,
 * and GetVisibleName resolves a display name from it with fallbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DataAggregator.Core.Aggregation;

namespace DataAggregator.Implementation.Aggregation
{
    // プロファイルにおけるセルの プロファイル
    internal class AggregationCellProfile : IAggregationCellProfile
    {
        // ctor
        public AggregationCellProfile(
            string cellName, bool isNameRegex, CellValueType cellValueType, AggregationFunction aggregationFunctionType
        )
        {
            if (cellName == null)
            {
                throw new ArgumentNullException(nameof(cellName));
            }

            this.Name = cellName;
            this.IsNameRegex = isNameRegex;

            if (isNameRegex)
            {
                // NameRegex stays null when isNameRegex is false, so callers must check
                // IsNameRegex first; an invalid pattern makes the Regex constructor throw here.
                this.NameRegex = new Regex(cellName, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            }

            this.CellValueType = cellValueType;
            this.AggregationFunctionType = aggregationFunctionType;
            this.VisibleNames = new Dictionary<string, string>();
        }

        // 名前
        public string Name { get; }

        // 名前が正規表現か
        public bool IsNameRegex { get; }

        // 名前の正規表現
        public Regex NameRegex { get; }

        // セルの値の型
        public CellValueType CellValueType { get; }
        
        // セルの値の集計関数
        public AggregationFunction AggregationFunctionType { get; }

        // 表示名
        public IDictionary<string/*カルチャコード*/, string/*表示名*/> VisibleNames { get; }

        // カルチャコードから表示名を取得する
        public string GetVisibleName(string cultureCode)
        {
            string visibleName;

            // The dictionary uses its default case-sensitive comparer, so "EN" does not match an
            // "en" key. Lookup order is the requested culture, then "en", then the first
            // enumerated entry, then Name; e.g. with only {"ja-JP": "売上"}, a request for "fr"
            // returns "売上".
            if (VisibleNames.TryGetValue(cultureCode, out visibleName))
            {
                return visibleName;
            }

            if (VisibleNames.TryGetValue("en", out visibleName))
            {
                return visibleName;
            }

            if (VisibleNames.Count != 0)
            {
                // The first
                return VisibleNames.Values.ElementAt(0);
            }

            return Name;
        }
    }
}
