/*
 * Declares the main window's binding surface: localized label texts, the selectable UI cultures,
 * aggregation profiles, visible-name cultures and writing directions, and the parts of the last
 * result file's path. Property changes are announced through INotifyPropertyChanged. Each command
 * comes as an Execute and CanExecute pair, so a view can enable or disable its controls. The
 * folder and save-file pickers are passed in as delegates, which keeps dialog code out of the view
 * model. Messages meant for a dialog reach the view through DialogNotificationRequired.
 */
using DataAggregator.Core.Aggregation;
using DataAggregator.Core.Notification;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace DataAggregator.Core.UI.ViewModel
{
    public interface IMainWindowViewModel : INotifyPropertyChanged
    {
        #region Properties for bindings

        /// <summary>
        /// The view subscribes here to show dialog messages, because the view model itself opens no
        /// windows.
        /// </summary>
        event EventHandler<NotificationRequiredEventArgs> DialogNotificationRequired;

        string ApplicationName { get; }

        string LanguageSelectionLabel { get; }
        string AggregationProfileSelectionLabel { get; }
        string AggregationTargetFolderLabel { get; }
        string AggregationTargetFolder { get; set; }
        string AggregationButtonLabel { get; }

        string NotificationTabItemHeaderText { get; }
        string ClearNotificationMenuText { get; }
        string AggregationResultFileLabel { get; }
        string OpenFileLocationMenuText { get; }

        string NotificationText { get; }
        string LastAggragationResultFilePathName { get; }
        string LastAggregationResultFileName { get; }
        string LastAggregationResultFolderPath { get; }
        IEnumerable<string> SupportedUICultureCodes { get; }
        IEnumerable<IAggregationProfile> AggregationProfiles { get; }

        string SelectedUICultureCode { get; set; }

        IAggregationProfile SelectedAggregationProfile { get; set; }

        IEnumerable<string> AggregationVisibleNameCultures { get; }
        string SelectedAggregationVisibleNameCulture { get; set; }

        string DataWritingDirectionLabel { get; }
        IEnumerable<DataWritingDirection> DataWritingDirections { get; }
        DataWritingDirection SelectedDataWritingDirection { get; set; }

        /// <summary>
        /// The view calls this once its window has loaded, separately from construction.
        /// </summary>
        void OnMainWindowLoaded();

        string GetAggregationFolderPath();

        #endregion Properties for bindings

        #region Command methods

        void ExecuteOpenAggregationProfileFolder();

        bool CanExecuteOpenAggregationProfileFolder();

        /// <summary>
        /// The view supplies the folder picker as a delegate that takes a string and returns the
        /// chosen path, so a stub can stand in for it in tests.
        /// </summary>
        void ExecuteSelectAggregationFolder(Func<string, string> folderSelectingFunc);

        bool CanExecuteSelectAggregationFolder();

        /// <summary>
        /// The view supplies the save-file picker as a delegate that returns a path, so no file
        /// dialog is tied to the view model.
        /// </summary>
        void ExecuteAggregate(Func<string> saveFileSelectingFunc);

        bool CanExecuteAggregate();

        void ExecuteOpenLinkExcelFile();

        bool CanExecuteOpenLinkExcelFile();

        void ExecuteOpenLinkFolder();

        bool CanExecuteOpenLinkFolder();

        void ExecuteClearNotification();

        bool CanExecuteClearNotification();

        void OpenManualFile();

        #endregion Command methods
    }
}
