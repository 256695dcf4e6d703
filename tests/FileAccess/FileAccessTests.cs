/*
 * Checks FileUtility's file and folder helpers, using a fresh temporary folder that Dispose
 * deletes. It also checks the static FileMonitoringService, which raises FileChangedEvent for
 * changes in one watched folder at a time. The helpers are expected to report failure through
 * false, empty strings, zero or empty lists rather than through exceptions.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Sap.Talritec.Utilities.FileAccess;
using Xunit;

namespace Sap.Talritec.Utilities.Tests.FileAccess
{
    public class FileAccessTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test gets its own
        /// folder name.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void FilesAreWrittenReadMeasuredAndListed()
        {
            var files = FileUtility.Instance;
            var images = Path.Combine(folder, "images");

            Assert.True(files.CreateDirectory(images));
            // Creating a folder that already exists also returns true.
            Assert.True(files.CreateDirectory(images));
            Assert.True(files.WriteFileToPath(folder, "a.txt", "hello"));
            Assert.Equal("hello", files.LoadFileFromPath(folder, "a.txt"));
            Assert.Equal(5, files.GetFileSizeFromPath(Path.Combine(folder, "a.txt")));

            files.WriteFileToPath(images, "a.png", "1234");
            files.WriteFileToPath(images, "b.JPG", "12");
            files.WriteFileToPath(images, "c.jpeg", "1");
            files.WriteFileToPath(images, "d.png", "12345");
            // The flags combine the two extensions, and the match ignores case, so b.JPG counts.
            // c.jpeg is not counted as jpg. The 4 acts as a size limit that keeps the 4-byte a.png
            // and drops the 5-byte d.png.
            var found = files.GetAllFilesByExtension(images, FileExtensionEnum.png | FileExtensionEnum.jpg, 4);

            Assert.Equal(new[] { "a.png", "b.JPG" }, found.Select(f => f.Name).OrderBy(n => n));
        }

        [Fact]
        public void BadInputGivesNeutralResults()
        {
            var files = FileUtility.Instance;
            var missing = Path.Combine(folder, "missing");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "file"), "x");

            Assert.False(files.CreateDirectory(null));
            // A path that names an existing file cannot become a folder, so the call returns
            // false.
            Assert.False(files.CreateDirectory(Path.Combine(folder, "file")));
            Assert.False(files.WriteFileToPath(missing, "a.txt", "x"));
            // An empty file name is expected to fail.
            Assert.False(files.WriteFileToPath(folder, "", "x"));
            Assert.Equal(string.Empty, files.LoadFileFromPath(folder, "nothing.txt"));
            Assert.Equal(string.Empty, files.LoadFileFromPath(missing, "a.txt"));
            Assert.Equal(0, files.GetFileSizeFromPath(Path.Combine(folder, "nothing.txt")));
            Assert.Equal(0, files.GetFileSizeFromPath(null));
            Assert.Empty(files.GetAllFilesByExtension(missing, FileExtensionEnum.png, 100));
        }

        [Fact]
        public void MonitoringReportsChangesInTheFolder()
        {
            Directory.CreateDirectory(folder);
            using (var changed = new ManualResetEventSlim())
            {
                EventHandler handler = (s, e) => changed.Set();
                FileMonitoringService.FileChangedEvent += handler;
                try
                {
                    // A folder that does not exist is refused.
                    Assert.False(FileMonitoringService.Start(Path.Combine(folder, "missing")));
                    Assert.True(FileMonitoringService.Start(folder));
                    // A second Start while a folder is already being watched returns false.
                    Assert.False(FileMonitoringService.Start(folder));

                    File.WriteAllText(Path.Combine(folder, "new.txt"), "x");

                    Assert.True(changed.Wait(TimeSpan.FromSeconds(30)));
                }
                finally
                {
                    FileMonitoringService.FileChangedEvent -= handler;
                    // Stop runs in finally because the service is static. Left running, it would
                    // make the next Start in any test return false.
                    FileMonitoringService.Stop();
                }
            }

            // After Stop, the same folder can be watched again.
            Assert.True(FileMonitoringService.Start(folder));
            FileMonitoringService.Stop();
        }
    }
}
