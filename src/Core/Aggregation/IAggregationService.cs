using DataAggregator.Core.ExcelFileAccess;
using DataAggregator.Core.Progress;

namespace DataAggregator.Core.Aggregation
{
	using System;
    using System.Collections.Generic;

    /// <summary>
    /// 集計を実行するサービス
    /// </summary>
    public interface IAggregationService
    {
        /// <summary>
        /// 集計プロファイルの読み込みが完了した際に発生するイベント
        /// </summary>
        event EventHandler<AggregationProfilesLoadedEventArgs> AggregationProfilesLoaded;

        /// <summary>
        /// 集計が完了した際に発生するイベント
        /// </summary>
        event EventHandler<AggregationCompletedEventArgs> AggregationCompleted;

        /// <summary>
        /// 集計プロファイルの一覧
        /// </summary>
        IEnumerable<IAggregationProfile> AggregationProfiles { get; }

        /// <summary>
        /// 集計プロファイルの読み込み
        /// </summary>
        void LoadAggregationProfiles();

        /// <summary>
        /// 集計を開始する
        /// </summary>
        /// <param name="aggregationProfile"></param>
        /// <param name="aggregationFolderPath"></param>
        /// <param name="targetFilePathName"></param>
        /// <param name="visibleNameCulture"></param>
        /// <param name="dataWritingDirection"></param>
        void Aggregate(IAggregationProfile aggregationProfile, string aggregationFolderPath, string targetFilePathName, string visibleNameCulture, DataWritingDirection dataWritingDirection);
    }
}
