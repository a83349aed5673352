/*
 * Exercises AViewModelBase through a nested model whose properties carry Setting, DependsUpon and
 * DelayChangeNotification. Each test builds its own model from load and save delegates or nulls,
 * sets properties, then checks the saved text, run counters or delayed values.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Utils;
using ViewModelsBase;
using Xunit;

namespace DraviZa.Tests
{
	public class ViewModelBaseTests
	{
		private class Model : AViewModelBase
		{
			public Model(Func<string> load, Action<string> save) : base(load, save, null) { }

			[Setting]
			public string Account { get => Get(() => Account, ""); set => Set(() => Account, value); }

			public string Plain { get => Get(() => Plain, ""); set => Set(() => Plain, value); }

			public int Changes;

			[DependsUpon(nameof(Plain))]
			public void WhenPlainChanges() => Changes++;

			[DelayChangeNotification(Delay = 100)]
			public int Delayed { get => Get(() => Delayed, 0); set => Set(() => Delayed, value); }

			/// <summary>
			/// Raised with Interlocked because the test polls it while the delayed handler runs.
			/// </summary>
			public int DelayedRuns;

			[DependsUpon(nameof(Delayed))]
			public void WhenDelayedChanges() => Interlocked.Increment(ref DelayedRuns);
		}

		[Fact]
		public void SettingsAreSavedEncryptedAndLoadedBack()
		{
			string Saved = null;
			var First = new Model(() => Saved, s => Saved = s) { Account = "Lanvaria", Plain = "not saved" };
			First.SaveSettings();
			Assert.DoesNotContain("Lanvaria", Saved);
			Assert.Contains("Lanvaria", Encryption.Decrypt(Saved));
			// Only Account carries Setting, so Plain must not appear in the decrypted text.
			Assert.DoesNotContain("not saved", Encryption.Decrypt(Saved));

			// A new model given the same loader reads Account back, while Plain stays at its
			// default.
			var Second = new Model(() => Saved, s => Saved = s);
			Assert.Equal("Lanvaria", Second.Account);
			Assert.Equal("", Second.Plain);
		}

		[Fact]
		public void DependsUponRunsOnChangeOnly()
		{
			var M = new Model(null, null);
			M.Plain = "a";
			// Repeating "a" is no change, so three sets give two runs.
			M.Plain = "a";
			M.Plain = "b";
			Assert.Equal(2, M.Changes);
		}

		[Fact]
		public void DelayedChangesMergeIntoOne()
		{
			var M = new Model(null, null);
			for (var i = 1; i <= 5; i++)
				M.Delayed = i;
			// Five quick sets within the 100 ms delay give no run at first, then one run with the
			// last value, 5.
			Assert.Equal(0, M.DelayedRuns);
			Assert.True(SpinWait.SpinUntil(() => M.DelayedRuns > 0, 5000));
			// Outlasts further delays to show no second run follows.
			Thread.Sleep(300);
			Assert.Equal(1, M.DelayedRuns);
			Assert.Equal(5, M.Delayed);
		}

		[Fact]
		public void DelayedChangeAsItsTimerEndsIsRaised()
		{
			// The map of running timers is held, as a change on another thread holds it, while the timer ends.
			var M = new Model(null, null);
			// Read by reflection so the test can lock it.
			var Timers = typeof(AViewModelBase).GetField("ActivePropertyDelayMap", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(M);
			lock (Timers)
			{
				M.Delayed = 1;
				// Outlasts the 100 ms delay, so the first timer ends while the lock is held.
				Thread.Sleep(500);
				M.Delayed = 2;
			}
			Assert.True(SpinWait.SpinUntil(() => M.DelayedRuns > 0, 5000));
			Assert.Equal(2, M.Delayed);
		}

		[Fact]
		public void FailingSettingsLoaderLeavesTheDefaults()
		{
			// A throwing loader still lets the model be built and used.
			var M = new Model(() => throw new System.IO.IOException("settings unavailable"), null);
			Assert.Equal("", M.Account);
			M.Account = "Standard";
			Assert.Equal("Standard", M.Account);
		}
	}
}
