using System;
using System.IO;

namespace DataAggregator.Tests
{
    /// <summary>
    /// A fresh folder under the temp folder, deleted again on Dispose.
    /// </summary>
    internal sealed class TestFolder : IDisposable
    {
        public TestFolder()
        {
            this.Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "DataAggregator.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(this.Path);
        }

        public string Path { get; }

        public string File(string name) => System.IO.Path.Combine(this.Path, name);

        public void Dispose() => Directory.Delete(this.Path, true);
    }
}
