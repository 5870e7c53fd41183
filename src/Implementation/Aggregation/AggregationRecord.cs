/*
 * Represents one record produced by aggregation: the profile and worksheet profile it belongs to,
 * the source Excel file and worksheet it was read from, and the cell values taken from it. The
 * constructor fixes this identity, while CellValues starts empty and is filled by the caller with
 * one string per cell profile.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DataAggregator.Core.Aggregation;

namespace DataAggregator.Implementation.Aggregation
{
    // アグリゲーションレコード
    internal class AggregationRecord : IAggregationRecord
    {
        // ctor
        public AggregationRecord(
                IAggregationProfile aggregationProfile,
                IAggregationWorksheetProfile aggregationWorksheetProfile,
                string sourceFilePathName,
                string sourceWorksheetName
            )
        {
            if (aggregationProfile == null)
            {
                throw new ArgumentNullException(nameof(aggregationProfile));
            }

            // The file path and worksheet name must be non-empty, whereas the worksheet profile is
            // stored as given without a null check.
            if (string.IsNullOrEmpty(sourceFilePathName))
            {
                throw new ArgumentException(nameof(sourceFilePathName));
            }

            if (string.IsNullOrEmpty(sourceWorksheetName))
            {
                throw new ArgumentException(nameof(sourceWorksheetName));
            }

            this.AggregationProfile = aggregationProfile;
            this.AggregationWorksheetProfile = aggregationWorksheetProfile;
            this.SourceFilePathName = sourceFilePathName;
            this.SourceFileName = Path.GetFileName(sourceFilePathName);
            this.SourceWorksheetName = sourceWorksheetName;
            // AggregationCellProfile does not override Equals, so for that type entries are keyed
            // by profile instance, not by cell name.
            this.CellValues = new Dictionary<IAggregationCellProfile, string>();
        }

        // アグリゲーションプロファイル
        public IAggregationProfile AggregationProfile { get; }

        // 所属するアグリゲーションプロファイルのワークシートプロファイル
        public IAggregationWorksheetProfile AggregationWorksheetProfile { get; }

        // ソースファイルのファイル名
        public string SourceFileName { get; }

        // ソースファイルのファイルのパス名
        public string SourceFilePathName { get; }

        // ソースファイルのワークシート名（ワークシートの識別子）
        public string SourceWorksheetName { get; }

        // セルのプロファイルに対するセルの値
        public IDictionary<IAggregationCellProfile, string> CellValues { get; }
    }
}
