/*
 * Runs one background task at a time on a single BackgroundWorker and shows a modeless progress
 * dialog while it runs. ExecuteTaskAsync starts the worker with the task as its argument and then
 * opens the dialog. Progress reports set the dialog's percentage, a cancel request from the dialog
 * becomes CancelAsync, and completion unhooks and closes the dialog. The task receives the worker
 * and the DoWorkEventArgs, so reporting progress and honouring cancellation are up to it.
 */
using System;
using System.ComponentModel;
using System.Windows;
using DataAggregator.Core.Progress;
using DataAggregator.Implementation.UI.View;

namespace DataAggregator.Implementation.Progress
{
    // 進捗サービス
    // バックグラウンドタスクを実行し、実行中は進捗ダイアログを表示する
    internal class ProgressService : IProgressService
    {
        private readonly BackgroundWorker backgroundWorker;
        /// <summary>
        /// Null whenever no dialog is open, which the event handlers check.
        /// </summary>
        private ProgressDialog progressDialog;

        // ctor
        public ProgressService()
        {
            this.backgroundWorker = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            this.backgroundWorker.DoWork += this.OnDoWork;
            this.backgroundWorker.ProgressChanged += this.OnProgressChanged;
            this.backgroundWorker.RunWorkerCompleted += this.OnRunWorkerCompleted;
        }

        // タスクを実行する
        public void ExecuteTaskAsync(IBackgroundTask backgroundTask)
        {
            // The task goes to the worker as its argument. RunWorkerAsync throws while the worker
            // is still busy with an earlier task.
            this.backgroundWorker.RunWorkerAsync(backgroundTask);

            // Shown modeless, so this returns at once; the worker's events come back on this
            // (the UI) thread.
            this.progressDialog = new ProgressDialog
            {
                Owner = Application.Current.MainWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            this.progressDialog.CancelRequired += this.OnCancelRequired;
            this.progressDialog.Show();
        }

        // リソースを解放する
        public void Dispose()
        {
            this.backgroundWorker.Dispose();
        }

        /// <summary>
        /// Runs on the worker thread; an exception from Execute is caught by BackgroundWorker and
        /// handed to RunWorkerCompleted as e.Error.
        /// </summary>
        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            ((IBackgroundTask)e.Argument).Execute(this.backgroundWorker, e);
        }

        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (this.progressDialog != null)
            {
                this.progressDialog.ProgressPercentage = e.ProgressPercentage;
            }
        }

        private void OnCancelRequired(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending; the task has to check it to stop.
            this.backgroundWorker.CancelAsync();
        }

        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.progressDialog == null)
            {
                return;
            }

            // Unhooked first so the closed dialog keeps no handler into this service.
            this.progressDialog.CancelRequired -= this.OnCancelRequired;
            this.progressDialog.Close();
            this.progressDialog = null;
        }
    }
}
