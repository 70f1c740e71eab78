/*
 * Polls a condition every frequency milliseconds until it turns false (WaitWhile) or true
 * (WaitUntil), and races the polling task against a delay of timeout milliseconds; the default of
 * -1 waits without limit. An exception thrown by the condition reaches the caller.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Lantelin.Cloud.Core.Tools
{
    public static class TaskEx
    {

        public static async Task WaitWhile(Func<bool> condition, int frequency = 25, int timeout = -1, bool ThrowException = true)
        {
            var stop = new CancellationTokenSource();
            var waitTask = Task.Run(
                async () =>
                    {
                        while (!stop.IsCancellationRequested && condition())
                            await Task.Delay(frequency);
                    }
            );

            // If the delay wins, the polling task is stopped and TimeoutException is thrown, or the
            // method returns normally when ThrowException is false.
            if (waitTask !=
                await Task.WhenAny(waitTask,
                    Task.Delay(timeout)))
            {
                stop.Cancel();
                if (ThrowException)
                    throw new TimeoutException();
            }
            else
                await waitTask;
        }

        public static async Task WaitUntil(Func<bool> condition, int frequency = 25, int timeout = -1, bool ThrowException = true)
        {
            var stop = new CancellationTokenSource();
            var waitTask = Task.Run(
                async () =>
                {
                    while (!stop.IsCancellationRequested && !condition())
                        await Task.Delay(frequency);
                }
            );

            if (waitTask != await Task.WhenAny(waitTask,
                    Task.Delay(timeout)))
            {
                stop.Cancel();
                if (ThrowException)
                    throw new TimeoutException();
            }
            else
                await waitTask;
        }

    }

}
