using System.Windows;
using DataAggregator.Implementation.AppInfrastructure;

namespace DataAggregator
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// There is no StartupUri: the bootstrapper registers the services and shows the main
        /// window.
        /// </summary>
        private void OnStartup(object sender, StartupEventArgs e)
        {
            Bootstrapper.InitializeApplication();
        }

        private void OnExit(object sender, ExitEventArgs e)
        {
            AppDisposer.DisposeApplication();
        }
    }
}
