using System.ComponentModel;
using System.Threading;
using DataAggregator.Core.Progress;
using Xunit;

// The settings, the service container and the UI culture are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataAggregator.Tests
{
    /// <summary>
    /// ProgressService needs a WPF window; this one runs the task on a BackgroundWorker as well,
    /// and waits for it. CancelFirst asks the worker to cancel before the task starts.
    /// </summary>
    internal sealed class WaitingProgressService : IProgressService
    {
        public bool CancelFirst { get; set; }

        public void ExecuteTaskAsync(IBackgroundTask backgroundTask)
        {
            using (var backgroundWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true })
            using (var completed = new ManualResetEventSlim())
            {
                backgroundWorker.DoWork += (sender, e) =>
                {
                    try
                    {
                        if (this.CancelFirst)
                        {
                            backgroundWorker.CancelAsync();
                        }

                        backgroundTask.Execute(backgroundWorker, e);
                    }
                    finally
                    {
                        completed.Set();
                    }
                };
                backgroundWorker.RunWorkerAsync();
                completed.Wait();
            }
        }

        public void Dispose()
        {
        }
    }
}
