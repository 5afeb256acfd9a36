// Stands in for Android's main thread and its Looper: one thread runs the posted work one item at
// a time, with this as its SynchronizationContext, so Forms' BeginInvokeOnMainThread, StartTimer
// and the pages' async continuations all run here; timers are delayed messages that the loop's own
// thread delivers when due (as a Handler's postDelayed), and after each burst of work the idle
// handler runs (as a Looper's IdleHandler). The host waits on it until it is idle.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Xamarin.Forms.Platform.Android
{
	public sealed class MainLoop : SynchronizationContext
	{
		public static readonly MainLoop Main = new MainLoop();

		readonly Queue<Action> mQueue = new Queue<Action>();
		// Delayed work, by the time it is due.
		readonly List<KeyValuePair<DateTime, Action>> mDelayed = new List<KeyValuePair<DateTime, Action>>();
		readonly Thread mThread;
		bool mBusy;
		bool mIdlePending;
		int mOperations;
		int mGeneration;
		DateTime mLastWork = DateTime.UtcNow;

		MainLoop()
		{
			mThread = new Thread(Run) { IsBackground = true, Name = "main" };
			mThread.Start();
		}

		/// <summary>Runs on the loop each time the queue has drained.</summary>
		public Action Idle { get; set; }

		/// <summary>Receives what a work item throws (an app crash on a phone).</summary>
		public Action<Exception> Crashed { get; set; }

		public bool IsMainThread => Thread.CurrentThread == mThread;

		/// <summary>Which start of the app's process is running: each Reset begins the next.</summary>
		public int Generation => mGeneration;

		public override void Post(SendOrPostCallback d, object state)
		{
			Enqueue(() => d(state));
		}

		public override void Send(SendOrPostCallback d, object state)
		{
			Invoke(() => d(state));
		}

		public override SynchronizationContext CreateCopy()
		{
			return this;
		}

		// Called by async void methods started on the loop, so the host knows they are pending.
		public override void OperationStarted()
		{
			Interlocked.Increment(ref mOperations);
		}

		// Work started before a Reset may complete after it: the count stays at least zero.
		public override void OperationCompleted()
		{
			int lCount;
			do
			{
				lCount = Volatile.Read(ref mOperations);
			}
			while (lCount > 0 && Interlocked.CompareExchange(ref mOperations, lCount - 1, lCount) != lCount);
		}

		public void Enqueue(Action action)
		{
			lock (mQueue)
			{
				mQueue.Enqueue(action);
				Monitor.PulseAll(mQueue);
			}
		}

		/// <summary>Runs the action on the loop and waits for it; what it throws is thrown here.</summary>
		public void Invoke(Action action)
		{
			if (IsMainThread)
			{
				action();
				return;
			}
			Exception lError = null;
			using (var lDone = new ManualResetEventSlim())
			{
				Enqueue(() =>
				{
					try
					{
						action();
					}
					catch (Exception e)
					{
						lError = e;
					}
					lDone.Set();
				});
				lDone.Wait();
			}
			if (lError != null)
			{
				throw lError;
			}
		}

		public T Invoke<T>(Func<T> func)
		{
			T lResult = default(T);
			Invoke(() => { lResult = func(); });
			return lResult;
		}

		/// <summary>Calls back on the loop after each interval while the callback returns true.</summary>
		public void StartTimer(TimeSpan interval, Func<bool> callback)
		{
			int lGeneration = mGeneration;
			Action lTick = null;
			lTick = () =>
			{
				if (lGeneration == mGeneration && callback())
				{
					EnqueueAt(DateTime.UtcNow + interval, lTick);
				}
			};
			EnqueueAt(DateTime.UtcNow + interval, lTick);
		}

		void EnqueueAt(DateTime due, Action action)
		{
			lock (mQueue)
			{
				mDelayed.Add(new KeyValuePair<DateTime, Action>(due, action));
				Monitor.PulseAll(mQueue);
			}
		}

		/// <summary>
		/// The app's process ends: queued work and timers are dropped. Work started before still
		/// posts its continuations here when it completes.
		/// </summary>
		public void Reset()
		{
			Invoke(() =>
			{
				mGeneration++;
				lock (mQueue)
				{
					mQueue.Clear();
					mDelayed.Clear();
				}
				Interlocked.Exchange(ref mOperations, 0);
			});
		}

		/// <summary>
		/// Waits until nothing is queued or running and no async work started on the loop is
		/// pending; work still pending counts as done once it waits on the person
		/// (waitingOnPerson) or the loop has had nothing to do for quiet.
		/// </summary>
		public void WaitIdle(Func<bool> waitingOnPerson, TimeSpan quiet)
		{
			lock (mQueue)
			{
				while (true)
				{
					if (mQueue.Count == 0 && !mBusy && !mIdlePending)
					{
						if (Volatile.Read(ref mOperations) == 0 || waitingOnPerson() || DateTime.UtcNow - mLastWork >= quiet)
						{
							return;
						}
					}
					Monitor.Wait(mQueue, 20);
				}
			}
		}

		void Run()
		{
			SetSynchronizationContext(this);
			while (true)
			{
				Action lNext;
				lock (mQueue)
				{
					while (mQueue.Count == 0 && !mIdlePending)
					{
						// Delayed work that is due joins the queue; otherwise the thread sleeps until
						// the next is due or work is posted.
						DateTime lNow = DateTime.UtcNow;
						mDelayed.Where(d => d.Key <= lNow).OrderBy(d => d.Key).ToList().ForEach(d => mQueue.Enqueue(d.Value));
						mDelayed.RemoveAll(d => d.Key <= lNow);
						if (mQueue.Count == 0)
						{
							Monitor.Wait(mQueue, mDelayed.Count == 0 ? Timeout.InfiniteTimeSpan : mDelayed.Min(d => d.Key) - lNow);
						}
					}
					if (mQueue.Count > 0)
					{
						lNext = mQueue.Dequeue();
						mIdlePending = true;
					}
					else
					{
						lNext = Idle ?? (() => { });
						mIdlePending = false;
					}
					mBusy = true;
				}
				try
				{
					lNext();
				}
				catch (Exception e)
				{
					if (Crashed != null)
					{
						Crashed(e);
					}
					else
					{
						Console.Error.WriteLine("FATAL EXCEPTION: main " + e);
					}
				}
				lock (mQueue)
				{
					mBusy = false;
					mLastWork = DateTime.UtcNow;
					Monitor.PulseAll(mQueue);
				}
			}
		}
	}
}
