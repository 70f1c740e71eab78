/*
 * Polls a condition every frequency milliseconds until it turns false (WaitWhile) or true
 * (WaitUntil), and races the polling task against a delay of timeout milliseconds; the default of
 * -1 waits without limit.
 */
using System;
using System.Threading.Tasks;

namespace Lantelin.Cloud.Core.Tools
{
    public static class TaskEx
    {

        public static async Task WaitWhile(Func<bool> condition, int frequency = 25, int timeout = -1, bool ThrowException = true)
        {
            var waitTask = Task.Run(
                async () =>
                    {
                        while (condition())
                            await Task.Delay(frequency);
                    }
            );

            // If the delay wins, TimeoutException is thrown, or the method returns normally when
            // ThrowException is false; in both cases the polling task is not stopped and keeps
            // calling the condition.
            if (waitTask !=
                await Task.WhenAny(waitTask,
                    Task.Delay(timeout)))
                if (ThrowException)
                    throw new TimeoutException();
        }

        public static async Task WaitUntil(Func<bool> condition, int frequency = 25, int timeout = -1, bool ThrowException = true)
        {
            var waitTask = Task.Run(
                async () =>
                {
                    while (!condition())
                        await Task.Delay(frequency);
                }
            );

            if (waitTask != await Task.WhenAny(waitTask,
                    Task.Delay(timeout)))
            {
                if (ThrowException)
                    throw new TimeoutException();
            }
        }

    }

}
