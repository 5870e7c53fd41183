/*
 * Reads and writes user settings through the application's Settings.Default store, substituting a
 * default when a stored value is missing or invalid. Setters call Save so a change persists at
 * once, and several of them return without saving when given null, empty or nonexistent-folder
 * input.
 */
using System;
using System.Globalization;
using System.IO;
using DataAggregator.Core.Aggregation;
using DataAggregator.Core.AppInfrastructure;
using DataAggregator.Properties;

namespace DataAggregator.Implementation.AppInfrastructure
{
    // 設定値管理クラス
    internal class SettingsService: ISettingsService
    {
        // 集計するExcelファイルが格納されているフォルダを取得する
        public string GetAggregationFolderPath()
        {
            var folderPath = Settings.Default.AggretationRootFolderPath;

            // A stored folder that no longer exists falls back to the user's Personal folder; this
            // fallback is returned but not saved.
            if (string.IsNullOrEmpty(folderPath) || !Directory.Exists(folderPath))
            {
                folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            return folderPath;
        }

        // 集計するExcelファイルが格納されているフォルダを設定する
        public void SetAggregationFolderPath(string folderPath)
        {
            // Only existing folders are stored; an invalid path leaves the previous setting
            // unchanged and raises no error.
            if (string.IsNullOrEmpty(folderPath) || !Directory.Exists(folderPath))
            {
                return;
            }

            Settings.Default.AggretationRootFolderPath = folderPath;
            Settings.Default.Save();
        }

        // UIのカルチャを取得する
        public CultureInfo GetUICulture()
        {
            var uiCulture = Settings.Default.UICulture;

            // Only ja-JP and en are ever returned: empty means ja-JP and any other value means en,
            // e.g. "fr-FR" yields en.
            if (string.IsNullOrEmpty(uiCulture))
            {
                return new CultureInfo("ja-JP");
            }
            else if (uiCulture != "ja-JP")
            {
                return new CultureInfo("en");
            }
            else
            {
                return new CultureInfo("ja-JP");
            }
        }

        // UIのカルチャを設定する
        public void SetUICulture(string cultureCode)
        {
            // Normalizes to the same two cultures GetUICulture supports, then reads back through
            // GetUICulture so the current thread matches what was stored; other threads keep their
            // culture.
            var uiCulture = cultureCode == "ja-JP" ? cultureCode : "en";

            Settings.Default.UICulture = uiCulture;
            Settings.Default.Save();

            System.Threading.Thread.CurrentThread.CurrentUICulture = GetUICulture();
        }

        // 集計プロファイルファイル名を取得する
        public string GetAggregationProfileFileName()
        {
            var fileNameOnly = Settings.Default.AggregationProfileFileName;

            // Null is normalized to an empty string, so callers never receive null.
            if (string.IsNullOrEmpty(fileNameOnly))
            {
                return string.Empty;
            }

            return fileNameOnly;
        }

        // 集計プロファイルファイル名を設定する
        public void SetAggregationProfileFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            Settings.Default.AggregationProfileFileName = fileName;
            Settings.Default.Save();
        }

        // 集計プロファイルの表示名のカルチャを取得する
        public string GetAggregationProfileVisibleNameCulture()
        {
            var cultureCode = Settings.Default.AggregationProfileVisibleNameCulture;

            if (string.IsNullOrEmpty(cultureCode))
            {
                return string.Empty;
            }

            return cultureCode;
        }

        // 集計プロファイルの表示名のカルチャを設定する
        public void SetAggregationProfileVisibleNameCulture(string cultureCode)
        {
            // Empty input is ignored, so this method can never clear a stored culture.
            if (string.IsNullOrEmpty(cultureCode))
            {
                return;
            }

            Settings.Default.AggregationProfileVisibleNameCulture = cultureCode;
            Settings.Default.Save();
        }

        // データの書込みの方向を取得する
        public DataWritingDirection GetDataWritingDirection()
        {
            var direction = Settings.Default.DataWritingDirection;

            if (string.IsNullOrEmpty(direction))
            {
                return DataWritingDirection.LeftToRight;
            }

            var dataWritingDirection = DataWritingDirection.LeftToRight;

            // A stored value that does not parse falls back to LeftToRight, just like a missing
            // one.
            if (!Enum.TryParse(direction, out dataWritingDirection))
            {
                return DataWritingDirection.LeftToRight;
            }

            return dataWritingDirection;
        }

        // データの書込みの方向を設定する
        public void SetDataWritingDirection(DataWritingDirection dataWritingDirection)
        {
            // Stored as the enum member name, which GetDataWritingDirection parses back.
            Settings.Default.DataWritingDirection = dataWritingDirection.ToString();
            Settings.Default.Save();
        }
    }
}
