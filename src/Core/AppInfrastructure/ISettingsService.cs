using DataAggregator.Core.Aggregation;
using System.Globalization;

namespace DataAggregator.Core.AppInfrastructure
{
    /// <summary>
    /// アプリケーションの設定を変更するサービス
    /// </summary>
    public interface ISettingsService
    {
        /// <summary>
        ///     集計対象にするExcelファイルの存在するフォルダのパス
        /// </summary>
        /// <returns></returns>
        string GetAggregationFolderPath();

        /// <summary>
        ///     集計対象にするExcelファイルの存在するフォルダのパスを設定する
        /// </summary>
        /// <param name="folderPath">集計対象にするExcelファイルの存在するフォルダのパス</param>
        void SetAggregationFolderPath(string folderPath);

        /// <summary>
        ///     UIで使用するカルチャを取得
        /// </summary>
        /// <returns></returns>
        CultureInfo GetUICulture();

        /// <summary>
        ///     UIで使用するカルチャコードを設定する
        /// </summary>
        /// <param name="cultureCode">カルチャコード</param>
        void SetUICulture(string cultureCode);

        /// <summary>
        ///     使用する集計プロファイルのファイル名を取得
        /// </summary>
        /// <returns></returns>
        string GetAggregationProfileFileName();

        /// <summary>
        ///     使用する集計プロファイルのファイル名を設定
        /// </summary>
        /// <param name="fileName"></param>
        void SetAggregationProfileFileName(string fileName);

        /// <summary>
        ///     集計結果を書き出す際に使用するカルチャのコードを取得
        /// </summary>
        /// <returns></returns>
        string GetAggregationProfileVisibleNameCulture();

        /// <summary>
        ///     集計結果を書き出す際に使用するカルチャのコードを設定
        /// </summary>
        /// <param name="cultureCode">カルチャのコード</param>
        void SetAggregationProfileVisibleNameCulture(string cultureCode);
        
        /// <summary>
        ///     集計結果の書き出し方向を取得
        /// </summary>
        /// <returns></returns>
        DataWritingDirection GetDataWritingDirection();

        /// <summary>
        ///     集計結果の書き出し方向を設定
        /// </summary>
        /// <param name="dataWritingDirection"></param>
        void SetDataWritingDirection(DataWritingDirection dataWritingDirection);
    }
}
