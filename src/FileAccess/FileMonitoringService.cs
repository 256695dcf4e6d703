/*
 * Watches one directory through a single shared FileSystemWatcher and turns every file create,
 * change, delete or rename inside it into one parameterless FileChangedEvent. Start must succeed
 * before events flow, and Stop releases the watcher so Start can be called again, possibly for
 * another path.
 */
using System;
using System.IO;
using Sap.Talritec.Common.Utilities.Logger;

namespace Sap.Talritec.Utilities.FileAccess
{
    public static class FileMonitoringService
    {
        private static readonly ILogger log = LogManager.GetLogger(typeof(FileMonitoringService));
        private static FileSystemWatcher watcher;

        /// <summary>
        /// Initialized with an empty delegate so raising it needs no null check even without
        /// subscribers.
        /// </summary>
        public static event EventHandler FileChangedEvent = delegate { };

        public static bool Start(string path)
        {
            if (!String.IsNullOrEmpty(path) && System.IO.Directory.Exists(path))
            {
                // While a watcher exists a second Start returns false and keeps watching the first
                // path.
                if (watcher != null)
                {
                    return false;
                }

                watcher = new FileSystemWatcher();
                watcher.Path = path;

                /* Watch for file changes in directory. */
                watcher.NotifyFilter = (NotifyFilters.FileName
                                       | NotifyFilters.Attributes
                                       | NotifyFilters.Size
                                       | NotifyFilters.LastWrite
                                       | NotifyFilters.Security);

                /* Add event handlers. */
                watcher.Changed += OnFileChanged;
                watcher.Created += OnFileChanged;
                watcher.Deleted += OnFileChanged;
                watcher.Renamed += OnRenamedChanged;
                // An empty filter watches all files in the directory.
                watcher.Filter = "";

                /* Enable events. */
                watcher.EnableRaisingEvents = true;

                return true;
            }

            // Reached only when path is empty or not an existing directory.
            log.Error("FileSystemWatcher could not initializied");
            return false;
        }

        public static void Stop()
        {
            if (watcher != null)
            {
                watcher.EnableRaisingEvents = false;
                watcher.Changed -= OnFileChanged;
                watcher.Created -= OnFileChanged;
                watcher.Deleted -= OnFileChanged;
                watcher.Renamed -= OnRenamedChanged;
                watcher.Dispose();
            }

            // Clearing the field lets a later Start create a new watcher.
            watcher = null;
        }

        /* Define the event handlers. */
        private static void OnFileChanged(object source, FileSystemEventArgs eArgs)
        {
            log.Error("The monitored file has been changed or deleted while processing");
            // Raised with a null sender and empty args, so subscribers learn that something
            // changed but not which file; FileSystemWatcher raises this on a thread-pool thread.
            FileChangedEvent(null, EventArgs.Empty);
        }

        private static void OnRenamedChanged(object source, RenamedEventArgs eArgs)
        {
            log.Error("The monitored file has been renamed while processing");
            FileChangedEvent(null, EventArgs.Empty);
        }
    }
}
