using System;
using System.Threading;

namespace game
{
    /// <summary>
    /// Runs ThreadTask.Exec on the thread pool and hands finished tasks back to the main thread:
    /// Update, called once a frame, runs their Merge in completion order.
    /// </summary>
    public static class ThreadPoolHelper
    {
        static readonly ThreadQueue<ThreadTask> done = new ThreadQueue<ThreadTask>();
        static int pending;

        public static bool Busy { get { return pending > 0; } }

        public static void Queue(ThreadTask task)
        {
            Interlocked.Increment(ref pending);
            ThreadPool.QueueUserWorkItem(_ => {
                try
                {
                    task.Exec();
                }
                catch (Exception e)
                {
                    Log.Error("Thread task " + task.GetType().Name + " failed: " + e);
                }
                done.Add(task);
            });
        }

        public static void Update()
        {
            ThreadTask task;
            while (done.TryGet(out task))
            {
                Interlocked.Decrement(ref pending);
                task.Merge();
            }
        }
    }
}
