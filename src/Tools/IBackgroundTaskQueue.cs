/*
 * Background work queue: producers add work items that take a token, a consumer awaits
 * DequeueAsync for the next one, and Count gives the number of queued items.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Lantelin.Cloud.Core.Tools
{
    public interface IBackgroundTaskQueue
    {
        void QueueBackgroundWorkItem(Func<CancellationToken, Task> workItem);

        Task<Func<CancellationToken, Task>> DequeueAsync(CancellationToken cancellationToken);

        int Count { get; }
    }
}
