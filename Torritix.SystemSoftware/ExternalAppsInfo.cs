using Microsoft.Win32;

namespace Torritix.SystemSoftware
{
    /// <summary>
    /// Settings of the programs the pages start.
    /// </summary>
    public static class ExternalAppsInfo
    {
        private const string TaskManagerKey = @"Software\Microsoft\Windows\CurrentVersion\TaskManager";
        private const int PerformanceTab = 1;

        /// <summary>
        /// Sets Task Manager's saved start-up tab so that it opens on its Performance tab.
        /// </summary>
        public static void SetTaskMgrToPerformanceTab()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(TaskManagerKey))
            {
                key.SetValue("StartUpTab", PerformanceTab, RegistryValueKind.DWord);
            }
        }
    }
}
