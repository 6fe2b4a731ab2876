using System;
using System.IO;

namespace WM.Tests
{
    /// <summary>
    /// A new empty folder under the system's temporary folder for one test.
    /// </summary>
    internal static class TestFolder
    {
        internal static string Create()
        {
            string folder = Path.Combine(Path.GetTempPath(), "wm-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
