/*
 * Connects the main window's routed commands to an IMainWindowViewModel taken from DataContext.
 * Each execute request and each can-execute query goes to the view model method with the matching
 * name, and the folder and save-file choices are handed over as dialog callbacks. Once the window
 * has loaded, it adds a separator, a help item and a version item to the native system menu. It
 * also hooks the window procedure so that clicking those items opens the manual or a version
 * dialog. When SelectedUICultureCode changes, the two item captions are read again from resources.
 * Notification requests from the view model are queued on the dispatcher and shown as modal
 * dialogs.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

using Microsoft.Win32;

using DataAggregator.Core.UI.ViewModel;
using DataAggregator.Core.Notification;
using DataAggregator.Core.Aggregation;
using WinForms = System.Windows.Forms;

namespace DataAggregator.Implementation.UI.View {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {
        #region routed commands
        /// <summary>
        /// Static so that markup can refer to them, but only SetupCommands gives them handlers, and
        /// those bindings sit on this window's CommandBindings. They therefore take effect only for
        /// command sources inside this window.
        /// </summary>
        public static RoutedCommand OpenAggregationProfileFolderCommand { get; } = new RoutedCommand();
        public static RoutedCommand SelectFolderCommand { get; } = new RoutedCommand();
        public static RoutedCommand MoveFocusCommand { get; } = new RoutedCommand();
        public static RoutedCommand AggregateCommand { get; } = new RoutedCommand();

        /// <summary>
        /// These follow the same pattern as the commands above: each is bound in SetupCommands and
        /// forwards to the view model method with the matching name.
        /// </summary>
        public static RoutedCommand OpenLinkExcelFileCommand { get; } = new RoutedCommand();
        public static RoutedCommand OpenLinkFolderCommand { get; } = new RoutedCommand();
        public static RoutedCommand ClearNotificationCommand { get; } = new RoutedCommand();
        #endregion

        #region customized system menu items
        /// <summary>
        /// The user32 imports get the window's system menu and then insert items or relabel them by
        /// position.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool InsertMenu(IntPtr hMenu, uint uPosition, uint uFlags, uint uIDNewItem, string lpNewItem);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool ModifyMenu(IntPtr hMenu, uint uPosition, uint uFlags, uint uIDNewItem, string lpNewItem);

        /// <summary>
        /// Windows sends WM_SYSCOMMAND when a system menu item is chosen, and its wParam carries
        /// the item ID. CustomWin32WndProc compares that ID with the two custom IDs below.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x112;
        private const int MF_SEPARATOR = 0x0800;
        /// <summary>
        /// With MF_BYPOSITION, uPosition is read as a zero-based index into the menu rather than as
        /// an item ID.
        /// </summary>
        private const int MF_BYPOSITION = 0x0400;
        /// <summary>
        /// These IDs are passed to InsertMenu and ModifyMenu and matched in CustomWin32WndProc, so
        /// they must stay distinct from each other and from the other system command IDs.
        /// </summary>
        private const int HelpCustomSysMenuID = 1000;
        private const int VersionInfoCustomSysMenuID = 1001;

        /// <summary>
        /// A new WindowInteropHelper is created on every read. Its handle is zero until the native
        /// window exists, which is why the menu setup waits for Loaded.
        /// </summary>
        private IntPtr W32WindowHandle => new System.Windows.Interop.WindowInteropHelper(this).Handle;

        /// <summary>
        /// The hook is static, so it reaches the view model and the dialog owner through
        /// Application.Current.MainWindow, not through the window whose handle received the
        /// message.
        /// </summary>
        private static IntPtr CustomWin32WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) {
            if (msg == MainWindow.WM_SYSCOMMAND) {
                switch (wParam.ToInt32()) {
                case MainWindow.HelpCustomSysMenuID:
                    (System.Windows.Application.Current.MainWindow.DataContext as IMainWindowViewModel)
                        ?.OpenManualFile();
                    // Marking the message handled keeps it away from default processing once the
                    // custom item's action has run.
                    handled = true;
                    return IntPtr.Zero;
                case MainWindow.VersionInfoCustomSysMenuID:
                    // ShowDialog blocks inside the hook until the version dialog, centred over the
                    // main window, is closed.
                    VersionInfoDialog dialog = new VersionInfoDialog() {
                        Owner = System.Windows.Application.Current.MainWindow,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner
                    };
                    dialog.ShowDialog();
                    handled = true;
                    return IntPtr.Zero;
                // Any other system command leaves handled false, so Windows and WPF go on
                // processing it as usual.
                default:
                    return IntPtr.Zero;
                }
            }
            return IntPtr.Zero;
        }
        #endregion

        /// <summary>
        /// Set only by the DataContextChanged handler. It is null until a view model is assigned,
        /// which is why every command handler checks it first.
        /// </summary>
        IMainWindowViewModel mainWindowViewModel;


        public MainWindow() {
            this.SetupCommands();

            this.InitializeComponent();

            // Only DataContext changes made after this subscription are seen, so a view model must
            // be assigned after construction to get wired up.
            this.DataContextChanged += (sender, args) => {
                #region cleanup former view model
                // Unhooks the old view model so that it no longer opens dialogs or triggers menu
                // relabelling for this window.
                if (args.OldValue is IMainWindowViewModel formerViewModel) {
                    formerViewModel.DialogNotificationRequired -= this.OnDialogNotificationRequired;
                    this.mainWindowViewModel.PropertyChanged -= this.OnMainWindowViewModelPropertyChanged;
                }
                #endregion
                #region setupt new view model
                // A null or non-view-model DataContext throws, so clearing DataContext is not
                // supported.
                if (!(args.NewValue is IMainWindowViewModel viewModel)) {
                    throw new ArgumentException("Assigned DataContext object is not an IMainWindowViewModel", nameof(args));
                }

                this.mainWindowViewModel = viewModel;
                this.mainWindowViewModel.DialogNotificationRequired += this.OnDialogNotificationRequired;
                this.mainWindowViewModel.PropertyChanged += this.OnMainWindowViewModelPropertyChanged;
                #endregion
            };
        }

        private void OnDialogNotificationRequired(object sender, NotificationRequiredEventArgs e) {
            // BeginInvoke queues the dialog and returns at once, so the event raiser is never
            // blocked and the dialog is built on the dispatcher thread.
            Application.Current.Dispatcher.BeginInvoke(
                new Action(
                    () => {
                        // The title is read when the queued action runs, so it reflects the view
                        // model assigned at that moment.
                        NotificationDialog dialog = new NotificationDialog() {
                            Title = this.mainWindowViewModel.ApplicationName,
                            NotificationMessage = e.Message,
                            Owner = this,
                            WindowStartupLocation = WindowStartupLocation.CenterOwner
                        };
                        dialog.ShowDialog();
                    }));
        }

        #region event handlers
        /// <summary>
        /// Loaded comes after the native window exists, so the system menu changes are made before
        /// the view model runs its own load step.
        /// </summary>
        private void OnMainWindowLoaded(object sender, RoutedEventArgs e) {
            this.AddCustomSystemContextMenuItems();

            this.mainWindowViewModel.OnMainWindowLoaded();
        }

        private void OnMainWindowViewModelPropertyChanged(object sender, PropertyChangedEventArgs e) {
            // Only a culture change matters here, because the custom menu captions are the only
            // text this class sets natively.
            switch (e.PropertyName) {
            case nameof(IMainWindowViewModel.SelectedUICultureCode):
                this.UpdateCustomSystemMenuWithCurrentCultureResourceText();
                break;
            }
        }

        private void AddCustomSystemContextMenuItems() {
            IntPtr hsysMenu = GetSystemMenu(this.W32WindowHandle, false);
            // Inserting by position pushes later items down, so inserting at 5, then 6, then 7
            // puts the separator, help and version entries next to each other in that order.
            InsertMenu(hsysMenu, 0x05, MainWindow.MF_SEPARATOR | MainWindow.MF_BYPOSITION, 0, string.Empty);
            // The caption is read from resources at this moment, in whatever resource culture is
            // then in effect.
            InsertMenu(hsysMenu, 0x06, MainWindow.MF_BYPOSITION, MainWindow.HelpCustomSysMenuID, DataAggregator.Properties.Resources.HelpMenuItemText);
            InsertMenu(hsysMenu, 0x07, MainWindow.MF_BYPOSITION, MainWindow.VersionInfoCustomSysMenuID, DataAggregator.Properties.Resources.VersionInfoMenuItemText);

            // FromHwnd returns null when no WPF source wraps the handle. In that case the items
            // still appear, but clicking them goes unhandled.
            var hsource = System.Windows.Interop.HwndSource.FromHwnd(this.W32WindowHandle);
            hsource?.AddHook(new System.Windows.Interop.HwndSourceHook(CustomWin32WndProc));
        }

        /// <summary>
        /// Relabels the entries at positions 6 and 7, so it relies on no other menu change having
        /// shifted them since AddCustomSystemContextMenuItems ran.
        /// </summary>
        private void UpdateCustomSystemMenuWithCurrentCultureResourceText() {
            IntPtr hsysMenu = GetSystemMenu(this.W32WindowHandle, false);
            ModifyMenu(hsysMenu, 0x06, MainWindow.MF_BYPOSITION, MainWindow.HelpCustomSysMenuID, DataAggregator.Properties.Resources.HelpMenuItemText);
            ModifyMenu(hsysMenu, 0x07, MainWindow.MF_BYPOSITION, MainWindow.VersionInfoCustomSysMenuID, DataAggregator.Properties.Resources.VersionInfoMenuItemText);
        }
        #endregion

        #region commands handling
        /// <summary>
        /// Each binding pairs an Executed handler with a CanExecute handler. Command sources are
        /// disabled whenever CanExecute reports false.
        /// </summary>
        private void SetupCommands() {
            this.CommandBindings.Add(
                new CommandBinding(
                    MainWindow.OpenAggregationProfileFolderCommand,
                    this.OpenAggregationProfileFolder,
                    this.CanOpenAggregationProfileFolder
                ));

            this.CommandBindings.Add(
                new CommandBinding(
                    MainWindow.SelectFolderCommand,
                    this.SelectFolder,
                    this.CanSelectFolder
                ));

            // This binding has no CanExecute handler, so WPF treats MoveFocus as executable
            // whenever the binding is reached.
            this.CommandBindings.Add(
                new CommandBinding(
                    MainWindow.MoveFocusCommand,
                    this.MoveFocus
                ));

            this.CommandBindings.Add(
                new CommandBinding(
                    MainWindow.AggregateCommand,
                    this.Aggregate,
                    this.CanAggregate
                ));
            
            this.CommandBindings.Add(
                new CommandBinding(
                    MainWindow.OpenLinkExcelFileCommand,
                    this.OpenLinkExcelFile,
                    this.CanOpenLinkExcelFile
                ));

            this.CommandBindings.Add(
                new CommandBinding(
                    MainWindow.OpenLinkFolderCommand,
                    this.OpenLinkFolder,
                    this.CanOpenLinkFolder
                ));

            this.CommandBindings.Add(
                new CommandBinding(
                    MainWindow.ClearNotificationCommand,
                    this.ClearNotification,
                    this.CanClearNotification
                ));
        }

        /// <summary>
        /// Repeats the view model's CanExecute test, so a request arriving while the view model
        /// refuses it does nothing.
        /// </summary>
        private void OpenAggregationProfileFolder(object sender, ExecutedRoutedEventArgs e) {
            if (this.mainWindowViewModel == null || !this.mainWindowViewModel.CanExecuteOpenAggregationProfileFolder()) {
                return;
            }

            this.mainWindowViewModel.ExecuteOpenAggregationProfileFolder();
        }

        private void CanOpenAggregationProfileFolder(object sender, CanExecuteRoutedEventArgs e) {
            e.CanExecute = this.mainWindowViewModel != null && this.mainWindowViewModel.CanExecuteOpenAggregationProfileFolder();
        }

        private void SelectFolder(object sender, ExecutedRoutedEventArgs e) {
            if (this.mainWindowViewModel == null || !this.mainWindowViewModel.CanExecuteSelectAggregationFolder()) {
                return;
            }

            // The view model supplies the current folder to this callback and gets back the folder
            // to use.
            this.mainWindowViewModel.ExecuteSelectAggregationFolder(
                (currentAggregationFolder) => {
                    using (var folderBrowserDialog = new WinForms.FolderBrowserDialog()) {
                        // The dialog starts at the current folder only if that folder exists;
                        // otherwise it opens at its default location.
                        if (!string.IsNullOrEmpty(currentAggregationFolder) && System.IO.Directory.Exists(currentAggregationFolder)) {
                            folderBrowserDialog.SelectedPath = currentAggregationFolder;
                        }
                        // FolderBrowserDialog needs a WinForms IWin32Window owner. Wrapping this
                        // window's handle in a NativeWindow makes the dialog modal to it, and
                        // ReleaseHandle detaches the wrapper afterwards.
                        var win32Window = new WinForms.NativeWindow();
                        win32Window.AssignHandle(new System.Windows.Interop.WindowInteropHelper(this).Handle);
                        var dialogResult = folderBrowserDialog.ShowDialog(win32Window);
                        win32Window.ReleaseHandle();
                        if (dialogResult == WinForms.DialogResult.OK) {
                            return folderBrowserDialog.SelectedPath;
                        }

                        // On cancel, the current folder is returned unchanged, so the callback
                        // never returns a folder the user did not pick unless it is the current
                        // one.
                        return currentAggregationFolder;
                    }
                });
        }

        private void CanSelectFolder(object sender, CanExecuteRoutedEventArgs e) {
            e.CanExecute = this.mainWindowViewModel != null && this.mainWindowViewModel.CanExecuteSelectAggregationFolder();
        }

        private void MoveFocus(object sender, ExecutedRoutedEventArgs e) {
            // Sources that are not FrameworkElements are ignored, because the null-conditional
            // call below then does nothing.
            FrameworkElement fe = e.Source as FrameworkElement;

            fe?.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        private void Aggregate(object sender, ExecutedRoutedEventArgs e) {
            if (this.mainWindowViewModel == null || !this.mainWindowViewModel.CanExecuteAggregate()) {
                return;
            }

            // The callback returns the chosen path, or null when the dialog is cancelled or
            // closed. ShowDialog returns a nullable bool, and anything other than true counts as a
            // cancel.
            this.mainWindowViewModel.ExecuteAggregate(
                () => {
                    Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
                    // Filter requires "description|pattern" pairs, so a badly shaped resource
                    // string makes this setter throw ArgumentException.
                    saveFileDialog.Filter = DataAggregator.Properties.Resources.SaveFileDialogFilterText;
                    if (saveFileDialog.ShowDialog() != true) {
                        return null;
                    }
                    return saveFileDialog.FileName;
                });
        }

        private void CanAggregate(object sender, CanExecuteRoutedEventArgs e) {
            e.CanExecute = this.mainWindowViewModel != null && this.mainWindowViewModel.CanExecuteAggregate();
        }
        
        private void OpenLinkExcelFile(object sender, ExecutedRoutedEventArgs e) {
            if (this.mainWindowViewModel == null || !this.mainWindowViewModel.CanExecuteOpenLinkExcelFile()) {
                return;
            }

            this.mainWindowViewModel.ExecuteOpenLinkExcelFile();
        }

        private void CanOpenLinkExcelFile(object sender, CanExecuteRoutedEventArgs e) {
            e.CanExecute = this.mainWindowViewModel != null && this.mainWindowViewModel.CanExecuteOpenLinkExcelFile();
        }

        private void OpenLinkFolder(object sender, ExecutedRoutedEventArgs e) {
            if (this.mainWindowViewModel == null || !this.mainWindowViewModel.CanExecuteOpenLinkFolder()) {
                return;
            }

            this.mainWindowViewModel.ExecuteOpenLinkFolder();
        }

        private void CanOpenLinkFolder(object sender, CanExecuteRoutedEventArgs e) {
            e.CanExecute = this.mainWindowViewModel != null && this.mainWindowViewModel.CanExecuteOpenLinkFolder();
        }

        /// <summary>
        /// Same guard as the other command handlers: nothing happens without a view model or while
        /// it reports that clearing is not allowed.
        /// </summary>
        private void ClearNotification(object sender, ExecutedRoutedEventArgs e) {
            if (this.mainWindowViewModel == null || !this.mainWindowViewModel.CanExecuteClearNotification()) {
                return;
            }

            this.mainWindowViewModel.ExecuteClearNotification();
        }

        private void CanClearNotification(object sender, CanExecuteRoutedEventArgs e) {
            e.CanExecute = this.mainWindowViewModel != null && this.mainWindowViewModel.CanExecuteClearNotification();
        }
        #endregion

        /// <summary>
        /// 表示更新があるたびに最終行にスクロールを移動します
        /// </summary>
        private void OnNotificationTextBoxTextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e) {
            (sender as System.Windows.Controls.TextBox)?.ScrollToEnd();
        }
    }

    /// <summary>
    /// Turns a DataWritingDirection value into its localized caption for display in the combo box.
    /// </summary>
    public class DataWritingDirectionComboBoxItemConverter : System.Windows.Data.IValueConverter {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            DataWritingDirection dataWritingDirection;
            // Unboxing fails for null or for any value that is not a DataWritingDirection. The
            // catch then makes the converter show an empty caption instead of throwing.
            try {
                dataWritingDirection = (DataWritingDirection)value;
            }
            catch (Exception) {
                return string.Empty;
            }

            // Any enum value other than the two handled below keeps this empty caption.
            string stringCaption = string.Empty;
            switch (dataWritingDirection) {
            case DataWritingDirection.TopToBottom:
                stringCaption = DataAggregator.Properties.Resources.DataWritingDirection_Vertical;
                break;
            case DataWritingDirection.LeftToRight:
                stringCaption = DataAggregator.Properties.Resources.DataWritingDirection_Horizontal;
                break;
            }

            return stringCaption;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            return null;
        }
    }
}
