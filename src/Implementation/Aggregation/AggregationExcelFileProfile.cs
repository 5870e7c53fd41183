/*
 * Holds the worksheet profiles to apply to an Excel file and an optional case-insensitive regex
 * for filtering file names.
 */
using System;
using System.Text.RegularExpressions;
using DataAggregator.Core.Aggregation;

namespace DataAggregator.Implementation.Aggregation
{
    // プロファイルにおけるExcelファイルの プロファイル
    internal class AggregationExcelFileProfile : IAggregationExcelFileProfile
    {
        // ctor
        public AggregationExcelFileProfile(
            IAggregationWorksheetProfile[] worksheetProfiles, string fileFilterRegexText
            )
        {
            if (worksheetProfiles == null)
            {
                throw new ArgumentNullException(nameof(worksheetProfiles));
            }

            this.WorksheetProfiles = worksheetProfiles;

            // A null or empty filter text leaves FileFilterRegex null instead of building a
            // match-all pattern, so readers of the property must handle null.
            if (!string.IsNullOrEmpty(fileFilterRegexText))
            {
                this.FileFilterRegex = new Regex(
                    fileFilterRegexText, RegexOptions.IgnoreCase | RegexOptions.Compiled
                );
            }
        }

        // ワークシートプロファイル
        public IAggregationWorksheetProfile[] WorksheetProfiles { get; }

        // ファイルのファイル名のフィルタ用の正規表現
        public Regex FileFilterRegex { get; }
    }
}
