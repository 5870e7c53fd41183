/*
 * Reads named cells from the matching worksheets of a workbook into aggregation records, one per
 * worksheet and worksheet profile. It also writes grouped records to a new workbook as a header
 * line, one line per record and a closing SUM or AVERAGE line. Both directions share one Excel
 * application object, and every workbook opened or added is closed without saving in a finally
 * block. Failures go to the notification service from ServiceContainer: a failed read returns an
 * empty dictionary, and a failed write is thrown on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DataAggregator.Core.Aggregation;
using DataAggregator.Core.AppInfrastructure;
using DataAggregator.Core.ExcelFileAccess;
using DataAggregator.Core.Notification;
using DataAggregator.Implementation.Aggregation;
using DataAggregator.Properties;
using Microsoft.Office.Interop.Excel;

namespace DataAggregator.Implementation.ExcelFileAccess
{
    // Excelファイルの読み書きクラス
    // Excelのアプリケーションは最初に使うときに起動し、Disposeで終了する
    internal class ExcelFileAccessor : IExcelFileAccessor
    {
        // 日付の書式
        private const string DateNumberFormat = @"yyyy/mm/dd";

        // 文字列の書式
        private const string TextNumberFormat = @"@";

        private Application excelApplication;

        /// <summary>
        /// Created on first use only, and Dispose clears the field, so a call after Dispose starts
        /// a new application.
        /// </summary>
        private Application ExcelApplication => this.excelApplication ?? (this.excelApplication = new Application());

        // Excelファイルから集計データを読み込む
        public IDictionary<IAggregationWorksheetProfile, List<IAggregationRecord>> ReadRecords(IAggregationProfile aggregationProfile, string excelFilePathName)
        {
            // Keys exist only for worksheet profiles that matched at least one worksheet; a
            // profile with no match has no key, not an empty list.
            var aggregationRecords = new Dictionary<IAggregationWorksheetProfile, List<IAggregationRecord>>();
            Workbook workbook = null;
            try
            {
                workbook = this.ExcelApplication.Workbooks.Open(excelFilePathName, ReadOnly: true);

                // One record for every worksheet and worksheet profile whose name matches.
                foreach (_Worksheet worksheet in workbook.Worksheets)
                {
                    // Worksheets are the outer loop, so each profile's list follows the workbook's
                    // worksheet order, and a worksheet matching two profiles gives a record to
                    // each.
                    foreach (var worksheetProfile in aggregationProfile.ExcelFileProfile.WorksheetProfiles)
                    {
                        // Regex matching uses IsMatch, so only an anchored pattern covers the
                        // whole name: ^Shop\d$ takes Shop1 but not Shop10. The plain comparison is
                        // ordinal and case-sensitive.
                        var isMatch = worksheetProfile.IsWorksheetNameRegex
                            ? worksheetProfile.WorkSheetNameRegex.IsMatch(worksheet.Name)
                            : worksheetProfile.WorksheetName == worksheet.Name;
                        if (!isMatch)
                        {
                            continue;
                        }

                        var aggregationRecord = new AggregationRecord(aggregationProfile, worksheetProfile, excelFilePathName, worksheet.Name);
                        foreach (var cellProfile in worksheetProfile.CellProfiles)
                        {
                            // Every cell profile gets a value, an empty string where the name is
                            // not found, so CellValues holds a key for each of them.
                            aggregationRecord.CellValues[cellProfile] = ExcelFileAccessor.ReadCellValue(workbook, worksheet, cellProfile);
                        }

                        if (!aggregationRecords.TryGetValue(worksheetProfile, out var records))
                        {
                            records = new List<IAggregationRecord>();
                            aggregationRecords[worksheetProfile] = records;
                        }

                        records.Add(aggregationRecord);
                    }
                }
            }
            catch (Exception exception)
            {
                // A file that can't be read gives no records at all.
                aggregationRecords.Clear();
                // Only the file name goes into the message, and the exception is not thrown on, so
                // the caller gets an empty dictionary even when some worksheets had been read.
                ExcelFileAccessor.Notify(string.Format(Resources.ExcelFileAccess_Error_FailedToReadData, Path.GetFileName(excelFilePathName), exception.Message));
            }
            finally
            {
                ExcelFileAccessor.CloseWorkbook(workbook, excelFilePathName);
            }

            return aggregationRecords;
        }

        // 集計データをExcelファイルに書き出す
        public void WriteRecordsToExcelFile(
            IAggregationProfile aggregationProfile,
            IDictionary<IAggregationWorksheetProfile, List<IAggregationRecord>> aggregationRecords,
            string targetFilePathName,
            string visibleNameCulture,
            DataWritingDirection dataWritingDirection)
        {
            Workbook workbook = null;
            try
            {
                workbook = this.ExcelApplication.Workbooks.Add(XlWBATemplate.xlWBATWorksheet);

                // The new workbook's worksheet takes the first profile with records; every further
                // one gets a worksheet added after the last.
                _Worksheet worksheet = null;
                foreach (var worksheetProfile in aggregationProfile.ExcelFileProfile.WorksheetProfiles)
                {
                    // A profile without a key or with an empty list gets no worksheet; if no
                    // profile has records, the workbook is saved with just its one untouched
                    // default worksheet.
                    if (!aggregationRecords.TryGetValue(worksheetProfile, out var records) || records.Count == 0)
                    {
                        continue;
                    }

                    worksheet = (_Worksheet)(worksheet == null ? workbook.Worksheets[1] : workbook.Worksheets.Add(After: worksheet));
                    // A regex profile has no single name to give, so its worksheet keeps the name
                    // Excel chose.
                    if (!worksheetProfile.IsWorksheetNameRegex)
                    {
                        worksheet.Name = worksheetProfile.WorksheetName;
                    }

                    ExcelFileAccessor.WriteRecords(worksheet, worksheetProfile, records, visibleNameCulture, dataWritingDirection);
                }

                // Reached only when every worksheet was written; an exception before this leaves
                // no result file from this call.
                workbook.SaveAs(targetFilePathName);
            }
            catch (Exception exception)
            {
                // Thrown on, so that the task does not report a result that was not written.
                ExcelFileAccessor.Notify(string.Format(Resources.ExcelFileAccess_Error_FailedToWriteData, Path.GetFileName(targetFilePathName), exception.Message));
                throw;
            }
            finally
            {
                ExcelFileAccessor.CloseWorkbook(workbook, targetFilePathName);
            }
        }

        // Excelを終了する
        public void Dispose()
        {
            this.excelApplication?.Quit();
            this.excelApplication = null;
        }

        // セルの値を文字列として読み込む
        private static string ReadCellValue(Workbook workbook, _Worksheet worksheet, IAggregationCellProfile cellProfile)
        {
            // Evaluate gives a Range for a name that resolves on this worksheet, and an error
            // value otherwise. A regex takes the first of the workbook's names that matches it
            // without its "Sheet!" scope and resolves here.
            var range = cellProfile.IsNameRegex
                ? workbook.Names.Cast<Name>()
                    .Select(name => name.NameLocal.Substring(name.NameLocal.LastIndexOf('!') + 1))
                    .Where(name => cellProfile.NameRegex.IsMatch(name))
                    .Select(name => worksheet.Evaluate(name) as Range)
                    .FirstOrDefault(namedRange => namedRange != null)
                : worksheet.Evaluate(cellProfile.Name) as Range;

            // A missing name or an empty cell gives an empty value.
            return Convert.ToString(range?.Value2, CultureInfo.InvariantCulture);
        }

        // ワークシートに集計データを書き出す
        private static void WriteRecords(
            _Worksheet worksheet,
            IAggregationWorksheetProfile worksheetProfile,
            List<IAggregationRecord> records,
            string visibleNameCulture,
            DataWritingDirection dataWritingDirection)
        {
            // A line is a row with TopToBottom and a column with LeftToRight. Line 1 is the header,
            // and each line holds the file name and the worksheet name before the values.
            string Address(int line, int position) =>
                dataWritingDirection == DataWritingDirection.TopToBottom
                    ? ExcelFileAccessor.ToA1Address(line, position)
                    : ExcelFileAccessor.ToA1Address(position, line);

            var cellProfiles = worksheetProfile.CellProfiles;
            for (var i = 0; i < cellProfiles.Length; i++)
            {
                // Header line: cell profile i goes to position i + 3, so four profiles fill C1:F1
                // top to bottom or A3:A6 left to right, and positions 1 and 2 stay empty.
                ExcelFileAccessor.WriteValue(worksheet[Address(1, i + 3)], CellValueType.Text, cellProfiles[i].GetVisibleName(visibleNameCulture));
            }

            for (var r = 0; r < records.Count; r++)
            {
                // Record r is on line r + 2, right under the header for the first record.
                var line = r + 2;
                ExcelFileAccessor.WriteValue(worksheet[Address(line, 1)], CellValueType.Text, records[r].SourceFileName);
                ExcelFileAccessor.WriteValue(worksheet[Address(line, 2)], CellValueType.Text, records[r].SourceWorksheetName);
                for (var i = 0; i < cellProfiles.Length; i++)
                {
                    // A missing value leaves value null, and WriteValue then leaves the cell
                    // empty.
                    records[r].CellValues.TryGetValue(cellProfiles[i], out var value);
                    ExcelFileAccessor.WriteValue(worksheet[Address(line, i + 3)], cellProfiles[i].CellValueType, value);
                }
            }

            // The line after the last record sums or averages each item that asks for it.
            var lastLine = records.Count + 1;
            for (var i = 0; i < cellProfiles.Length; i++)
            {
                var function =
                    cellProfiles[i].AggregationFunctionType == AggregationFunction.Sum ? @"SUM" :
                    cellProfiles[i].AggregationFunctionType == AggregationFunction.Average ? @"AVERAGE" :
                    null;
                if (function != null)
                {
                    worksheet[Address(lastLine + 1, i + 3)].Formula = $"={function}({Address(2, i + 3)}:{Address(lastLine, i + 3)})";
                }
            }
        }

        // セルに値を書き込む
        private static void WriteValue(Range cell, CellValueType cellValueType, string value)
        {
            // Null and empty values write nothing, so the cell gets neither a value nor a number
            // format.
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            // Numbers and dates are written as numbers; a value that is no number stays text.
            if (cellValueType != CellValueType.Text &&
                double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
            {
                // Parsing uses the invariant culture and Float style, so "20.5" and "1e3" are
                // numbers but "1,000" is not and falls through to text. A date is expected as a
                // serial number, as a read returns it.
                if (cellValueType == CellValueType.Date)
                {
                    cell.NumberFormat = DateNumberFormat;
                }

                cell.Value2 = number;
                return;
            }

            // The text format is set before the value so that a string like "007" is stored as
            // text and keeps its leading zeros; Number and Date values that fail to parse land
            // here too.
            cell.NumberFormat = TextNumberFormat;
            cell.Value2 = value;
        }

        // 行と列の番号をA1形式のアドレスにする
        private static string ToA1Address(int row, int column)
        {
            var columnName = string.Empty;
            // Bijective base 26: for 28, (28 - 1) % 26 = 1 gives B and (28 - 1) / 26 = 1, then 0 %
            // 26 gives A, so AB; 26 gives Z alone. A column of 0 or less adds no letters.
            for (; column > 0; column = (column - 1) / 26)
            {
                columnName = (char)('A' + (column - 1) % 26) + columnName;
            }

            return columnName + row.ToString(CultureInfo.InvariantCulture);
        }

        // ワークブックを保存せずに閉じる
        private static void CloseWorkbook(Workbook workbook, string excelFilePathName)
        {
            if (workbook == null)
            {
                return;
            }

            try
            {
                workbook.Close(false);
            }
            catch (Exception exception)
            {
                // A close failure is only reported, not thrown, so from the finally blocks above
                // it cannot replace the exception being handled.
                ExcelFileAccessor.Notify(string.Format(Resources.ExcelFileAccess_Error_FailedToCloseExcelFile, Path.GetFileName(excelFilePathName), exception.Message));
            }
        }

        private static void Notify(string message)
        {
            // If GetService returns null, the message is dropped.
            ServiceContainer.GetService<INotificationService>()?.Notify(message);
        }
    }
}
