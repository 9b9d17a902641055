// Stand-in for Microsoft.WindowsAPICodePack.Taskbar (Windows 7 taskbar progress), which NuGet does not
// serve: only the members download.exe uses, and they show nothing (there is no Windows taskbar here).
namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public enum TaskbarProgressBarState
    {
        Normal = 2,
        Error = 4
    }

    public class TaskbarManager
    {
        private static readonly TaskbarManager instance = new TaskbarManager();

        public static TaskbarManager Instance
        {
            get { return instance; }
        }

        public void SetProgressValue(int currentValue, int maximumValue)
        {
        }

        public void SetProgressState(TaskbarProgressBarState state)
        {
        }
    }
}
