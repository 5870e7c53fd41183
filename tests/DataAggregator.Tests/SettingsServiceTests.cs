/*
 * Checks how SettingsService normalises what it keeps in Settings.Default: the UI culture is
 * limited to ja-JP or en, empty or missing folders are not stored, and an unreadable writing
 * direction falls back to a default. Settings.Default is process-wide, so each test first sets the
 * values it depends on.
 */
using System.IO;
using DataAggregator.Core.Aggregation;
using DataAggregator.Implementation.AppInfrastructure;
using DataAggregator.Properties;
using Xunit;

namespace DataAggregator.Tests
{
    public class SettingsServiceTests
    {
        private readonly SettingsService settingsService = new SettingsService();

        [Fact]
        public void TheStoredUICultureIsJapaneseOrEnglish()
        {
            // With nothing stored, ja-JP is the default.
            Settings.Default.UICulture = string.Empty;
            Assert.Equal("ja-JP", this.settingsService.GetUICulture().Name);

            // Any other culture, such as fr-FR, is stored and returned as en.
            this.settingsService.SetUICulture("fr-FR");
            Assert.Equal("en", Settings.Default.UICulture);
            Assert.Equal("en", this.settingsService.GetUICulture().Name);

            this.settingsService.SetUICulture("ja-JP");
            Assert.Equal("ja-JP", this.settingsService.GetUICulture().Name);
        }

        [Fact]
        public void AnEmptyOrMissingFolderIsIgnored()
        {
            using (var folder = new TestFolder())
            {
                this.settingsService.SetAggregationFolderPath(folder.Path);
                // Neither the empty string nor a path that does not exist replaces the folder
                // stored first.
                this.settingsService.SetAggregationFolderPath(string.Empty);
                this.settingsService.SetAggregationFolderPath(Path.Combine(folder.Path, "missing"));

                Assert.Equal(folder.Path, this.settingsService.GetAggregationFolderPath());
            }
        }

        [Fact]
        public void AnUnknownStoredDirectionFallsBackToLeftToRight()
        {
            this.settingsService.SetDataWritingDirection(DataWritingDirection.TopToBottom);
            Assert.Equal(DataWritingDirection.TopToBottom, this.settingsService.GetDataWritingDirection());

            // A stored string that names no DataWritingDirection value reads back as LeftToRight.
            Settings.Default.DataWritingDirection = "Diagonal";
            Assert.Equal(DataWritingDirection.LeftToRight, this.settingsService.GetDataWritingDirection());
        }
    }
}
