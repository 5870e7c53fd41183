/*
 * Starts the application: it creates and registers the services, applies the saved UI culture,
 * shows the main window bound to a view model built from those services, and then loads
 * aggregation profiles on a background task. The order matters because each step reads the
 * container or the culture set up by the step before it.
 */
using System.Threading;
using System.Threading.Tasks;
using DataAggregator.Core.AppInfrastructure;
using DataAggregator.Core.Aggregation;
using DataAggregator.Core.ExcelFileAccess;
using DataAggregator.Core.Notification;
using DataAggregator.Core.Progress;
using DataAggregator.Implementation.Aggregation;
using DataAggregator.Implementation.ExcelFileAccess;
using DataAggregator.Implementation.Notification;
using DataAggregator.Implementation.Progress;
using DataAggregator.Implementation.UI.View;
using DataAggregator.Implementation.UI.ViewModel;

namespace DataAggregator.Implementation.AppInfrastructure
{
    // ブートストラッパー
    // アプリケーションの初期処理を実行する
    public static class Bootstrapper
    {
        // アプリケーションを初期化する
        public static void InitializeApplication()
        {
            ActivateServices();

            // Runs after ActivateServices because it reads ISettingsService from the container,
            // and before the window is created so that resources loaded on this thread use the
            // saved culture.
            InitializeCulture();

            new MainWindow()
            {
                DataContext = new MainWindowViewModel(
                    ServiceContainer.GetService<INotificationService>(),
                    ServiceContainer.GetService<ISettingsService>(),
                    ServiceContainer.GetService<IAggregationService>()
                ),
            }
            .Show();

            // Runs after Show, so the window is already visible while profiles load; the started
            // task is not awaited.
            LoadAggregationProfiles();
        }

        // カルチャを初期化する
        private static void InitializeCulture()
        {
            var settingsService = ServiceContainer.GetService<ISettingsService>();

            // Only the calling thread's UI culture is changed here.
            Thread.CurrentThread.CurrentUICulture = settingsService.GetUICulture();
        }

        // アプリケーションサービスを作成、サービスコンテナに登録する
        private static void ActivateServices()
        {
            var notificationService = new NotificationService();

            ServiceContainer.RegisterService<INotificationService>(notificationService);

            ServiceContainer.RegisterService<ISettingsService>(new SettingsService());

            var progressService = new ProgressService();

            ServiceContainer.RegisterService<IProgressService>(progressService);

            var excelFileAccessor = new ExcelFileAccessor();

            ServiceContainer.RegisterService<IExcelFileAccessor>(excelFileAccessor);

            // The same accessor, progress and notification instances registered above are passed
            // in, so the aggregation service shares them with the container, and AppDisposer
            // disposes these shared objects.
            ServiceContainer.RegisterService<IAggregationService>(
                new AggregationService(
                    excelFileAccessor,
                    progressService,
                    notificationService
                )
            );
        }

        // アグリゲーションプロファイルを読み込む
        private static void LoadAggregationProfiles()
        {
            var aggregationService = ServiceContainer.GetService<IAggregationService>();

            Task.Factory.StartNew(() =>
            {
                aggregationService.LoadAggregationProfiles();
            });
        }
    }
}
