/*
 * Carries the paths of the profile files found during loading to the handlers of the
 * profiles-loaded event.
 */
using System;

namespace DataAggregator.Core.Aggregation
{
    /// <summary>
    /// 集計プロファイルの読み込みが完了したことを知らせるイベントの引数
    /// </summary>
    public class AggregationProfilesLoadedEventArgs : EventArgs
    {
        public AggregationProfilesLoadedEventArgs(string[] profileFilePathNames)
        {
            // Null is rejected; an empty array is accepted.
            this.ProfileFilePathNames = profileFilePathNames ?? throw new ArgumentNullException(nameof(profileFilePathNames));
        }
        
        /// <summary>
        /// 読み込んだ集計プロファイルのファイル名
        /// </summary>
        public string[] ProfileFilePathNames { get; }
    }
}
