/*
 * Exposes localized strings as static properties. They are backed by one lazily created
 * ResourceManager for the "DataAggregator.Properties.Resources" resources in this assembly. Each
 * property looks up its key through GetString and passes the Culture override. While that override
 * is null, the ResourceManager uses the current thread's CurrentUICulture and falls back to the
 * neutral resources when a culture lacks the key. Every read is a fresh lookup, so callers such as
 * the main window's system menu relabelling get text in whatever culture is in effect when they
 * read.
 */
namespace DataAggregator.Properties {
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Stays null until the ResourceManager property is first read; after that, every lookup
        /// reuses the same instance.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null by default, which makes ResourceManager pick the calling thread's CurrentUICulture
        /// on every lookup. Only the Culture setter changes it.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is empty and every member is static, so no instance is needed to read
        /// any string.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            // The manager is built from the base name and this class's assembly. If the base name
            // does not match the embedded resource name, GetString throws
            // MissingManifestResourceException when a string is first requested.
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DataAggregator.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource 検索に対し現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            // Returns the shared override, or null when lookups follow each thread's
            // CurrentUICulture.
            get {
                return resourceCulture;
            }
            // The field is static, so assigning a culture switches the language of every property
            // in this class for all threads at once. Assigning null goes back to per-thread
            // CurrentUICulture.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   {1} にファイル名規約 {2} と合致しないファイルが見つかったので {0} をスキップしました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Aggregation_FileNameNotMatch {
            // No getter here caches its result, so after a culture change the next read already
            // returns the new language.
            get {
                return ResourceManager.GetString("Aggregation_FileNameNotMatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [%%DateTime%%] {0}ファイル[{1}]を読み取れなかったのでスキップしました ( {2} ) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Aggregation_Skipped {
            // The key is the property name spelled exactly. Keys are matched case-sensitively by
            // default, so renaming only the property or only the resource entry makes this return
            // null.
            get {
                return ResourceManager.GetString("Aggregation_Skipped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   集計 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationButtonLabel {
            // Returns null rather than throwing when neither the chosen culture nor the neutral
            // resources define this key.
            get {
                return ResourceManager.GetString("AggregationButtonLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   集計プロファイル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationProfile {
            get {
                return ResourceManager.GetString("AggregationProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   集計プロファイルを読込んだよ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationProfileLoadedMessage {
            // If the entry under this key holds a non-string object, GetString throws
            // InvalidOperationException instead of converting it.
            get {
                return ResourceManager.GetString("AggregationProfileLoadedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   集計プロファイルの読込みに失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationProfileLoadingError {
            get {
                return ResourceManager.GetString("AggregationProfileLoadingError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   集計プロファイルのデータ構造が妥当ではないので集計に失敗しました。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationProfileLoadingError_NotFitSchema {
            // Looked up with the same shared culture field as the other properties, so it follows
            // the same language as the rest of the interface.
            get {
                return ResourceManager.GetString("AggregationProfileLoadingError_NotFitSchema", resourceCulture);
            }
        }
        
        /// <summary>
        ///   集計プロファイル選択 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationProfileSelectionLabel {
            get {
                return ResourceManager.GetString("AggregationProfileSelectionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [%%DateTime%%] 指定された場所に配置されているファイルを見つける作業が完了しました。({0:n0}ファイル) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationProgress_ExcelFileSearchCompleted {
            // The text comes back unformatted. Any composite-format placeholders it holds are
            // filled by the caller, which must pass enough arguments or string.Format throws
            // FormatException.
            get {
                return ResourceManager.GetString("AggregationProgress_ExcelFileSearchCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [%%DateTime%%] 集計を開始します に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationProgress_Start {
            get {
                return ResourceManager.GetString("AggregationProgress_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [%%DateTime%%] 指定された場所に配置されているファイルを見つける作業を開始します に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationProgress_StartExcelFileSearch {
            // The lookup order is: the requested culture, then its parent cultures, then the
            // neutral resources. The first one that defines the key wins.
            get {
                return ResourceManager.GetString("AggregationProgress_StartExcelFileSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [%%DateTime%%] 集計する書類から指定された範囲のデータを収集する作業を開始します に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationProgress_StartTargetDataCollection {
            get {
                return ResourceManager.GetString("AggregationProgress_StartTargetDataCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [%%DateTime%%] 集計結果を書き出す作業を開始します に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationProgress_StartWriteOut {
            // With resourceCulture null, two threads with different CurrentUICulture values can
            // read different text from this property at the same moment.
            get {
                return ResourceManager.GetString("AggregationProgress_StartWriteOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [%%DateTime%%] 指定された範囲のデータを収集する作業が完了しました。 (収集件数：{0:n0} 件) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationProgress_TargetDataCollectionCompleted {
            get {
                return ResourceManager.GetString("AggregationProgress_TargetDataCollectionCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [%%DateTime%%] 集計結果を書き出す作業が完了しました。(出力件数：{0:n0}件) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationProgress_WriteOutCompleted {
            // Like the other progress strings, it is returned raw. Whatever formatting or token
            // replacement it needs happens where it is used.
            get {
                return ResourceManager.GetString("AggregationProgress_WriteOutCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   集計対象excelファイルが見つかりませんでした に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationResult_NoExcelFileToAggregate {
            get {
                return ResourceManager.GetString("AggregationResult_NoExcelFileToAggregate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   集計結果ファイル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationResultFileLabel {
            get {
                return ResourceManager.GetString("AggregationResultFileLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [%%DateTime%%] 集計処理がキャンセルされました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationService_Cancelled {
            // The ResourceManager and its loaded resource sets are shared, so repeated reads of
            // this key do not reload the resources.
            get {
                return ResourceManager.GetString("AggregationService_Cancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [%%DateTime%%] 何らかの理由で集計に失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationService_Error_FailedToAggregate {
            get {
                return ResourceManager.GetString("AggregationService_Error_FailedToAggregate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [%%DateTime%%] 集計プロファイルが理由があって読込めません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationService_Error_FailedToLoadSchema {
            // A missing satellite assembly for the current culture is not an error here, because
            // lookup falls back to the neutral resources.
            get {
                return ResourceManager.GetString("AggregationService_Error_FailedToLoadSchema", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [%%DateTime%%] 集計プロファイルにnamespace定義が見つかりませんでした に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationService_Error_Profile_NoNamespace {
            get {
                return ResourceManager.GetString("AggregationService_Error_Profile_NoNamespace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [%%DateTime%%] 集計プロファイルがDataAggregator Ver{0}.0以降に対応するものではありません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationService_Error_Profile_NotSupported {
            // The text carries a format placeholder for the caller to fill, so changing the
            // placeholder's index in the resources file means changing every call that formats it.
            get {
                return ResourceManager.GetString("AggregationService_Error_Profile_NotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   集計対象フォルダ選択 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AggregationTargetFolderLabel {
            get {
                return ResourceManager.GetString("AggregationTargetFolderLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DataAggregator に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ApplicationName {
            // Reads the name from resources each time, so it can differ per culture if the
            // resources file defines localized values.
            get {
                return ResourceManager.GetString("ApplicationName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   メッセージのクリア に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ClearNotificationMenuText {
            get {
                return ResourceManager.GetString("ClearNotificationMenuText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   横 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataWritingDirection_Horizontal {
            // Shown by DataWritingDirectionComboBoxItemConverter for the LeftToRight value.
            get {
                return ResourceManager.GetString("DataWritingDirection_Horizontal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   縦 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataWritingDirection_Vertical {
            // Shown by DataWritingDirectionComboBoxItemConverter for the TopToBottom value.
            get {
                return ResourceManager.GetString("DataWritingDirection_Vertical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   集計結果データの書込み方向 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DataWritingDirectionLabel {
            get {
                return ResourceManager.GetString("DataWritingDirectionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   詳細 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Detail {
            get {
                return ResourceManager.GetString("Detail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [%%DateTime%%] 指定されたフォルダからファイルを読むことができなかったのでエラーとなりました ( {0} ) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorFailedToCollectExcelFiles {
            // Like the other error texts, it is returned without formatting, and the caller
            // supplies the value for its placeholder.
            get {
                return ResourceManager.GetString("ErrorFailedToCollectExcelFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   予期せぬ原因で Excelファイル [{0}] 操作の中断をトライした結果が失敗となりました (詳細: {1}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExcelFileAccess_Error_FailedToCloseExcelFile {
            get {
                return ResourceManager.GetString("ExcelFileAccess_Error_FailedToCloseExcelFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   予期せぬ原因で Excelファイル [{0}] の読取りに失敗しました (詳細: {1}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExcelFileAccess_Error_FailedToReadData {
            // Placeholders {0} and {1} have to be filled in that order by the caller's format
            // call.
            get {
                return ResourceManager.GetString("ExcelFileAccess_Error_FailedToReadData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   予期せぬ原因で Excelファイル [{0}] の書き込みに失敗しました (詳細: {1}) に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExcelFileAccess_Error_FailedToWriteData {
            get {
                return ResourceManager.GetString("ExcelFileAccess_Error_FailedToWriteData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ヘルプ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HelpMenuItemText {
            // Read when the help item is inserted into the system menu, and read again on every UI
            // culture change to relabel that item.
            get {
                return ResourceManager.GetString("HelpMenuItemText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   言語選択 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string LanguageSelectionLabel {
            get {
                return ResourceManager.GetString("LanguageSelectionLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   通知 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotificationTabItemHeaderText {
            get {
                return ResourceManager.GetString("NotificationTabItemHeaderText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OK に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OkButtonText {
            // Follows the shared Culture override like every other property, so a dialog built
            // after a culture switch shows the new text.
            get {
                return ResourceManager.GetString("OkButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルの場所を開く に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OpenFileLocationrMenuText {
            get {
                return ResourceManager.GetString("OpenFileLocationrMenuText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [%%DateTime%%] 処理が完了しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProcedureCompleted {
            get {
                return ResourceManager.GetString("ProcedureCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キャンセル に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProgressCancelButtonText {
            get {
                return ResourceManager.GetString("ProgressCancelButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   操作マニュアルはこちら に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string QuickGuideText {
            get {
                return ResourceManager.GetString("QuickGuideText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   集計結果 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ResultDescription {
            get {
                return ResourceManager.GetString("ResultDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Excelファイル (*.xlsx)|*.xlsx に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SaveFileDialogFilterText {
            // Assigned to SaveFileDialog.Filter when choosing the aggregation output file, so its
            // value must stay a valid filter string.
            get {
                return ResourceManager.GetString("SaveFileDialogFilterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   システム に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SystemError {
            get {
                return ResourceManager.GetString("SystemError", resourceCulture);
            }
        }
        
        internal static string VersionDialogGPLCopyrightText {
            // This key has no descriptive summary but is looked up exactly like the others, and it
            // returns null if the resources file lacks it.
            get {
                return ResourceManager.GetString("VersionDialogGPLCopyrightText", resourceCulture);
            }
        }
        
        internal static string VersionDialogPrimaryCopyrightText {
            get {
                // The same lookup as the entry above: the key name equals the property name, and
                // the shared culture override is applied.
                return ResourceManager.GetString("VersionDialogPrimaryCopyrightText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   p.supported_version_list label {
        ///	fontsize: 20px;
        ///}
        ///
        ///ul.supported_version_list {
        ///	margin: 25px
        ///}
        ///
        ///li.supported_version_list {
        ///} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VersionDialogSupportedProfileLabel {
            // The returned value is whatever text the resources file stores under this key.
            // Nothing here interprets or validates it.
            get {
                return ResourceManager.GetString("VersionDialogSupportedProfileLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対応している集計プロファイルのバージョン一覧 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VersionDialogSupportedProfiles {
            get {
                return ResourceManager.GetString("VersionDialogSupportedProfiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン情報 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VersionDialogTitleText {
            get {
                return ResourceManager.GetString("VersionDialogTitleText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Version: {0} に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VersionDialogVersionInfoText {
            // Returned with its placeholder unfilled; the caller formats the version into it.
            get {
                return ResourceManager.GetString("VersionDialogVersionInfoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン情報 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VersionInfoMenuItemText {
            get {
                // Read together with HelpMenuItemText both when the system menu items are added
                // and when they are relabelled after a culture change.
                return ResourceManager.GetString("VersionInfoMenuItemText", resourceCulture);
            }
        }

        internal static string XmlSchema {
            // GetString throws InvalidOperationException if the entry stored under this key is not
            // a string.
            get {
                return ResourceManager.GetString("XmlSchema", resourceCulture);
            }
        }
    }
}
