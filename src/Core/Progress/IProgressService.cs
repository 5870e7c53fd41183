/*
 * Declares a disposable service that starts an IBackgroundTask asynchronously.
 */
using System;
namespace DataAggregator.Core.Progress
{
    public interface IProgressService : IDisposable
    {
        void ExecuteTaskAsync(IBackgroundTask backgroundTask);
    }
}
