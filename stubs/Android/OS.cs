// Stand-in for Android.OS (Bundle, Handler, Message, Build, Vibrator) and the main looper: one UI
// message queue, run by whichever thread pumps it (the console's main thread, or a test's thread).
// A SynchronizationContext on it makes `await` come back to the UI thread, as on Xamarin.Android.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void PutString(string key, string value) { values[key] = value; }
        public string GetString(string key) { return values.TryGetValue(key, out var v) ? v as string : null; }
    }

    public class Message : Java.Lang.Object
    {
        Bundle data;
        public int What { get; set; }
        public Handler Target { get; set; }
        public Bundle Data { get { return data ?? (data = new Bundle()); } set { data = value; } }
        public static Message Obtain(Handler h, int what) { return new Message { Target = h, What = what }; }
        public void SendToTarget() { Target.SendMessage(this); }
    }

    /// <summary>Posts to the UI queue; HandleMessage runs on the UI thread.</summary>
    public class Handler : Java.Lang.Object
    {
        public virtual void HandleMessage(Message msg) { }
        public bool Post(Action action) { UiQueue.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis) { UiQueue.Post(action, (int)delayMillis); return true; }
        public Message ObtainMessage(int what) { return Message.Obtain(this, what); }
        public bool SendMessage(Message msg) { msg.Target = this; UiQueue.Post(() => HandleMessage(msg)); return true; }
    }

    public static class Build
    {
        public static readonly string Model = "ConsoleDevice";
    }

    public class Vibrator : Java.Lang.Object
    {
        public void Vibrate(long milliseconds) { Android.ConsoleDevice.Device.Report("vibrates " + milliseconds + " ms"); }
    }

    /// <summary>The main looper's queue. "Ambient" messages (camera frames, autofocus) do not count
    /// as activity when waiting for the app to go quiet.</summary>
    internal static class UiQueue
    {
        class Item { public long Due; public long Seq; public Action Action; public bool Ambient; }

        static readonly object gate = new object();
        static readonly List<Item> items = new List<Item>();
        static readonly AutoResetEvent signal = new AutoResetEvent(false);
        static long seq;
        static readonly UiContext context = new UiContext();

        internal static Thread UiThread { get; private set; }
        internal static long LastActivityTicks = Environment.TickCount64;

        internal static bool IsUiThread { get { return Thread.CurrentThread == UiThread; } }

        internal static void Post(Action action, int delayMs = 0, bool ambient = false)
        {
            lock (gate)
            {
                items.Add(new Item { Due = Environment.TickCount64 + delayMs, Seq = seq++, Action = action, Ambient = ambient });
                if (!ambient) LastActivityTicks = Environment.TickCount64;
            }
            signal.Set();
        }

        internal static void Clear() { lock (gate) items.Clear(); }

        /// <summary>Runs body on the calling thread as the UI thread, with the UI SynchronizationContext.</summary>
        internal static T Enter<T>(Func<T> body)
        {
            UiThread = Thread.CurrentThread;
            var old = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context);
            try { return body(); }
            finally { SynchronizationContext.SetSynchronizationContext(old); }
        }

        /// <summary>Runs one due message; false when none is due.</summary>
        static bool RunOne()
        {
            Item next = null;
            lock (gate)
            {
                long now = Environment.TickCount64;
                foreach (var it in items)
                    if (it.Due <= now && (next == null || it.Due < next.Due || (it.Due == next.Due && it.Seq < next.Seq))) next = it;
                if (next == null) return false;
                items.Remove(next);
                if (!next.Ambient) LastActivityTicks = now;
            }
            next.Action();
            return true;
        }

        /// <summary>Runs every message that is due, including those posted meanwhile.</summary>
        internal static void RunDue() { Enter(() => { while (RunOne()) { } return 0; }); }

        /// <summary>Pumps until cond() holds (checked between messages) or the timeout passes.</summary>
        internal static bool RunUntil(Func<bool> cond, int timeoutMs)
        {
            long end = Environment.TickCount64 + timeoutMs;
            return Enter(() =>
            {
                while (true)
                {
                    while (RunOne()) { if (cond()) return true; }
                    if (cond()) return true;
                    long left = end - Environment.TickCount64;
                    if (left <= 0) return false;
                    signal.WaitOne((int)Math.Min(left, 10));
                }
            });
        }

        /// <summary>Pumps until no (non-ambient) message has come for quietMs, at most timeoutMs.</summary>
        internal static bool RunUntilQuiet(int quietMs, int timeoutMs)
        {
            LastActivityTicks = Math.Max(LastActivityTicks, Environment.TickCount64);
            return RunUntil(() => Environment.TickCount64 - LastActivityTicks >= quietMs && !HasDueWork(), timeoutMs);
        }

        static bool HasDueWork()
        {
            lock (gate)
            {
                long now = Environment.TickCount64;
                foreach (var it in items) if (!it.Ambient && it.Due <= now) return true;
                return false;
            }
        }

        class UiContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) { UiQueue.Post(() => d(state)); }
            public override void Send(SendOrPostCallback d, object state)
            {
                if (IsUiThread) { d(state); return; }
                using (var done = new ManualResetEventSlim())
                {
                    Exception error = null;
                    UiQueue.Post(() => { try { d(state); } catch (Exception e) { error = e; } finally { done.Set(); } });
                    done.Wait();
                    if (error != null) throw error;
                }
            }
            public override SynchronizationContext CreateCopy() { return this; }
        }
    }
}
