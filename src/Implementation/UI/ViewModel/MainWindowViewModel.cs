/*
 * Backs the main window: it exposes localized labels, the current selections and the notification
 * log, and it runs the commands the view invokes through Execute/CanExecute pairs. Each selection
 * setter writes its value to the settings service, so choices persist. InitializeComboBoxSelection
 * restores them from settings when the window loads, and InitializeProifleComboBoxSelection does
 * the same once the aggregation service reports that profiles have loaded. Events from the
 * notification and aggregation services flow back into NotificationText, a dialog event and the
 * last-result properties. Aggregation itself is handed to the aggregation service together with
 * the current selections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using DataAggregator.Core.Aggregation;
using DataAggregator.Core.AppInfrastructure;
using DataAggregator.Core.Notification;
using DataAggregator.Core.UI.ViewModel;
using DataAggregator.Properties;

namespace DataAggregator.Implementation.UI.ViewModel
{
    internal class MainWindowViewModel : IMainWindowViewModel
    {
        /// <summary>
        /// Only these two directions are offered to the view, whatever other values
        /// DataWritingDirection may have.
        /// </summary>
        private static readonly DataWritingDirection[] SupportedDataWritingDirections =
        {
            DataWritingDirection.LeftToRight,
            DataWritingDirection.TopToBottom
        };
        private readonly IAggregationService aggregationService;
        private readonly INotificationService notificationService;
        private readonly ISettingsService settingsService;
        private string lastAggragationResultFilePathName;
        private string lastAggregationResultFileName;
        private string lastAggregationResultFolderPath;
        private IAggregationProfile selectedAggregationProfile;
        private string selectedAggregationVisibleNameCulture;
        private DataWritingDirection dataWritingDirection;
        private string selectedUICultureCode;
        /// <summary>
        /// Counts CRLF line breaks in NotificationText, so OnNotificationRequired can trim old
        /// lines.
        /// </summary>
        private readonly Regex newLineRegex = new Regex("\r\n", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        /// <summary>
        /// All three services are required; the event subscriptions below tie this view model to
        /// the services for the services' lifetime.
        /// </summary>
        public MainWindowViewModel(
            INotificationService notificationService,
            ISettingsService settingsService,
            IAggregationService aggregationService)
        {
            if (notificationService == null)
                throw new ArgumentNullException(nameof(notificationService));
            if (settingsService == null)
                throw new ArgumentNullException(nameof(settingsService));
            if (aggregationService == null)
                throw new ArgumentNullException(nameof(aggregationService));
            this.notificationService = notificationService;
            this.settingsService = settingsService;
            this.aggregationService = aggregationService;
            NotificationText = string.Empty;
            // "---" is shown until the first AggregationCompleted event replaces these values.
            LastAggragationResultFilePathName = "---";
            LastAggregationResultFolderPath = "---";
            LastAggregationResultFileName = "---";

            this.notificationService.NotificationRequired += OnNotificationRequired;
            this.notificationService.DialogNotificationRequired += OnDialogNotificationRequired;
            this.aggregationService.AggregationProfilesLoaded += OnAggregationProfilesLoaded;
            this.aggregationService.AggregationCompleted += OnAggregationCompleted;
        }
        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<NotificationRequiredEventArgs> DialogNotificationRequired;
        #region UI properties
        public string ApplicationName => Resources.ApplicationName;
        public string LanguageSelectionLabel => Resources.LanguageSelectionLabel;
        public string AggregationProfileSelectionLabel => Resources.AggregationProfileSelectionLabel;
        public string AggregationTargetFolderLabel => Resources.AggregationTargetFolderLabel;
        public string AggregationButtonLabel => Resources.AggregationButtonLabel;
        public string NotificationTabItemHeaderText => Resources.NotificationTabItemHeaderText;
        public string ClearNotificationMenuText => Resources.ClearNotificationMenuText;
        public string AggregationResultFileLabel => Resources.AggregationResultFileLabel;
        public string OpenFileLocationMenuText => Resources.OpenFileLocationrMenuText;
        #endregion
        /// <summary>
        /// Has no change check, so every write site raises PropertyChanged for it explicitly.
        /// </summary>
        public string NotificationText { get; private set; }
        /// <summary>
        /// Holds the full result path that the open-file and open-folder commands pass to Explorer.
        /// </summary>
        public string LastAggragationResultFilePathName
        {
            get => lastAggragationResultFilePathName;
            private set
            {
                if (lastAggragationResultFilePathName == value)
                    return;
                lastAggragationResultFilePathName = value;
                OnPropertyChanged();
            }
        }
        public string LastAggregationResultFileName
        {
            get => lastAggregationResultFileName;
            private set
            {
                if (lastAggregationResultFileName == value)
                    return;
                lastAggregationResultFileName = value;
                OnPropertyChanged();
            }
        }
        public string LastAggregationResultFolderPath
        {
            get => lastAggregationResultFolderPath;
            private set
            {
                if (lastAggregationResultFolderPath == value)
                    return;
                lastAggregationResultFolderPath = value;
                OnPropertyChanged();
            }
        }
        public IEnumerable<string> SupportedUICultureCodes => ResourceService.SupportedUICultureCodes;
        public IEnumerable<IAggregationProfile> AggregationProfiles => aggregationService.AggregationProfiles;
        /// <summary>
        /// The label refresh comes after SetUICulture, so the resource strings are re-read only
        /// once the settings service has the new culture.
        /// </summary>
        public string SelectedUICultureCode
        {
            get => selectedUICultureCode;
            set
            {
                if (selectedUICultureCode == value)
                    return;
                selectedUICultureCode = value;
                settingsService.SetUICulture(selectedUICultureCode);
                OnPropertyChanged();
                UpdateAllLocalizedUIElements();
            }
        }
        /// <summary>
        /// The value must be non-null, because its ProfileFileName is stored.
        /// AggregationVisibleNameCultures is raised too, because its list depends on the profile.
        /// </summary>
        public IAggregationProfile SelectedAggregationProfile
        {
            get => selectedAggregationProfile;
            set
            {
                if (selectedAggregationProfile == value)
                    return;
                selectedAggregationProfile = value;
                settingsService.SetAggregationProfileFileName(selectedAggregationProfile.ProfileFileName);
                OnPropertyChanged();
                OnPropertyChanged(nameof(AggregationVisibleNameCultures));
            }
        }
        /// <summary>
        /// Gives an empty list rather than null while no profile is selected.
        /// </summary>
        public IEnumerable<string> AggregationVisibleNameCultures =>
            selectedAggregationProfile == null
                ? new string[0]
                : selectedAggregationProfile.VisibleNameCultures;
        public string SelectedAggregationVisibleNameCulture
        {
            get => selectedAggregationVisibleNameCulture;
            set
            {
                if (selectedAggregationVisibleNameCulture == value)
                    return;
                selectedAggregationVisibleNameCulture = value;
                settingsService.SetAggregationProfileVisibleNameCulture(selectedAggregationVisibleNameCulture);
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Invalid, blank, unchanged or nonexistent paths are not stored. PropertyChanged is still
        /// raised, so the view re-reads the stored path and drops a rejected entry.
        /// </summary>
        public string AggregationTargetFolder
        {
            get => settingsService.GetAggregationFolderPath();
            set
            {
                if (string.IsNullOrWhiteSpace(value) == false &&
                    settingsService.GetAggregationFolderPath() != value &&
                    Directory.Exists(value))
                {
                    settingsService.SetAggregationFolderPath(value);
                }
                OnPropertyChanged();
            }
        }
        public string DataWritingDirectionLabel => Resources.DataWritingDirectionLabel;
        public IEnumerable<DataWritingDirection> DataWritingDirections => SupportedDataWritingDirections;
        public DataWritingDirection SelectedDataWritingDirection
        {
            get => dataWritingDirection;
            set
            {
                if (dataWritingDirection == value)
                    return;
                dataWritingDirection = value;
                settingsService.SetDataWritingDirection(dataWritingDirection);
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// The selection setters run here, so restoring the culture also refreshes every localized
        /// label before the quick guide is posted.
        /// </summary>
        public void OnMainWindowLoaded()
        {
            InitializeComboBoxSelection();
            notificationService.Notify(Resources.QuickGuideText);
            notificationService.Notify(string.Empty);
        }
        public string GetAggregationFolderPath()
        {
            return settingsService.GetAggregationFolderPath();
        }
        /// <summary>
        /// Opens the AggregationProfiles folder next to the entry executable in Explorer. It does
        /// nothing if the folder is missing, and a failure to start Explorer is reported as a
        /// notification instead of thrown.
        /// </summary>
        public void ExecuteOpenAggregationProfileFolder()
        {
            var applicationFolderPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            if (string.IsNullOrEmpty(applicationFolderPath))
                return;
            var aggregationProfileFolderPath = Path.Combine(applicationFolderPath, "AggregationProfiles");
            if (Directory.Exists(aggregationProfileFolderPath) == false)
                return;
            if (Directory.Exists(aggregationProfileFolderPath))
            {
                try
                {
                    System.Diagnostics.Process.Start("explorer.exe", aggregationProfileFolderPath);
                }
                catch (Exception ex)
                {
                    notificationService.Notify(ex.Message);
                }
            }
        }
        public bool CanExecuteOpenAggregationProfileFolder()
        {
            return true;
        }
        /// <summary>
        /// The delegate receives the current folder as its starting point and returns the chosen
        /// one. The result is stored directly, without validation; by the time
        /// AggregationTargetFolder is assigned, the stored path already equals the value, so that
        /// setter only raises PropertyChanged.
        /// </summary>
        public void ExecuteSelectAggregationFolder(Func<string, string> folderSelectingFunc)
        {
            if (folderSelectingFunc == null)
                throw new ArgumentNullException(nameof(folderSelectingFunc));
            if (CanExecuteSelectAggregationFolder() == false)
                return;
            var selectedFolder = folderSelectingFunc.Invoke(settingsService.GetAggregationFolderPath());
            settingsService.SetAggregationFolderPath(selectedFolder);
            AggregationTargetFolder = selectedFolder;
        }
        public bool CanExecuteSelectAggregationFolder()
        {
            return true;
        }
        /// <summary>
        /// A null or empty path from the save-file delegate counts as cancelled. Otherwise the
        /// current profile, name culture and writing direction are passed with the folder read from
        /// settings, not from the property.
        /// </summary>
        public void ExecuteAggregate(Func<string> saveFileSelectingFunc)
        {
            if (saveFileSelectingFunc == null)
                throw new ArgumentNullException(nameof(saveFileSelectingFunc));
            if (CanExecuteAggregate() == false)
                return;
            var targetFolder = settingsService.GetAggregationFolderPath();
            var resultFilePathName = saveFileSelectingFunc.Invoke();
            if (string.IsNullOrEmpty(resultFilePathName))
                return;
            aggregationService.Aggregate(SelectedAggregationProfile, targetFolder, resultFilePathName,
                SelectedAggregationVisibleNameCulture, SelectedDataWritingDirection);
        }
        /// <summary>
        /// Aggregation needs a selected profile and a stored folder that exists on disk right now.
        /// </summary>
        public bool CanExecuteAggregate()
        {
            return SelectedAggregationProfile != null &&
                   Directory.Exists(settingsService.GetAggregationFolderPath());
        }
        public void ExecuteClearNotification()
        {
            NotificationText = string.Empty;
            OnPropertyChanged(nameof(NotificationText));
        }
        public bool CanExecuteClearNotification()
        {
            return true;
        }
        /// <summary>
        /// Passes the stored result path to Explorer; until an aggregation completes this is "---".
        /// </summary>
        public void ExecuteOpenLinkExcelFile()
        {
            try
            {
                System.Diagnostics.Process.Start("explorer.exe", LastAggragationResultFilePathName);
            }
            catch (Exception ex)
            {
                notificationService.Notify(ex.Message);
            }
        }
        public bool CanExecuteOpenLinkExcelFile()
        {
            return true;
        }
        /// <summary>
        /// Explorer's "/select," switch opens the containing folder with the result file
        /// highlighted.
        /// </summary>
        [SuppressMessage("ReSharper", "LocalizableElement")]
        public void ExecuteOpenLinkFolder()
        {
            try
            {
                System.Diagnostics.Process.Start("explorer.exe",
                    $@"/select, {LastAggragationResultFilePathName}");
            }
            catch (Exception ex)
            {
                notificationService.Notify(ex.Message);
            }
        }
        public bool CanExecuteOpenLinkFolder()
        {
            return true;
        }
        /// <summary>
        /// Picks the Japanese manual only when the UI culture name is exactly "ja-JP", and the
        /// English one otherwise. It does nothing when the Manuals folder or the chosen PDF is
        /// missing.
        /// </summary>
        public void OpenManualFile()
        {
            var applicationFolderPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            if (string.IsNullOrEmpty(applicationFolderPath))
                return;
            var manualFolderPath = Path.Combine(applicationFolderPath, "Manuals");
            if (Directory.Exists(manualFolderPath) == false)
                return;
            var path = settingsService.GetUICulture().Name == "ja-JP"
                ? Path.Combine(manualFolderPath, @"DataAggregator - User Manual - ja-JP.pdf")
                : Path.Combine(manualFolderPath, @"DataAggregator - User Manual - en.pdf");
            if (File.Exists(path))
            {
                try
                {
                    System.Diagnostics.Process.Start("explorer.exe", path);
                }
                catch (Exception ex)
                {
                    notificationService.Notify(ex.Message);
                }
            }
        }
        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters can call this without
        /// an argument.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Assigning through the setters writes the values back to settings and, for the culture,
        /// triggers the label refresh.
        /// </summary>
        private void InitializeComboBoxSelection()
        {
            SelectedUICultureCode = settingsService.GetUICulture().Name;
            SelectedDataWritingDirection = settingsService.GetDataWritingDirection();
        }
        /// <summary>
        /// Once the log holds more than 10000 CRLFs, everything up to and including the 1000th is
        /// dropped. For example, 10001 breaks leave 9001 after the trim. The message is appended as
        /// is, so line breaks come only from the messages themselves.
        /// </summary>
        private void OnNotificationRequired(object sender, NotificationRequiredEventArgs e)
        {
            var matches = newLineRegex.Matches(NotificationText);
            if (matches.Count > 10000)
            {
                var match = matches[999];
                NotificationText = NotificationText.Substring(match.Index + match.Length);
            }
            NotificationText += e.Message;
            OnPropertyChanged(nameof(NotificationText));
        }
        /// <summary>
        /// Re-raises the event through the application dispatcher with BeginInvoke, so handlers run
        /// later on the UI thread and this method returns at once.
        /// </summary>
        private void OnDialogNotificationRequired(object sender, NotificationRequiredEventArgs e)
        {
            Application.Current.Dispatcher.BeginInvoke(new
                Action(() => DialogNotificationRequired?.Invoke(this, e)));
        }
        private void OnAggregationProfilesLoaded(object sender, AggregationProfilesLoadedEventArgs e)
        {
            InitializeProifleComboBoxSelection();
        }
        /// <summary>
        /// Prefers the profile whose file name was saved, falling back to the first profile. The
        /// name culture keeps the saved value only when it exists in the saved profile; otherwise
        /// it takes the selected profile's first culture, or null when there is none.
        /// </summary>
        private void InitializeProifleComboBoxSelection()
        {
            var previousProfileFileName = settingsService.GetAggregationProfileFileName();
            var profile = AggregationProfiles.FirstOrDefault(p => p.ProfileFileName == previousProfileFileName);
            SelectedAggregationProfile = profile ?? AggregationProfiles.FirstOrDefault();
            if (profile != null)
            {
                var previousProfileCulture = settingsService.GetAggregationProfileVisibleNameCulture();
                SelectedAggregationVisibleNameCulture =
                    profile.VisibleNameCultures.FirstOrDefault(p => p == previousProfileCulture) ??
                    SelectedAggregationProfile?.VisibleNameCultures.FirstOrDefault();
            }
            else
            {
                SelectedAggregationVisibleNameCulture = SelectedAggregationProfile?.VisibleNameCultures.FirstOrDefault();
            }
        }
        /// <summary>
        /// Each setter raises PropertyChanged only when its value actually changes.
        /// </summary>
        private void OnAggregationCompleted(object sender, AggregationCompletedEventArgs e)
        {
            LastAggragationResultFilePathName = e.ResultFilePathName;
            LastAggregationResultFileName = e.ResultFileName;
            LastAggregationResultFolderPath = e.ResultFileFolderPath;
        }
        /// <summary>
        /// Raises a change for each localized label so bindings fetch the strings again from
        /// Resources.
        /// </summary>
        private void UpdateAllLocalizedUIElements()
        {
            OnPropertyChanged(nameof(ApplicationName));
            OnPropertyChanged(nameof(LanguageSelectionLabel));
            OnPropertyChanged(nameof(AggregationProfileSelectionLabel));
            OnPropertyChanged(nameof(AggregationTargetFolderLabel));
            OnPropertyChanged(nameof(DataWritingDirectionLabel));
            OnPropertyChanged(nameof(AggregationButtonLabel));
            OnPropertyChanged(nameof(NotificationTabItemHeaderText));
            OnPropertyChanged(nameof(ClearNotificationMenuText));
            OnPropertyChanged(nameof(AggregationResultFileLabel));
            OnPropertyChanged(nameof(OpenFileLocationMenuText));
        }
    }
}
