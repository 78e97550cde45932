// Stand-in for Nito.AsyncEx 4's NotifyTaskCompletion: a task whose completion is announced
// through INotifyPropertyChanged, for binding.
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;

namespace Nito.AsyncEx
{
    /// <summary>A bindable view of a task.</summary>
    public interface INotifyTaskCompletion<TResult> : INotifyPropertyChanged
    {
        /// <summary>The watched task.</summary>
        Task<TResult> Task { get; }

        /// <summary>The result, or default until the task succeeds.</summary>
        TResult Result { get; }
    }

    /// <summary>Creates <see cref="INotifyTaskCompletion{TResult}"/>s.</summary>
    public static class NotifyTaskCompletion
    {
        /// <summary>Starts <paramref name="asyncAction"/> and watches its task.</summary>
        public static INotifyTaskCompletion<TResult> Create<TResult>(Func<Task<TResult>> asyncAction)
        {
            return new Watcher<TResult>(asyncAction());
        }

        private sealed class Watcher<TResult> : INotifyTaskCompletion<TResult>
        {
            public Watcher(Task<TResult> task)
            {
                Task = task;
                if (task.IsCompleted)
                    return;
                // Announced on the creator's context, where the bindings live.
                var scheduler = SynchronizationContext.Current == null
                    ? TaskScheduler.Current
                    : TaskScheduler.FromCurrentSynchronizationContext();
                task.ContinueWith(_ => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Result))), CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, scheduler);
            }

            public event PropertyChangedEventHandler PropertyChanged;

            public Task<TResult> Task { get; }

            public TResult Result => Task.Status == TaskStatus.RanToCompletion ? Task.Result : default;
        }
    }
}
