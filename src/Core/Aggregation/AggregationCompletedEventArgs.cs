/*
 * Carries the full path of a written result file to completion handlers and splits it once, at
 * construction, into its file name and folder path.
 */
using System;
using System.IO;

namespace DataAggregator.Core.Aggregation
{
    /// <summary>
    ///   集計完了を知らせるイベントの引数のクラス
    /// </summary>
    public class AggregationCompletedEventArgs : EventArgs
    {
        /// <summary>
        ///   Initializes a new instance of the <see cref="AggregationCompletedEventArgs" /> class.
        /// </summary>
        /// <param name="resultFilePathName">書き出されたファイルのフルパス</param>
        public AggregationCompletedEventArgs(string resultFilePathName)
        {
            if (string.IsNullOrEmpty(resultFilePathName))
            {
                throw new ArgumentException(nameof(resultFilePathName));
            }

            ResultFilePathName = resultFilePathName;
            // For C:\out\result.xlsx, ResultFileName is result.xlsx and ResultFileFolderPath is
            // C:\out; null or empty paths were already rejected above.
            ResultFileName = Path.GetFileName(resultFilePathName);
            ResultFileFolderPath = Path.GetDirectoryName(resultFilePathName);
        }

        public string ResultFilePathName { get; }
        public string ResultFileName { get; }
        public string ResultFileFolderPath { get; }
    }
}
