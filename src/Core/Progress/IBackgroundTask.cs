/*
 * Declares work that runs inside a BackgroundWorker's DoWork handler.
 */
using System.ComponentModel;
namespace DataAggregator.Core.Progress
{
    public interface IBackgroundTask
    {
        void Execute(BackgroundWorker backgroundWorker, DoWorkEventArgs e);
    }
}
