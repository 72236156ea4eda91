// Stand-in for Android.OS.Looper and Android.OS.Handler: the app's main thread is one thread that
// runs a queue of work, as on a phone. The launcher prepares it and runs Loop on that thread.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Android.OS
{
    public sealed class Looper
    {
        static Looper _main;
        [ThreadStatic] static Looper _current;
        readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        int _running;

        public Thread Thread { get; private set; }
        public static Looper MainLooper => _main;
        public static Looper MyLooper() => _current;

        /// <summary>Work is queued or running on this looper.</summary>
        public bool IsBusy => _queue.Count > 0 || Volatile.Read(ref _running) > 0;

        /// <summary>Raised on the looper's thread when posted work throws: on a phone the app crashes.</summary>
        public static event Action<Exception> Crashed;

        public static void PrepareMainLooper()
        {
            _current = _main = new Looper { Thread = Thread.CurrentThread };
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(_main));
        }

        public static void Loop()
        {
            var looper = _current;
            foreach (var work in looper._queue.GetConsumingEnumerable())
            {
                Interlocked.Increment(ref looper._running);
                try
                {
                    work();
                }
                catch (Exception e)
                {
                    // With a handler set, the loop goes on to the next work after the exception,
                    // unlike a phone, where the app dies; with no handler, the exception ends Loop
                    // and its thread.
                    if (Crashed == null) throw;
                    Crashed(e);
                }
                finally
                {
                    Interlocked.Decrement(ref looper._running);
                }
            }
        }

        /// <summary>
        /// Work already queued still runs before Loop returns, like Android's quitSafely rather
        /// than quit, which drops pending messages.
        /// </summary>
        public void Quit() => _queue.CompleteAdding();

        internal void Enqueue(Action work)
        {
            if (!_queue.IsAddingCompleted)
                _queue.Add(work);
        }
    }

    public class Handler
    {
        readonly Looper _looper;

        public Handler(Looper looper)
        {
            _looper = looper;
        }

        public bool Post(Action action)
        {
            _looper.Enqueue(action);
            // This is true even when the looper has quit and the work was dropped, unlike Android,
            // where Post then returns false.
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            Timer timer = null;
            timer = new Timer(_ =>
            {
                timer.Dispose();
                _looper.Enqueue(action);
            }, null, delayMillis, Timeout.Infinite);
            return true;
        }
    }

    sealed class LooperSynchronizationContext : SynchronizationContext
    {
        readonly Looper _looper;

        public LooperSynchronizationContext(Looper looper)
        {
            _looper = looper;
        }

        public override void Post(SendOrPostCallback d, object state) => _looper.Enqueue(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Looper.MyLooper() == _looper)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Exception error = null;
                _looper.Enqueue(() =>
                {
                    try { d(state); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
                if (error != null) throw error;
            }
        }

        public override SynchronizationContext CreateCopy() => this;
    }
}
