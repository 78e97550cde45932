using System.Threading.Tasks;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Extensions
{
    /// <summary>
    /// Helpers for awaiting tasks in view models.
    /// </summary>
    public static class TaskExtensions
    {
        /// <summary>
        /// Ends when both the task and a delay of the given milliseconds have ended, so a progress
        /// indicator stays up at least that long; a failure of the task is rethrown.
        /// </summary>
        public static Task WithDelay(this Task task, int milliseconds)
        {
            return Task.WhenAll(task, Task.Delay(milliseconds));
        }
    }
}
