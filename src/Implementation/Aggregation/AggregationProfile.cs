/*
 * Bundles what one aggregation profile file defines: its namespace and name, the cultures offered
 * for display names, and the Excel file profile holding the worksheet profiles. All five
 * constructor arguments must be non-null, but nothing else is checked, so an empty string or an
 * empty culture array is accepted as is.
 */
using System;
using DataAggregator.Core.Aggregation;
using System.IO;

namespace DataAggregator.Implementation.Aggregation
{
    // アグリゲーションのプロファイル
    internal class AggregationProfile : IAggregationProfile
    {
        // ctor
        public AggregationProfile(
                string profileFilePathName,
                string profileNamespace,
                string profileName,
                string[] visibleNameCultures,
                IAggregationExcelFileProfile excelFileProfile
            )
        {
            if (profileFilePathName == null)
            {
                throw new ArgumentNullException(nameof(profileFilePathName));
            }

            if (profileNamespace == null)
            {
                throw new ArgumentNullException(nameof(profileNamespace));
            }

            if (profileName == null)
            {
                throw new ArgumentNullException(nameof(profileName));
            }

            if (visibleNameCultures == null)
            {
                throw new ArgumentNullException(nameof(visibleNameCultures));
            }

            if (excelFileProfile == null)
            {
                throw new ArgumentNullException(nameof(excelFileProfile));
            }

            // Only the file name part of the path is kept, e.g. "profiles/sales.xml" becomes
            // "sales.xml", so the directory cannot be recovered from this object.
            this.ProfileFileName = Path.GetFileName(profileFilePathName);
            this.ProfileNamespace = profileNamespace;
            this.ProfileName = profileName;
            this.VisibleNameCultures = visibleNameCultures;
            this.ExcelFileProfile = excelFileProfile;
        }

        // プロファイルファイル名
        public string ProfileFileName { get; }

        // プロファイルの名前空間
        public string ProfileNamespace { get; }

        // プロファイル名
        public string ProfileName { get; }

        // プロファイルにおける表示名のカルチャ
        public string[] VisibleNameCultures { get; }

        // プロファイルにおけるExcelファイルのプロファイル
        public IAggregationExcelFileProfile ExcelFileProfile { get; }
    }
}
