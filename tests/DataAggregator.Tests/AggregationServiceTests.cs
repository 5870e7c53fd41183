/*
 * Checks that LoadAggregationProfiles keeps only the valid profile in the AggregationProfiles
 * folder beside the entry assembly and reports every file it rejects. Three bad files are written
 * there before loading and deleted afterwards whatever the outcome. The loaded profile's fields
 * are then compared one by one, and each rejected file's full path must show up in a notification.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DataAggregator.Core.Aggregation;
using DataAggregator.Core.AppInfrastructure;
using DataAggregator.Core.Notification;
using DataAggregator.Implementation.Aggregation;
using DataAggregator.Implementation.ExcelFileAccess;
using DataAggregator.Implementation.Notification;
using Xunit;

namespace DataAggregator.Tests
{
    public class AggregationServiceTests
    {
        [Fact]
        public void LoadingTakesTheSampleProfileAndReportsAndSkipsTheBadOnes()
        {
            var notificationService = new NotificationService();
            // ServiceContainer is reached through static calls, so this registration is shared
            // with other tests in the same process.
            ServiceContainer.RegisterService<INotificationService>(notificationService);
            var messages = new List<string>();
            notificationService.NotificationRequired += (sender, e) => messages.Add(e.Message);
            var profileFolder = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "AggregationProfiles");
            var notFittingSchema = Path.Combine(profileFolder, "NotFittingSchema.xml");
            var otherNamespace = Path.Combine(profileFolder, "OtherNamespace.xml");
            var notWellFormed = Path.Combine(profileFolder, "NotWellFormed.xml");
            // Three failures: the right namespace with an ExcelFile element the schema rejects, a
            // foreign namespace, and XML that is not well-formed.
            File.WriteAllText(notFittingSchema, "<AggregationProfile xmlns=\"urn:aggregationprofile-schema-v1\" Name=\"Bad\"><ExcelFile /></AggregationProfile>");
            File.WriteAllText(otherNamespace, "<AggregationProfile xmlns=\"urn:other\" Name=\"Other\" />");
            File.WriteAllText(notWellFormed, "<AggregationProfile");
            try
            {
                using (var excelFileAccessor = new ExcelFileAccessor())
                {
                    var aggregationService = new AggregationService(excelFileAccessor, new WaitingProgressService(), notificationService);
                    string[] profileFiles = null;
                    aggregationService.AggregationProfilesLoaded += (sender, e) => profileFiles = e.ProfileFilePathNames;

                    aggregationService.LoadAggregationProfiles();

                    // Single, so none of the three bad files yielded a profile.
                    var profile = Assert.Single(aggregationService.AggregationProfiles);
                    Assert.Equal("Sample sales report", profile.ProfileName);
                    Assert.Equal(new[] { "ja-JP", "en" }, profile.VisibleNameCultures);
                    Assert.Equal("^SalesReport", profile.ExcelFileProfile.FileFilterRegex.ToString());
                    var worksheet = Assert.Single(profile.ExcelFileProfile.WorksheetProfiles);
                    Assert.Equal("Report", worksheet.WorksheetName);
                    // Each cell profile is compared as Name:Type:Function, in profile order.
                    Assert.Equal(
                        new[] { "Staff:Text:None", "ReportDate:Date:None", "Sales:Number:Sum", "Visits:Number:Average" },
                        worksheet.CellProfiles.Select(c => $"{c.Name}:{c.CellValueType}:{c.AggregationFunctionType}"));
                    Assert.Equal("売上", worksheet.CellProfiles[2].GetVisibleName("ja-JP"));
                    // The event lists every file found, rejected ones included, so the three bad
                    // files and one more make four.
                    Assert.Equal(4, profileFiles.Length);
                    Assert.Contains(messages, m => m.Contains(notFittingSchema));
                    Assert.Contains(messages, m => m.Contains(otherNamespace));
                    Assert.Contains(messages, m => m.Contains(notWellFormed));
                }
            }
            finally
            {
                // Deleted even when an assertion fails, so later runs find only the files that
                // were there before.
                File.Delete(notFittingSchema);
                File.Delete(otherNamespace);
                File.Delete(notWellFormed);
            }
        }
    }
}
