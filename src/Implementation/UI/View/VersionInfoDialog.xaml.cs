/*
 * Shows a version dialog whose displayed version comes from the entry assembly's name, formatted
 * with Version.ToString, through the static EntryAssemblyVersion property.
 */
using System.Reflection;
using System.Windows;

namespace DataAggregator.Implementation.UI.View
{
    /// <summary>
    /// VersionInfoDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class VersionInfoDialog : Window
    {
        public VersionInfoDialog()
        {
            InitializeComponent();
        }
        /// <summary>
        ///     エントリアプリケーションのバージョン情報を取得します。
        /// </summary>
        /// <returns>エントリアプリケーションのバージョン情報。</returns>
        public static string EntryAssemblyVersion => Assembly.GetEntryAssembly().GetName().Version.ToString();
    }
}
