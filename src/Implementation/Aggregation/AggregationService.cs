/*
 * Loads XML aggregation profiles from an AggregationProfiles folder beside the entry assembly,
 * validating each file against a schema embedded as a resource, and runs aggregations as
 * background tasks. Aggregate builds an AggregationTask and hands it to the progress service. The
 * task finds Excel files under the chosen folder, filters them by name, reads records grouped per
 * worksheet profile through the Excel accessor, writes them to the target file and raises its own
 * completion event, which this service relays as AggregationCompleted. Failures are reported
 * through the notification service rather than thrown to callers.
 */
using DataAggregator.Core.Aggregation;
using DataAggregator.Core.AppInfrastructure;
using DataAggregator.Core.ExcelFileAccess;
using DataAggregator.Core.Notification;
using DataAggregator.Core.Progress;
using DataAggregator.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

namespace DataAggregator.Implementation.Aggregation
{
	internal class AggregationService : IAggregationService
	{
		/// <summary>
		/// LoadAggregationProfile rejects any profile whose root default namespace is not exactly
		/// this string.
		/// </summary>
		private const string SupportedAggregationProfileNamespace = @"urn:aggregationprofile-schema-v1";

		/// <summary>
		/// Only LoadAggregationProfiles adds to this list, and each call appends without clearing
		/// it; AggregationProfiles exposes this same list.
		/// </summary>
		private readonly List<IAggregationProfile> aggregationProfiles;
		private readonly IExcelFileAccessor excelFileAccessor;
		private readonly INotificationService notificationService;
		private readonly IProgressService progressService;

		public AggregationService
		(
			IExcelFileAccessor excelFileAccessor,
			IProgressService progressService,
			INotificationService notificationService
		)
		{
			this.aggregationProfiles = new List<IAggregationProfile>();

			this.excelFileAccessor =
				excelFileAccessor ??
				throw new ArgumentNullException(nameof(excelFileAccessor));
			this.progressService =
				progressService ??
				throw new ArgumentNullException(nameof(progressService));
			this.notificationService =
				notificationService ??
				throw new ArgumentNullException(nameof(notificationService));
		}

		public event EventHandler<AggregationProfilesLoadedEventArgs> AggregationProfilesLoaded;

		public event EventHandler<AggregationCompletedEventArgs> AggregationCompleted;

		public IEnumerable<IAggregationProfile> AggregationProfiles => this.aggregationProfiles;

		/// <summary>
		/// Reads the embedded schema, then loads each collected .xml file and keeps the profiles
		/// that come back non-null. The loaded event fires only when the loop finishes without an
		/// exception, and it lists every collected path, including files whose profile was
		/// rejected.
		/// </summary>
		public void LoadAggregationProfiles()
		{
			var allFilePathNames = new List<string>();
			try
			{
				using (var aggregationProfileSchemaStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(@"DataAggregator.Core.Aggregation.AggregationProfile.xsd"))
				{
					// GetManifestResourceStream gives null when no resource has this name; the
					// method then returns before collecting files and without raising the loaded
					// event.
					if (aggregationProfileSchemaStream == null)
					{
						this.notificationService.Notify
						(
							$"{Properties.Resources.SystemError}: {Properties.Resources.AggregationService_Error_FailedToLoadSchema}"
						);
						return;
					}

					// With no handler, errors in the schema itself throw and end up in the catch
					// below.
					var aggregationProfileSchema = XmlSchema.Read(aggregationProfileSchemaStream, validationEventHandler: null);

					allFilePathNames.AddRange(AggregationService.CollectAggregationProfileFiles());

					foreach (var aggregationProfileFilePathName in allFilePathNames)
					{
						var aggregationProfile = AggregationService.LoadAggregationProfile(aggregationProfileFilePathName, aggregationProfileSchema);
						if (aggregationProfile != null)
						{
							this.aggregationProfiles.Add(aggregationProfile);
						}
					}
				}
			}
			catch (Exception exception)
			{
				this.notificationService.Notify
				(
					$"{Properties.Resources.SystemError}: {Properties.Resources.AggregationProfileLoadingError}\r\n{exception.Message}\r\n{exception.StackTrace}"
				);
				// Profiles added before the failing file stay in the list, but the loaded event is
				// not raised.
				return;
			}

			this.AggregationProfilesLoaded?.Invoke(this, new AggregationProfilesLoadedEventArgs(allFilePathNames.ToArray()));
		}

		public void Aggregate(IAggregationProfile aggregationProfile, string aggregationFolderPath, string targetFilePathName, string visibleNameCulture, DataWritingDirection dataWritingDirection)
		{
			AggregationTask aggregationTask = null;
			try
			{
				aggregationTask = new AggregationTask(this.excelFileAccessor, this.notificationService, aggregationProfile, aggregationFolderPath, targetFilePathName, visibleNameCulture, dataWritingDirection);
				// The handler is attached before the task starts so an early completion is not
				// missed; OnAggregationTaskCompleted detaches it again.
				aggregationTask.AggregationTaskCompletedEvent += this.OnAggregationTaskCompleted;
				this.progressService.ExecuteTaskAsync(aggregationTask);
			}
			catch (Exception exception)
			{
				this.notificationService.Notify
				(
					$"{Properties.Resources.SystemError}: {Properties.Resources.AggregationService_Error_FailedToAggregate}\r\n{exception.Message}\r\n{exception.StackTrace}"
				);

				// Construction can succeed while starting fails; detaching here drops the task's
				// reference to this service.
				if (aggregationTask != null)
				{
					aggregationTask.AggregationTaskCompletedEvent -= this.OnAggregationTaskCompleted;
				}
			}
		}

		/// <summary>
		/// Searches the folder and all its subfolders for *.xml; for an app in C:\App the folder is
		/// C:\App\AggregationProfiles. An unresolvable assembly folder or a missing profile folder
		/// gives an empty array.
		/// </summary>
		private static string[] CollectAggregationProfileFiles()
		{
			var currentAssemblyLocation = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
			if (string.IsNullOrEmpty(currentAssemblyLocation))
			{
				return new string[] { };
			}

			var aggregationProfileDirectory = Path.Combine(currentAssemblyLocation, "AggregationProfiles");
			if (!Directory.Exists(aggregationProfileDirectory))
			{
				return new string[] { };
			}

			return Directory.GetFiles(aggregationProfileDirectory, "*.xml", SearchOption.AllDirectories);
		}

		/// <summary>
		/// Returns null when the file is not well-formed XML, fails schema validation or lacks the
		/// expected namespace, Name, VisibleNameCultures, ExcelFile or Worksheets. It also returns
		/// null when a worksheet has no Name or an unparsable IsNameRegex. Cells are treated more
		/// leniently and are dropped one by one.
		/// </summary>
		private static IAggregationProfile LoadAggregationProfile(string aggregationProfileFilePathName, XmlSchema aggregationProfileSchema)
		{
			// The method is static, so it uses the service registered in ServiceContainer, not the
			// one given to the constructor.
			var notificationService = ServiceContainer.GetService<INotificationService>();

			var schemaSet = new XmlSchemaSet();
			schemaSet.Add(aggregationProfileSchema);

			var xmlReaderSettings = new XmlReaderSettings
			{
				Schemas = schemaSet,
				ValidationType = ValidationType.Schema
			};

			var hasSchemaValidationError = false;
			// Schema errors do not throw. The handler sets the flag, which rejects the file after
			// loading, and it sends five notifications per error, so a file with three errors
			// produces fifteen.
			xmlReaderSettings.ValidationEventHandler += (sender, e) =>
			{
				hasSchemaValidationError = true;
				notificationService.Notify(Resources.AggregationProfileLoadingError);
				notificationService.Notify(Resources.AggregationProfileLoadingError_NotFitSchema);
				notificationService.Notify($"{Resources.AggregationProfile}: {aggregationProfileFilePathName}");
				notificationService.Notify($"{Resources.XmlSchema}: {aggregationProfileSchema.TargetNamespace}");
				notificationService.Notify($"{Resources.Detail}: {e.Message}");
			};

			XDocument xdoc;
			try
			{
				// Only XmlException is handled here. An I/O error, such as a missing or locked
				// file, propagates to LoadAggregationProfiles, whose catch stops loading the
				// remaining files.
				using (var reader = XmlReader.Create(aggregationProfileFilePathName, xmlReaderSettings))
				{
					xdoc = XDocument.Load(reader);
				}
			}
			catch (XmlException exception)
			{
				notificationService.Notify(Resources.AggregationProfileLoadingError);
				notificationService.Notify($"{Resources.AggregationProfile}: {aggregationProfileFilePathName}");
				notificationService.Notify($"{Resources.Detail}: {exception.Message}");
				return null;
			}
			if (hasSchemaValidationError)
			{
				return null;
			}

			var rootXElement = xdoc.Root;
			if (rootXElement == null)
			{
				return null;
			}

			// プロファイルの名前空間を取得
			var namespaceXAttribute = rootXElement.Attribute(XName.Get("xmlns"));
			// LINQ to XML keeps namespace declarations as attributes, so this finds a default
			// declaration xmlns="..." on the root; a root bound only through a prefix has no such
			// attribute and is rejected.
			if (namespaceXAttribute == null)
			{
				notificationService.Notify(Resources.AggregationProfileLoadingError);
				notificationService.Notify(Resources.AggregationService_Error_Profile_NoNamespace);
				notificationService.Notify($"{Resources.AggregationProfile}: {aggregationProfileFilePathName}");
				return null;
			}

			var profileNamespace = namespaceXAttribute.Value;
			if (profileNamespace != SupportedAggregationProfileNamespace)
			{
				notificationService.Notify(Resources.AggregationProfileLoadingError);
				notificationService.Notify(Resources.AggregationService_Error_Profile_NotSupported);
				notificationService.Notify($"{Resources.AggregationProfile}: {aggregationProfileFilePathName}");
				return null;
			}

			// A missing Name, VisibleNameCultures, ExcelFile or Worksheets rejects the file
			// without a notification.
			var profileNameXAttribute = rootXElement.Attribute(XName.Get("Name"));
			if (profileNameXAttribute == null)
			{
				return null;
			}

			var aggregationProfileName = profileNameXAttribute.Value;

			// Children are matched by local name alone, and the first match wins.
			var visibleNameCulturesXElement = rootXElement.Elements().FirstOrDefault(p => p.Name.LocalName == @"VisibleNameCultures");
			if (visibleNameCulturesXElement == null)
			{
				return null;
			}

			var cultures = new List<string>();

			foreach (var cultureXElement in visibleNameCulturesXElement.Elements())
			{
				// The attribute is Culture, as on the cells' VisibleName elements. Culture elements
				// without it are skipped silently.
				var cultureXAttribute = cultureXElement.Attribute(XName.Get("Culture"));
				if (cultureXAttribute != null)
				{
					cultures.Add(cultureXAttribute.Value);
				}
			}

			var excelFileXElement = rootXElement.Elements().FirstOrDefault(p => p.Name.LocalName == @"ExcelFile");
			if (excelFileXElement == null)
			{
				return null;
			}

			// ファイルフィルタの正規表現
			var fileFilterRegexString = string.Empty;
			var fileFilterRegexXAttribute = excelFileXElement.Attribute(XName.Get("FileFilterRegex"));
			// An absent attribute leaves the empty string, which is passed to
			// AggregationExcelFileProfile unchanged.
			if (fileFilterRegexXAttribute != null)
			{
				fileFilterRegexString = fileFilterRegexXAttribute.Value;
			}

			// ワークシートの定義を取得
			var worksheetsXElement = excelFileXElement.Elements().FirstOrDefault(p => p.Name.LocalName == @"Worksheets");
			if (worksheetsXElement == null)
			{
				return null;
			}

			var worksheetProfiles = new List<IAggregationWorksheetProfile>();

			// Worksheets are strict: one without a Name, or with an IsNameRegex that bool.TryParse
			// rejects, drops the whole profile. TryParse accepts only true or false, in any case,
			// so "1" or "yes" fails.
			foreach (var worksheetXElement in worksheetsXElement.Elements())
			{
				// ワークシート名を取得
				var worksheetNameXAttribute = worksheetXElement.Attribute(XName.Get("Name"));
				if (worksheetNameXAttribute == null)
				{
					return null;
				}

				var worksheetName = worksheetNameXAttribute.Value;

				// ワークシート名が正規表現かどうか
				var isWorksheetNameRegexXAttribute = worksheetXElement.Attribute(XName.Get("IsNameRegex"));
				var isWorksheetNameRegex = false;
				if (isWorksheetNameRegexXAttribute != null)
				{
					if (!bool.TryParse(isWorksheetNameRegexXAttribute.Value, out isWorksheetNameRegex))
					{
						return null;
					}
				}

				var cellProfiles = new List<IAggregationCellProfile>();

				// Cells are lenient: one without a Name, or with an unparsable IsNameRegex, is
				// skipped and the rest of the worksheet is kept.
				foreach (var cellXElement in worksheetXElement.Elements())
				{
					// セル名を取得
					var cellNameXAttribute = cellXElement.Attribute(XName.Get("Name"));
					if (cellNameXAttribute == null)
					{
						continue;
					}

					var cellName = cellNameXAttribute.Value;

					// セル名が正規表現かどうか
					var isCellNameRegexXAttribute = cellXElement.Attribute(XName.Get("IsNameRegex"));
					var isCellNameRegex = false;
					if (isCellNameRegexXAttribute != null)
					{
						if (!bool.TryParse(isCellNameRegexXAttribute.Value, out isCellNameRegex))
						{
							continue;
						}
					}

					// データの値の種類を取得
					var cellValueTypeXAttribute = cellXElement.Attribute(XName.Get("CellValueType"));
					// Parsing ignores case, so "number" gives Number; a missing or unrecognised
					// name falls back to Text.
					if (cellValueTypeXAttribute == null || !Enum.TryParse<CellValueType>(cellValueTypeXAttribute.Value, true, out var cellValueType))
					{
						cellValueType = CellValueType.Text;
					}

					// 集計関数を取得
					var aggregationFunctionTypeXAttribute = cellXElement.Attribute(XName.Get("AggregationFunction"));
					// The function follows the same rule: "sum" gives Sum, and anything missing or
					// unrecognised gives None.
					if (aggregationFunctionTypeXAttribute == null || !Enum.TryParse<AggregationFunction>(aggregationFunctionTypeXAttribute.Value, true, out var aggregationFunctionType))
					{
						aggregationFunctionType = AggregationFunction.None;
					}

					var cellProfile = new AggregationCellProfile(cellName, isCellNameRegex, cellValueType, aggregationFunctionType);

					// Every child element counts as a visible name, whatever its element name. A
					// child lacking Culture or Text is skipped, and when a culture repeats, the
					// later Text overwrites the earlier one.
					foreach (var visibleNameXElement in cellXElement.Elements())
					{
						var cultureAttribute = visibleNameXElement.Attribute(XName.Get("Culture"));
						var visibleNameAttribute = visibleNameXElement.Attribute(XName.Get("Text"));

						if (cultureAttribute != null && visibleNameAttribute != null)
						{
							cellProfile.VisibleNames[cultureAttribute.Value] = visibleNameAttribute.Value;
						}
					}

					cellProfiles.Add(cellProfile);
				}

				// A worksheet is kept even if all its cells were skipped. When IsNameRegex is
				// true, the constructor compiles the name as a Regex, so an invalid pattern throws
				// ArgumentException out of this method and the catch in LoadAggregationProfiles
				// ends the whole load.
				var worksheetProfile = new AggregationWorksheetProfile(worksheetName, isWorksheetNameRegex, cellProfiles.ToArray());

				worksheetProfiles.Add(worksheetProfile);
			}

			var excelFileProfile = new AggregationExcelFileProfile(worksheetProfiles.ToArray(), fileFilterRegexString);

			// 集計定義完成
			var aggregationProfile = new AggregationProfile(aggregationProfileFilePathName, profileNamespace, aggregationProfileName, cultures.ToArray(), excelFileProfile);

			return aggregationProfile;
		}

		/// <summary>
		/// Relays a task's completion as the public event, on whatever thread the task raised it.
		/// Detaching first means each task is reported at most once.
		/// </summary>
		private void OnAggregationTaskCompleted(object sender, AggregationTaskCompletedEventArgs e)
		{
			if (!(sender is AggregationTask aggregationTask))
			{
				return;
			}

			aggregationTask.AggregationTaskCompletedEvent -= this.OnAggregationTaskCompleted;

			// AggregationCompletedEventArgs throws on a null or empty path; since this runs inside
			// the try in Execute, such an exception is reported there as a failed aggregation.
			this.AggregationCompleted?.Invoke(this, new AggregationCompletedEventArgs(e.ResultFilePathName));
		}

		/// <summary>
		/// One aggregation request, with its inputs fixed at construction. Execute reports progress
		/// 0 at the start, 10 after the file search, up to 90 while reading files, and 100 after
		/// writing.
		/// </summary>
		private class AggregationTask : IBackgroundTask
		{
			private readonly string aggregationFolderPath;
			private readonly IAggregationProfile aggregationProfile;
			private readonly DataWritingDirection dataWritingDirection;
			private readonly IExcelFileAccessor excelFileAccessor;
			private readonly INotificationService notificationService;
			private readonly string targetFilePathName;
			private readonly string visibleNameCulture;

			public AggregationTask
			(
				IExcelFileAccessor excelFileAccessor,
				INotificationService notificationService,
				IAggregationProfile aggregationProfile,
				string aggregationFolderPath,
				string targetFilePathName,
				string visibleNameCulture,
				DataWritingDirection dataWritingDirection
			)
			{
				this.excelFileAccessor = excelFileAccessor;
				this.notificationService = notificationService;
				this.aggregationProfile = aggregationProfile;
				this.aggregationFolderPath = aggregationFolderPath;
				this.targetFilePathName = targetFilePathName;
				this.visibleNameCulture = visibleNameCulture;
				this.dataWritingDirection = dataWritingDirection;
			}

			public event EventHandler<AggregationTaskCompletedEventArgs> AggregationTaskCompletedEvent;

			public void Execute(BackgroundWorker backgroundWorker, DoWorkEventArgs e)
			{
				try
				{
					// Cancellation is checked only before starting, before each file and before
					// writing. Reading a file or writing the result is not interrupted, and each
					// cancelled return skips the completion event.
					if (CancelIfRequired(backgroundWorker, e))
					{
						return;
					}

					// 集計開始
					backgroundWorker.ReportProgress(0);
					this.notificationService.Notify($"{Resources.AggregationProgress_Start}{this.aggregationProfile.ProfileName}");

					// ExcelFile一覧を収集
					this.notificationService.Notify($"{Resources.AggregationProgress_StartExcelFileSearch}");
					var sourceExceFilePathNames = AggregationTask.CollectExcelFiles(this.aggregationFolderPath);
					backgroundWorker.ReportProgress(10);
					this.notificationService.Notify(string.Format(Resources.AggregationProgress_ExcelFileSearchCompleted, sourceExceFilePathNames.Length));
					// With no files the task ends here without writing a file or raising its
					// completion event, so AggregationCompleted does not fire.
					if (sourceExceFilePathNames.Length == 0)
					{
						this.notificationService.Notify($"{Resources.AggregationResult_NoExcelFileToAggregate}");
						return;
					}

					// ソースデータを収集
					this.notificationService.Notify($"{Resources.AggregationProgress_StartTargetDataCollection}");
					// Records from all files are merged by worksheet profile.
					// AggregationWorksheetProfile does not override Equals, so records from
					// different files share a list only when the accessor returns the same profile
					// instance as the key.
					var sourceDataRecord = new Dictionary<IAggregationWorksheetProfile, List<IAggregationRecord>>();

					for (var i = 0; i < sourceExceFilePathNames.Length; i++)
					{
						if (CancelIfRequired(backgroundWorker, e))
						{
							return;
						}

						var excelFileName = Path.GetFileName(sourceExceFilePathNames[i]);
						this.notificationService.Notify(excelFileName, false);

						// ExcelファイルフィルタにマッチしなければSkip
						if (this.aggregationProfile.ExcelFileProfile.FileFilterRegex != null)
						{
							// The filter sees the name without its extension: for Sales_A.xlsx it
							// tests Sales_A, and an unanchored pattern matches anywhere in it. A
							// name that is empty without its extension, such as .xlsx, is never
							// filtered out.
							var excelFileNameWithoutExtension = Path.GetFileNameWithoutExtension(excelFileName);
							if (!string.IsNullOrEmpty(excelFileNameWithoutExtension) &&
							    !this.aggregationProfile.ExcelFileProfile.FileFilterRegex.IsMatch(excelFileNameWithoutExtension))
							{
								this.notificationService.Notify(string.Format(Resources.Aggregation_FileNameNotMatch, excelFileName, Path.GetDirectoryName(sourceExceFilePathNames[i]), this.aggregationProfile.ExcelFileProfile.FileFilterRegex));
								continue;
							}
						}

						// データを読み込む
						foreach (var sourceRecordSet in this.excelFileAccessor.ReadRecords(this.aggregationProfile, sourceExceFilePathNames[i]))
						{
							// The first file that yields records for a worksheet profile creates
							// its list; later files append to it.
							if (!sourceDataRecord.TryGetValue(sourceRecordSet.Key, out var dataList))
							{
								dataList = new List<IAggregationRecord>();
								sourceDataRecord[sourceRecordSet.Key] = dataList;
							}

							dataList.AddRange(sourceRecordSet.Value);
						}

						// This is integer arithmetic with the multiplication done first: with 3
						// files, progress after the first file is 10 + 80 * 1 / 3 = 36, and after
						// the last it is 90. Skipped files report nothing, so the bar jumps at the
						// next file that is read.
						backgroundWorker.ReportProgress(10 + 80 * (i + 1) / sourceExceFilePathNames.Length);
						this.notificationService.Notify($"{Resources.ProcedureCompleted}");
					}

					this.notificationService.Notify(string.Format(Resources.AggregationProgress_TargetDataCollectionCompleted, sourceDataRecord.Values.Sum(records => records.Count)));
					backgroundWorker.ReportProgress(90);

					// 集計書き出し
					this.notificationService.Notify($"{Resources.AggregationProgress_StartWriteOut}");
					if (CancelIfRequired(backgroundWorker, e))
					{
						return;
					}

					// All collected records are written, grouped per worksheet profile, with the
					// chosen culture and direction passed on. An exception here is caught below,
					// and the completion event is not raised.
					this.excelFileAccessor.WriteRecordsToExcelFile(this.aggregationProfile, sourceDataRecord, this.targetFilePathName, this.visibleNameCulture, this.dataWritingDirection);
					backgroundWorker.ReportProgress(100);
					this.notificationService.Notify(string.Format(Resources.AggregationProgress_WriteOutCompleted, sourceDataRecord.Values.Sum(records => records.Count)));

					this.notificationService.Notify($"");
					this.notificationService.Notify($"{Resources.ResultDescription}");
					this.notificationService.Notify($"");

					// Raised only after a successful write, and before the pause below.
					this.AggregationTaskCompletedEvent?.Invoke(this, new AggregationTaskCompletedEventArgs(this.targetFilePathName));

					// 適当なスレッドでスリープしてプログレスバーの完了表示タイミングを稼ぐ
					Thread.Sleep(500);
				}
				catch (Exception exception)
				{
					// Exceptions are reported and not rethrown, so none leaves Execute.
					this.notificationService.Notify(
						$"{Resources.SystemError}: {Resources.AggregationService_Error_FailedToAggregate}\r\n{exception.Message}\r\n{exception.StackTrace}");
				}
			}

			/// <summary>
			///   指定のフォルダの中のExcelファイルの一覧を取得
			/// </summary>
			/// <param name="rootFolderPath">検索対象のフォルダ</param>
			/// <returns>Excelファイルの一覧</returns>
			private static string[] CollectExcelFiles(string rootFolderPath)
			{
				try
				{
					// *.xls* matches .xls, .xlsx and .xlsm alike, in all subfolders. A missing or
					// unreadable folder gives an empty array, which Execute treats as no files
					// found.
					return Directory.GetFiles(rootFolderPath, "*.xls*", SearchOption.AllDirectories);
				}
				catch (Exception exception)
				{
					var notificationService = ServiceContainer.GetService<INotificationService>();
					notificationService
						?.Notify(
							$"{Resources.ErrorFailedToCollectExcelFiles}\r\n{exception.Message}");

					return new string[] { };
				}
			}

			/// <summary>
			/// Setting e.Cancel marks the worker's run as cancelled; a true result tells Execute to
			/// return at once.
			/// </summary>
			private static bool CancelIfRequired(BackgroundWorker backgroundWorker, DoWorkEventArgs e)
			{
				if (backgroundWorker.CancellationPending)
				{
					e.Cancel = true;
					var notificationService = ServiceContainer.GetService<INotificationService>();
					notificationService?.Notify($"\r\n{Resources.AggregationService_Cancelled}");
					return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Internal counterpart of AggregationCompletedEventArgs, without its path check;
		/// OnAggregationTaskCompleted converts it into that public type.
		/// </summary>
		private class AggregationTaskCompletedEventArgs : EventArgs
		{
			/// <summary>
			///   Initializes a new instance of the <see cref="AggregationTaskCompletedEventArgs" /> class.
			/// </summary>
			/// <param name="resultFilePathName">書き出されたファイルのフルパス</param>
			public AggregationTaskCompletedEventArgs(string resultFilePathName)
			{
				this.ResultFilePathName = resultFilePathName;
				this.ResultFileName = Path.GetFileName(resultFilePathName);
				this.ResultFileFolderPath = Path.GetDirectoryName(resultFilePathName);
			}

			public string ResultFilePathName { get; }
			public string ResultFileName { get; }
			public string ResultFileFolderPath { get; }
		}
	}
}
