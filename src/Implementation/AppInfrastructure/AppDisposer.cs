/*
 * Disposes the Excel file accessor, then the progress service, from the service container,
 * skipping either one the container returns as null.
 */
using DataAggregator.Core.AppInfrastructure;
using DataAggregator.Core.ExcelFileAccess;
using DataAggregator.Core.Progress;

namespace DataAggregator.Implementation.AppInfrastructure
{
    // アプリケーションリソースの解放クラス
    public static class AppDisposer
    {
        // アプリケーションのリソースを解放する
        public static void DisposeApplication()
        {
            ServiceContainer.GetService<IExcelFileAccessor>()?.Dispose();
            ServiceContainer.GetService<IProgressService>()?.Dispose();
        }
    }
}
