/*
 * Owns a single Game1 on a dedicated background thread and gives tests a blocking way to run code
 * there. The constructor builds the game and runs one frame on that thread, and then the thread
 * drains a queue of actions. Do enqueues a job, waits for it and rethrows any exception on the
 * caller's side, and Frames is one Do that loops RunOneFrame. Tests run one at a time, and the
 * collection fixture gives every test class the same host.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XBOX_Platforming_Test.Tests
{
    /// <summary>
    /// Runs one Game1, started as Program starts it ("window"), on a thread of its own: the GL
    /// context belongs to that thread, so every test hands its work to it through Do.
    /// </summary>
    public sealed class GameHost : IDisposable
    {
        /// <summary>
        /// Jobs for the game thread, run one at a time in the order they were added; CompleteAdding
        /// in Dispose ends the loop that consumes them.
        /// </summary>
        private readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private readonly Thread thread;
        private Exception startError;

        public Game1 Game { get; private set; }

        public GameHost()
        {
            // Set before the game is built, so anything that reads it at start-up sees a temp
            // folder named for this process.
            Environment.SetEnvironmentVariable("XBOX_STORAGE_DIR",
                System.IO.Path.Combine(System.IO.Path.GetTempPath(), "xbox-tests-" + Environment.ProcessId));
            ManualResetEventSlim started = new ManualResetEventSlim();
            thread = new Thread(() =>
            {
                try
                {
                    Game = new Game1(new[] { "window" });
                    Game.RunOneFrame();
                }
                catch (Exception e)
                {
                    startError = e;
                }
                // Signalled whether or not construction failed, so the constructor never waits
                // forever; a failure is rethrown there instead.
                started.Set();
                foreach (Action a in work.GetConsumingEnumerable())
                    a();
            });
            thread.IsBackground = true;
            thread.Start();
            started.Wait();
            if (startError != null)
                throw startError;
        }

        /// <summary>
        /// Must not be called from inside a job: the game thread would then wait on a job that only
        /// it can run.
        /// </summary>
        public T Do<T>(Func<Game1, T> job)
        {
            T result = default(T);
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { result = job(Game); }
                    catch (Exception e) { error = e; }
                    done.Set();
                });
                done.Wait();
            }
            // The game thread's exception is kept as the inner exception, so its stack trace
            // survives.
            if (error != null)
                throw new Exception("on the game thread", error);
            return result;
        }

        public void Do(Action<Game1> job)
        {
            Do<object>(g => { job(g); return null; });
        }

        /// <summary>Runs n frames of the game's own loop (Update, then Draw).</summary>
        public void Frames(int n)
        {
            // All n frames run in one job, so nothing from the test thread interleaves with them.
            Do(g => { for (int i = 0; i < n; i++) g.RunOneFrame(); });
        }

        public void Dispose()
        {
            work.CompleteAdding();
        }
    }

    [CollectionDefinition("game")]
    public class GameCollection : ICollectionFixture<GameHost>
    {
    }
}
