/*
 * Tests ExcelFileAccessor in both directions with workbook files built and read back through
 * ClosedXML. Every test uses one profile, built in the constructor, with a regex worksheet profile
 * for the shop sheets holding four cell profiles and an exact-name Summary profile holding one.
 * Reading is checked for worksheet matching, sheet-scoped and workbook-scoped names and an
 * unreadable file. Writing is checked for the header, record and function lines in both
 * directions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using DataAggregator.Core.Aggregation;
using DataAggregator.Core.AppInfrastructure;
using DataAggregator.Core.Notification;
using DataAggregator.Implementation.Aggregation;
using DataAggregator.Implementation.ExcelFileAccess;
using DataAggregator.Implementation.Notification;
using Xunit;

namespace DataAggregator.Tests
{
    public class ExcelFileAccessorTests
    {
        private readonly AggregationCellProfile amount = new AggregationCellProfile("Amount", false, CellValueType.Number, AggregationFunction.Sum);
        private readonly AggregationCellProfile date = new AggregationCellProfile("^Date_", true, CellValueType.Date, AggregationFunction.None);
        private readonly AggregationCellProfile owner = new AggregationCellProfile("Owner", false, CellValueType.Text, AggregationFunction.None);
        /// <summary>
        /// No test workbook defines Nothing, so it reads as an empty string; it has no visible name
        /// either, and the header check expects its plain name.
        /// </summary>
        private readonly AggregationCellProfile missing = new AggregationCellProfile("Nothing", false, CellValueType.Text, AggregationFunction.Average);
        private readonly AggregationWorksheetProfile shops;
        private readonly AggregationWorksheetProfile summary;
        private readonly AggregationProfile profile;

        public ExcelFileAccessorTests()
        {
            this.amount.VisibleNames["en"] = "Amount";
            this.date.VisibleNames["en"] = "Date";
            this.owner.VisibleNames["en"] = "Owner";
            // ^Shop\d$ takes Shop1 and Shop2 but not Shop10, which the read test adds so that it
            // gives no record.
            this.shops = new AggregationWorksheetProfile(@"^Shop\d$", true, new IAggregationCellProfile[] { this.amount, this.date, this.owner, this.missing });
            this.summary = new AggregationWorksheetProfile("Summary", false, new IAggregationCellProfile[] { this.owner });
            this.profile = new AggregationProfile("test.xml", "urn:aggregationprofile-schema-v1", "Test", new[] { "en" },
                new AggregationExcelFileProfile(new IAggregationWorksheetProfile[] { this.shops, this.summary }, null));
        }

        [Fact]
        public void ReadRecordsTakesEveryMatchingWorksheetAndItsNamedValues()
        {
            using (var folder = new TestFolder())
            using (var accessor = new ExcelFileAccessor())
            {
                var path = folder.File("source.xlsx");
                using (var workbook = new XLWorkbook())
                {
                    foreach (var (name, amount) in new[] { ("Shop1", 10.0), ("Shop2", 20.5) })
                    {
                        var worksheet = workbook.AddWorksheet(name);
                        worksheet.Cell("B1").Value = amount;
                        // Amount and Date_<sheet> are scoped to each sheet; on Shop2 a name such
                        // as Date_Shop1 matches ^Date_ but does not resolve there, so the accessor
                        // passes over it to Date_Shop2.
                        worksheet.NamedRanges.Add("Amount", worksheet.Range("B1"));
                        worksheet.Cell("B2").Value = new DateTime(2024, 1, 1);
                        worksheet.NamedRanges.Add("Date_" + name, worksheet.Range("B2"));
                    }

                    workbook.Worksheet("Shop1").Cell("B3").SetValue("007");
                    // Owner is workbook-scoped and points at Shop1's B3, so Shop2 reads "007" too;
                    // SetValue stores it as text with its leading zeros.
                    workbook.NamedRanges.Add("Owner", workbook.Worksheet("Shop1").Range("B3"));
                    // Shop10 fails the anchored regex and gives no record; Summary is the one
                    // sheet the exact-name profile takes.
                    workbook.AddWorksheet("Shop10");
                    workbook.AddWorksheet("Summary");
                    workbook.SaveAs(path);
                }

                var records = accessor.ReadRecords(this.profile, path);

                var shopRecords = records[this.shops];
                Assert.Equal(new[] { "Shop1", "Shop2" }, shopRecords.Select(r => r.SourceWorksheetName));
                // Values come back as invariant strings: 10.0 becomes "10", and the date comes
                // back as its serial number.
                Assert.Equal("10", shopRecords[0].CellValues[this.amount]);
                Assert.Equal("20.5", shopRecords[1].CellValues[this.amount]);
                Assert.Equal("45292", shopRecords[1].CellValues[this.date]);
                Assert.Equal("007", shopRecords[1].CellValues[this.owner]);
                // A name that resolves nowhere still leaves a key, holding an empty string.
                Assert.Equal(string.Empty, shopRecords[0].CellValues[this.missing]);
                // The record keeps only the file name of the full path it was given.
                Assert.Equal("source.xlsx", records[this.summary].Single().SourceFileName);
            }
        }

        [Fact]
        public void AnUnreadableFileIsReportedAndGivesNoRecords()
        {
            var notificationService = new NotificationService();
            ServiceContainer.RegisterService<INotificationService>(notificationService);
            var messages = new List<string>();
            notificationService.NotificationRequired += (sender, e) => messages.Add(e.Message);

            using (var folder = new TestFolder())
            using (var accessor = new ExcelFileAccessor())
            {
                var path = folder.File("broken.xlsx");
                // Text under an .xlsx name cannot be opened as a workbook.
                File.WriteAllText(path, "not a workbook");

                Assert.Empty(accessor.ReadRecords(this.profile, path));
                Assert.Contains(messages, m => m.Contains("[broken.xlsx]"));
            }
        }

        [Theory]
        [InlineData(DataWritingDirection.TopToBottom)]
        [InlineData(DataWritingDirection.LeftToRight)]
        public void WriteRecordsLaysOutHeaderRecordsAndFunctionLine(DataWritingDirection direction)
        {
            var records = new List<IAggregationRecord>();
            foreach (var (file, amount) in new[] { ("a.xlsx", "10"), ("b.xlsx", "20.5") })
            {
                // Both records name worksheet Shop1 but come from different files, given with a
                // folder that the written file name drops.
                var record = new AggregationRecord(this.profile, this.shops, Path.Combine("in", file), "Shop1");
                record.CellValues[this.amount] = amount;
                // The date is given as a serial number string, as a read returns it.
                record.CellValues[this.date] = "45292";
                record.CellValues[this.owner] = "007";
                records.Add(record);
            }

            using (var folder = new TestFolder())
            using (var accessor = new ExcelFileAccessor())
            {
                var path = folder.File("result.xlsx");
                // Only the shop profile has records, so the result has one worksheet and Summary
                // gets none.
                accessor.WriteRecordsToExcelFile(this.profile, new Dictionary<IAggregationWorksheetProfile, List<IAggregationRecord>> { [this.shops] = records }, path, "en", direction);

                using (var workbook = new XLWorkbook(path))
                {
                    var worksheet = workbook.Worksheets.Single();
                    // Cell swaps line and position for LeftToRight just as the accessor's Address
                    // does.
                    IXLCell Cell(int line, int position) =>
                        direction == DataWritingDirection.TopToBottom ? worksheet.Cell(line, position) : worksheet.Cell(position, line);

                    Assert.Equal(new[] { "Amount", "Date", "Owner", "Nothing" }, Enumerable.Range(3, 4).Select(p => Cell(1, p).GetString()));
                    Assert.Equal("a.xlsx", Cell(2, 1).GetString());
                    Assert.Equal("Shop1", Cell(3, 2).GetString());
                    Assert.Equal(20.5, Cell(3, 3).GetDouble());
                    Assert.Equal(new DateTime(2024, 1, 1), Cell(2, 4).GetDateTime());
                    Assert.Equal("yyyy/mm/dd", Cell(2, 4).Style.NumberFormat.Format);
                    Assert.Equal(XLDataType.Text, Cell(2, 5).DataType);
                    Assert.Equal("@", Cell(2, 5).Style.NumberFormat.Format);
                    Assert.Equal("007", Cell(2, 5).GetString());
                    // Left to right a line is a column: Amount's values sit at B3 and C3 with the
                    // SUM in D3, and Nothing at position 6 averages B6:C6 although both cells are
                    // empty.
                    var sum = direction == DataWritingDirection.TopToBottom ? "SUM(C2:C3)" : "SUM(B3:C3)";
                    var average = direction == DataWritingDirection.TopToBottom ? "AVERAGE(F2:F3)" : "AVERAGE(B6:C6)";
                    Assert.Equal(sum, Cell(4, 3).FormulaA1);
                    Assert.Equal(average, Cell(4, 6).FormulaA1);
                    // Date's function is None, so its cell on the function line has no formula.
                    Assert.False(Cell(4, 4).HasFormula);
                }
            }
        }
    }
}
