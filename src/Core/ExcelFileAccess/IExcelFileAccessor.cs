/*
 * Declares reading an Excel file into records grouped by worksheet profile, and writing that same
 * dictionary shape back to a target file. Implementations are disposable, so callers dispose them
 * after use.
 */
using DataAggregator.Core.Aggregation;
using System;
using System.Collections.Generic;
namespace DataAggregator.Core.ExcelFileAccess
{
    public interface IExcelFileAccessor : IDisposable
    {
        IDictionary<IAggregationWorksheetProfile, List<IAggregationRecord>> ReadRecords(IAggregationProfile aggregationProfile, string excelFilePathName);

        void WriteRecordsToExcelFile(
            IAggregationProfile aggregationProfile,
            IDictionary<IAggregationWorksheetProfile, List<IAggregationRecord>> aggregationRecords,
            string targetFilePathName,
            string visibleNameCulture,
            DataWritingDirection dataWritingDirection);
    }
}
