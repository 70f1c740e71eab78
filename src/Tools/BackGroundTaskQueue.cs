/*
 * A producer/consumer queue for background work: callers enqueue delegates that take a
 * cancellation token, and a consumer awaits DequeueAsync to receive them in order. The static
 * BackGround.Queue holds a shared instance and stays null until it is assigned.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Lantelin.Cloud.Core.Tools
{
    public static class BackGround
    {
        public static IBackgroundTaskQueue Queue { get; set; }
    }
    public class BackgroundTaskQueue : IBackgroundTaskQueue
    {
        private ConcurrentQueue<Func<CancellationToken, Task>> _workItems =
                 new ConcurrentQueue<Func<CancellationToken, Task>>();
        /// <summary>
        /// Its count always equals the number of queued items because each Release follows an
        /// Enqueue, so once WaitAsync returns, TryDequeue finds an item.
        /// </summary>
        private SemaphoreSlim _signal = new SemaphoreSlim(0);

        public void QueueBackgroundWorkItem(
            Func<CancellationToken, Task> workItem)
        {
            if (workItem == null)
            {
                throw new ArgumentNullException(nameof(workItem));
            }

            _workItems.Enqueue(workItem);
            _signal.Release();
        }

        public async Task<Func<CancellationToken, Task>> DequeueAsync(

            CancellationToken cancellationToken)
        {
            // Cancelling the token during the wait throws OperationCanceledException and takes no
            // item.
            await _signal.WaitAsync(cancellationToken);
            _workItems.TryDequeue(out var workItem);

            return workItem;
        }

        public int Count { get => _workItems.Count; }
    }
}
