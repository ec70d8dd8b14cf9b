using System;
using System.IO;

namespace TalroFen.Tests
{
    /// <summary>
    /// Gives each test a copy of one of the program's shipped data files in a temporary folder.
    /// </summary>
    public abstract class ShippedFileTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected readonly string FileName;

        protected ShippedFileTests(string name)
        {
            Directory.CreateDirectory(_folder);
            FileName = Path.Combine(_folder, name);
            File.Copy(Path.Combine(AppContext.BaseDirectory, "Data", name), FileName);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }
    }
}
