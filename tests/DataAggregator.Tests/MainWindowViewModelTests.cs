/*
 * Drives MainWindowViewModel against the real notification, settings, aggregation and Excel
 * services, with only progress replaced by WaitingProgressService so that aggregation finishes
 * before the assertions run. Each test gets fresh service instances. Settings.Default, the static
 * ServiceContainer and the default UI culture are process-wide, though, so values one test stores
 * stay visible to later ones, and Dispose resets only the culture. The aggregation tests build
 * small workbooks with WriteSalesReport inside a TestFolder and read the result back with
 * ClosedXML.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ClosedXML.Excel;
using DataAggregator.Core.Aggregation;
using DataAggregator.Core.AppInfrastructure;
using DataAggregator.Core.Notification;
using DataAggregator.Implementation.Aggregation;
using DataAggregator.Implementation.AppInfrastructure;
using DataAggregator.Implementation.ExcelFileAccess;
using DataAggregator.Implementation.Notification;
using DataAggregator.Implementation.UI.ViewModel;
using DataAggregator.Properties;
using Xunit;

namespace DataAggregator.Tests
{
    /// <summary>
    /// The view model over the services as Bootstrapper joins them, with the sample profile
    /// beside the test executable. Only the progress service is the waiting one of the tests.
    /// </summary>
    public class MainWindowViewModelTests : IDisposable
    {
        private readonly NotificationService notificationService = new NotificationService();
        private readonly SettingsService settingsService = new SettingsService();
        private readonly WaitingProgressService progressService = new WaitingProgressService();
        private readonly ExcelFileAccessor excelFileAccessor = new ExcelFileAccessor();
        private readonly AggregationService aggregationService;
        private readonly MainWindowViewModel viewModel;

        public MainWindowViewModelTests()
        {
            // ServiceContainer is static, so each test instance registers its own notification and
            // settings services there; these are the same objects passed to the constructors
            // below.
            ServiceContainer.RegisterService<INotificationService>(this.notificationService);
            ServiceContainer.RegisterService<ISettingsService>(this.settingsService);
            this.aggregationService = new AggregationService(this.excelFileAccessor, this.progressService, this.notificationService);
            this.viewModel = new MainWindowViewModel(this.notificationService, this.settingsService, this.aggregationService);
        }

        public void Dispose()
        {
            this.excelFileAccessor.Dispose();
            // The aggregation test sets the process default UI culture to English; clearing it
            // keeps that from carrying over.
            CultureInfo.DefaultThreadCurrentUICulture = null;
        }

        [Fact]
        public void SwitchingTheLanguageStoresItAndReraisesTheLabels()
        {
            var raised = new List<string>();
            // Every raised property name is collected so that the check below only asks for a
            // subset, and other properties may also be raised.
            this.viewModel.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            this.viewModel.SelectedUICultureCode = "en";

            Assert.Equal("en", Settings.Default.UICulture);
            Assert.Equal("Language", this.viewModel.LanguageSelectionLabel);
            Assert.Equal("Open file location", this.viewModel.OpenFileLocationMenuText);
            Assert.Subset(new HashSet<string>(raised), new HashSet<string> { "LanguageSelectionLabel", "DataWritingDirectionLabel", "OpenFileLocationMenuText", "ApplicationName" });

            // Switching to ja-JP must turn the same label into its Japanese text, so the switch
            // works in both directions.
            this.viewModel.SelectedUICultureCode = "ja-JP";

            Assert.Equal("言語選択", this.viewModel.LanguageSelectionLabel);
        }

        [Fact]
        public void TheChosenProfileAndCultureAreStoredAndRestoredAtTheNextStart()
        {
            // With no stored profile or culture, loading chooses the sample profile itself and
            // writes its file name back to settings.
            Settings.Default.AggregationProfileFileName = string.Empty;
            Settings.Default.AggregationProfileVisibleNameCulture = string.Empty;

            this.aggregationService.LoadAggregationProfiles();

            Assert.Equal("Sample sales report", this.viewModel.SelectedAggregationProfile.ProfileName);
            Assert.Equal("SampleSalesReport.xml", this.settingsService.GetAggregationProfileFileName());
            // The profile offers two visible-name cultures in this order, and with nothing stored
            // the first, ja-JP, is selected.
            Assert.Equal(new[] { "ja-JP", "en" }, this.viewModel.AggregationVisibleNameCultures);
            Assert.Equal("ja-JP", this.viewModel.SelectedAggregationVisibleNameCulture);

            // Choosing en stores it, so a second service and view model built on the same
            // SettingsService restore both the profile file and en after loading.
            this.viewModel.SelectedAggregationVisibleNameCulture = "en";
            var nextAggregationService = new AggregationService(this.excelFileAccessor, this.progressService, this.notificationService);
            var nextViewModel = new MainWindowViewModel(this.notificationService, this.settingsService, nextAggregationService);
            nextAggregationService.LoadAggregationProfiles();

            Assert.Equal("SampleSalesReport.xml", nextViewModel.SelectedAggregationProfile.ProfileFileName);
            Assert.Equal("en", nextViewModel.SelectedAggregationVisibleNameCulture);
        }

        [Fact]
        public void TheWritingDirectionIsStoredAndRestoredWhenTheWindowLoads()
        {
            this.viewModel.SelectedDataWritingDirection = DataWritingDirection.LeftToRight;

            // A newly built view model shows TopToBottom until OnMainWindowLoaded runs; only then
            // is the stored LeftToRight read back.
            var nextViewModel = new MainWindowViewModel(this.notificationService, this.settingsService, this.aggregationService);
            Assert.Equal(DataWritingDirection.TopToBottom, nextViewModel.SelectedDataWritingDirection);
            nextViewModel.OnMainWindowLoaded();

            Assert.Equal(DataWritingDirection.LeftToRight, nextViewModel.SelectedDataWritingDirection);
            Assert.StartsWith(Resources.QuickGuideText, nextViewModel.NotificationText);
        }

        [Fact]
        public void AFolderIsTakenFromTheFolderDialogOrTypedInWhenItExists()
        {
            using (var folder = new TestFolder())
            {
                var subfolder = Directory.CreateDirectory(folder.File("sub")).FullName;

                // The folder dialog is passed in as a function from the current folder to the
                // chosen one; here it returns folder.Path, which becomes the target.
                this.viewModel.ExecuteSelectAggregationFolder(current => folder.Path);
                Assert.Equal(folder.Path, this.viewModel.AggregationTargetFolder);

                // A typed path that does not exist is rejected, and the property keeps the
                // previous folder.
                this.viewModel.AggregationTargetFolder = folder.File("missing");
                Assert.Equal(folder.Path, this.viewModel.AggregationTargetFolder);

                this.viewModel.AggregationTargetFolder = subfolder;
                Assert.Equal(subfolder, this.settingsService.GetAggregationFolderPath());
            }
        }

        [Fact]
        public void TheLogDropsItsOldestThousandLinesPastTenThousandAndClears()
        {
            this.notificationService.Notify(string.Join("\r\n", Enumerable.Range(0, 10001).Select(i => $"line {i}")));
            this.notificationService.Notify("last");

            Assert.StartsWith("line 1000\r\n", this.viewModel.NotificationText);
            Assert.EndsWith("line 10000\r\nlast\r\n", this.viewModel.NotificationText);

            this.viewModel.ExecuteClearNotification();

            Assert.Equal(string.Empty, this.viewModel.NotificationText);
        }

        [Fact]
        public void AggregateWritesEveryMatchingWorkbookIntoOneResult()
        {
            // An English UI culture makes the aggregation messages come out in English, so their
            // wording can be matched.
            CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("en");
            using (var folder = new TestFolder())
            {
                // Three workbooks match the profile's file pattern, one of them in a subfolder,
                // and Notes.xlsx does not; Carol's record is expected, so subfolders are searched
                // too.
                WriteSalesReport(folder.File("SalesReport_01.xlsx"), "Alice", 100, 3);
                WriteSalesReport(folder.File("SalesReport_02.xlsx"), "Bob", 250.5, 5);
                WriteSalesReport(folder.File("Notes.xlsx"), "Nobody", 1, 1);
                Directory.CreateDirectory(folder.File("sub"));
                WriteSalesReport(folder.File(Path.Combine("sub", "SalesReport_03.xlsx")), "Carol", 50, 4);
                var resultPath = Path.Combine(Path.GetTempPath(), "DataAggregator.Tests", Guid.NewGuid().ToString("N") + ".xlsx");

                this.aggregationService.LoadAggregationProfiles();
                this.viewModel.SelectedAggregationVisibleNameCulture = "en";
                this.viewModel.SelectedDataWritingDirection = DataWritingDirection.TopToBottom;
                this.viewModel.AggregationTargetFolder = folder.Path;
                // The save dialog is a function returning the result path; the run is complete
                // when this call returns because WaitingProgressService waits for the worker.
                this.viewModel.ExecuteAggregate(() => resultPath);

                Assert.Equal(resultPath, this.viewModel.LastAggragationResultFilePathName);
                // Four files are seen, Notes.xlsx included, but only three records are collected
                // and written, one per matching workbook.
                Assert.Contains("(4 files)", this.viewModel.NotificationText);
                Assert.Contains("(records collected: 3)", this.viewModel.NotificationText);
                Assert.Contains("(records written: 3)", this.viewModel.NotificationText);
                // Exactly one log line names the skipped Notes.xlsx; it must show the ^SalesReport
                // pattern and no unfilled {0}, {1} or {2} placeholder.
                var skippedLine = Assert.Single(this.viewModel.NotificationText.Split('\n'), line => line.Contains("Notes.xlsx"));
                Assert.Contains("^SalesReport", skippedLine);
                Assert.DoesNotMatch(@"\{[012]\}", skippedLine);
                using (var workbook = new XLWorkbook(resultPath))
                {
                    var worksheet = workbook.Worksheet("Report");
                    // Top-to-bottom writing puts the English visible names in C1:F1 and one record
                    // per row in rows 2 to 4; names are sorted before comparing, so row order is
                    // not checked.
                    Assert.Equal(new[] { "Staff", "Report date", "Sales", "Visits" }, worksheet.Range("C1:F1").Cells().Select(c => c.GetString()));
                    Assert.Equal(
                        new[] { "Alice", "Bob", "Carol" },
                        worksheet.Range("C2:C4").Cells().Select(c => c.GetString()).OrderBy(s => s));
                    Assert.Equal(new DateTime(2024, 4, 1), worksheet.Cell("D2").GetDateTime());
                    // Row 5 holds the formulas: Sales sums 100 + 250.5 + 50 = 400.5, and Visits
                    // averages (3 + 5 + 4) / 3 = 4.
                    Assert.Equal("SUM(E2:E4)", worksheet.Cell("E5").FormulaA1);
                    Assert.Equal(400.5, worksheet.Cell("E5").GetDouble());
                    Assert.Equal("AVERAGE(F2:F4)", worksheet.Cell("F5").FormulaA1);
                    Assert.Equal(4.0, worksheet.Cell("F5").GetDouble());
                }

                File.Delete(resultPath);
            }
        }

        [Fact]
        public void ACancelledAggregationWritesNoResultAndSaysSo()
        {
            using (var folder = new TestFolder())
            {
                WriteSalesReport(folder.File("SalesReport_01.xlsx"), "Alice", 100, 3);
                // CancelFirst makes WaitingProgressService request cancellation before the
                // aggregation task starts.
                this.progressService.CancelFirst = true;
                this.aggregationService.LoadAggregationProfiles();

                // With the run cancelled, no file may appear at the output path, and the view
                // model still shows --- as the last result name.
                this.aggregationService.Aggregate(this.viewModel.SelectedAggregationProfile, folder.Path, folder.File("result.xlsx"), "en", DataWritingDirection.TopToBottom);

                Assert.False(File.Exists(folder.File("result.xlsx")));
                Assert.Equal("---", this.viewModel.LastAggregationResultFileName);
                // The cancel message contains the %%DateTime%% token, which Notify replaces with
                // the current time; escaping the resource and swapping the token for .* lets the
                // pattern match any time.
                var cancelled = Regex.Escape(Resources.AggregationService_Cancelled).Replace("%%DateTime%%", ".*");
                Assert.Matches(cancelled, this.viewModel.NotificationText);
            }
        }

        /// <summary>
        /// Puts Staff, ReportDate, Sales and Visits into B1 to B4 of a sheet named Report, and
        /// gives each cell a workbook-level named range of the same name; the report date is the
        /// same in every file.
        /// </summary>
        private static void WriteSalesReport(string path, string staff, double sales, double visits)
        {
            using (var workbook = new XLWorkbook())
            {
                var worksheet = workbook.AddWorksheet("Report");
                foreach (var (name, address, value) in new (string, string, object)[]
                {
                    ("Staff", "B1", staff), ("ReportDate", "B2", new DateTime(2024, 4, 1)), ("Sales", "B3", sales), ("Visits", "B4", visits)
                })
                {
                    worksheet.Cell(address).Value = value;
                    workbook.NamedRanges.Add(name, worksheet.Range(address));
                }

                workbook.SaveAs(path);
            }
        }
    }
}
