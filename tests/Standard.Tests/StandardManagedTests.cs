/*
 * Covers three general-purpose pieces: a size-limited LRU map, a queue consumer that holds
 * requests until it is started, and the Control base that links presentation and abstraction and
 * runs commands by method name.
 */
using System.Collections.Generic;
using System.Threading;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.PAC;
using Xunit;

namespace Standard.Tests
{
	public class StandardManagedTests
	{
		[Fact]
		public void LruMapEvictsTheOldestKeyAndReportsIt()
		{
			var map = new LruMap<string, int>(2);
			Assert.True(map.Add("a", 1));
			Assert.True(map.Add("b", 2));
			// Adding an existing key returns false but still replaces its value with 10 and
			// refreshes the key as most recent, so b becomes the oldest.
			Assert.False(map.Add("a", 10));

			int garbage = 0;
			// With the map full at limit 2, adding c evicts b and reports b's value, 2, through
			// garbage.
			Assert.True(map.Add("c", 3, ref garbage));
			Assert.Equal(2, garbage);
			Assert.Equal(new[] { "a", "c" }, new SortedSet<string>(map.GetMap().Keys));
			Assert.Equal(10, map.GetMap()["a"]);

			// Lowering the limit trims the oldest entries at once: a goes and c stays.
			map.Limit = 1;
			Assert.Equal(1, map.Count);
			Assert.True(map.GetMap().ContainsKey("c"));
		}

		[Fact]
		public void ConsumerDispatchesRequestsInSendOrder()
		{
			var seen = new List<int>();
			var done = new ManualResetEventSlim();
			var consumer = new Consumer<int>();
			// Start fails while no DispatchRequest is set.
			Assert.False(consumer.Start());

			consumer.DispatchRequest = i => { seen.Add(i); if (i == 3) done.Set(); };
			// Requests sent before Start are queued and dispatched first, which keeps the send
			// order 1, 2, 3.
			consumer.SendRequest(1);
			consumer.SendRequest(2);
			Assert.True(consumer.Start());
			consumer.SendRequest(3);

			Assert.True(done.Wait(5000));
			Assert.Equal(new[] { 1, 2, 3 }, seen);
			consumer.Cancel();
		}

		private class Presentation : IPresentation { public IControl Control { get; set; } }
		private class Model : IAbstraction { public IControl Control { get; set; } }
		private class Counter : Control<Presentation, Model>
		{
			public int Total;
			public int Add(int a, int b) { Total += a + b; return Total; }
		}

		[Fact]
		public void ControlRunsTheCommandNamedAndRefusesOthers()
		{
			var control = new Counter();
			control.Initialize();
			Assert.Same(control, control.Presentation.Control);
			Assert.Same(control, control.Abstraction.Control);

			// Command names a public method and its arguments; the result is Add's return value, 0
			// + 2 + 3 = 5.
			Assert.Equal(5, control.SendCommand(new Command("Add", 2, 3)));
			// An unknown method name or a null command gives false instead of throwing.
			Assert.Equal(false, control.SendCommand(new Command("Remove", 1)));
			Assert.Equal(false, control.SendCommand(null));
		}
	}
}
