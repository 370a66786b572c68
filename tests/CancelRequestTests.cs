namespace TwebstLib.Tests
{
    using TwebstLib.Stubs;
    using Xunit;

    public class CancelRequestTests
    {
        [Fact]
        public void SubscribedHandlerAnswersTheEngine()
        {
            var engine = new CoreStandIn();
            _ICoreEvents_Event events = engine;
            events.CancelRequest += (out bool cancel) => cancel = true;

            // The handler ignores the incoming false and sets true, which is what
            // RaiseCancelRequest must return.
            Assert.True(engine.RaiseCancelRequest(false));
        }

        [Fact]
        public void NullHandlerLeavesTheEngineValue()
        {
            var engine = new CoreStandIn();
            _ICoreEvents_Event events = engine;
            events.CancelRequest += null;

            // Passing true and getting true back shows that the null handler left no sink that
            // overwrites the flag.
            Assert.True(engine.RaiseCancelRequest(true));
        }

        [Fact]
        public void RemovingAHandlerUnadvisesOnlyItsSink()
        {
            var engine = new CoreStandIn();
            _ICoreEvents_Event events = engine;
            int removedCalls = 0, keptCalls = 0;
            _ICoreEvents_CancelRequestEventHandler removed = (out bool cancel) => { removedCalls++; cancel = false; };
            _ICoreEvents_CancelRequestEventHandler kept = (out bool cancel) => { keptCalls++; cancel = true; };
            events.CancelRequest += removed;
            events.CancelRequest += kept;

            events.CancelRequest -= removed;
            // This lambda is a new delegate that was never added, so removing it must leave kept
            // advised.
            events.CancelRequest -= (out bool cancel) => cancel = false;

            Assert.True(engine.RaiseCancelRequest(false));
            Assert.Equal((0, 1), (removedCalls, keptCalls));

            // The last remove unadvises before it releases the connection point, which only a
            // real COM object allows.
            Record.Exception(() => events.CancelRequest -= kept);
            // False comes back and keptCalls stays 1 even if that remove threw, so the sink was
            // unadvised first.
            Assert.False(engine.RaiseCancelRequest(false));
            Assert.Equal(1, keptCalls);
        }

        [Fact]
        public void DisposingUnadvisesEverySink()
        {
            var engine = new CoreStandIn();
            _ICoreEvents_Event events = engine;
            int calls = 0;
            events.CancelRequest += (out bool cancel) => { calls++; cancel = true; };
            events.CancelRequest += (out bool cancel) => { calls++; cancel = true; };

            // Disposing the engine disposes the event provider, which must unadvise both sinks, so
            // neither handler runs afterwards.
            engine.Dispose();

            Assert.False(engine.RaiseCancelRequest(false));
            Assert.Equal(0, calls);
        }
    }
}
