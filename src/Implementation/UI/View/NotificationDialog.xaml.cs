/*
 * Code-behind of a dialog window whose NotificationMessage reads and writes the text block's Text
 * directly, keeping no copy of its own.
 */
using System.Windows;

namespace DataAggregator.Implementation.UI.View
{
    /// <summary>
    /// NotificationDialog.xaml の相互作用ロジック
    /// </summary>
    public partial class NotificationDialog : Window
    {
        public NotificationDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        ///     表示するメッセージ
        /// </summary>
        public string NotificationMessage
        {
            get => NotificationMessageTextBlock.Text;
            set => NotificationMessageTextBlock.Text = value;
        }
    }
}
