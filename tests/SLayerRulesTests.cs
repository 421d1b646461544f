/*
 * Exercises the timer manager, the attribute-registered state machine and the string-keyed event
 * router directly, with no engine frames. Timers are stepped by calling Update with a fixed delta,
 * states log their enter and leave calls into a shared static list, and handlers record what they
 * hear so the order and count of deliveries can be checked.
 */
using System;
using System.Collections.Generic;
using Xunit;

// The S layer's rules that the stories and the lobby rest on: timers, the state machine and the event router.
public class SLayerRulesTests
{
    [Fact]
    public void TimerLoopsFireTheirCountAndRemovalInsideCallbackIsSafe()
    {
        TimerManager timers = new TimerManager();
        List<string> fired = new List<string>();

        // The second argument is the loop count: 1 and 3 fire exactly that many times however many
        // frames follow, while -1 repeats until removed.
        timers.AddTimer(100, 1, seq => fired.Add("once"));
        timers.AddTimer(100, 3, seq => fired.Add("thrice"));
        // Removes its own timer by sequence number on the fifth firing, so the count of 5 below
        // also shows that removal from inside a running callback takes effect.
        timers.AddTimer(100, -1, seq =>
        {
            fired.Add("forever");
            if (fired.FindAll(f => f == "forever").Count == 5)
            {
                timers.RemoveTimer(seq);
            }
        });
        Assert.Empty(fired);

        for (int frame = 0; frame < 20; frame++)
        {
            timers.Update(0.1f);
        }

        Assert.Single(fired.FindAll(f => f == "once"));
        Assert.Equal(3, fired.FindAll(f => f == "thrice").Count);
        Assert.Equal(5, fired.FindAll(f => f == "forever").Count);
    }

    private int m_ticks;
    private void Tick(int sequence) { m_ticks++; }

    [Fact]
    public void TimerRemovalByHandlerClearsEveryTimerWithThatCallback()
    {
        TimerManager timers = new TimerManager();
        timers.AddTimer(50, -1, Tick);
        // The same method wrapped in an explicitly built delegate; removal by handler must match
        // it as well as the method group above.
        timers.AddTimer(80, -1, new Timer.OnTimeUpHandler(Tick));
        int other = 0;
        timers.AddTimer(50, -1, seq =>
        {
            other++;
            // The expected totals of 2 ticks and 3 calls mean both Tick timers stop once this has
            // run, while this timer keeps going.
            timers.RemoveTimer(Tick);
        });

        for (int frame = 0; frame < 3; frame++)
        {
            timers.Update(0.1f);
        }
        Assert.Equal(2, m_ticks);
        Assert.Equal(3, other);

        // One more frame after RemoveAllTimer leaves other at 3, so no timer survives it.
        timers.RemoveAllTimer();
        timers.Update(0.1f);
        Assert.Equal(3, other);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class TestStateAttribute : AutoRegisterAttribute { }

    /// <summary>
    /// Static so the states, which the machine creates and the test never does, can write to it;
    /// the test clears it first.
    /// </summary>
    public static List<string> StateLog = new List<string>();

    public abstract class LoggingState : IState
    {
        public string name { get { return GetType().Name; } }
        public void OnStateEnter() { StateLog.Add(name + ".enter"); }
        public void OnStateLeave() { StateLog.Add(name + ".leave"); }
        public void OnStateOverride() { }
        public void OnStateResume() { }
    }

    [TestState] public class FirstState : LoggingState { }
    [TestState] public class SecondState : LoggingState { }

    [Fact]
    public void StateMachineLeavesTheOldStateBeforeEnteringTheNew()
    {
        StateLog.Clear();
        StateMachine machine = new StateMachine();
        // The names later passed to ChangeState are the class names, which is also what
        // LoggingState returns as name.
        machine.RegisterStateByAttributes<TestStateAttribute>(typeof(TestStateAttribute).Assembly);
        Assert.Null(machine.TopState());

        machine.ChangeState("FirstState");
        machine.ChangeState("SecondState");

        Assert.Equal(new[] { "FirstState.enter", "FirstState.leave", "SecondState.enter" }, StateLog);
        Assert.Equal("SecondState", machine.TopState().name);

        machine.Clear();
        Assert.Null(machine.TopState());
    }

    private int m_calls;
    private void Count(int n, string s) { m_calls += n; }

    [Fact]
    public void EventRouterIsMulticastAndRemovesByTheSameDelegate()
    {
        EventRouter router = new EventRouter();
        List<string> heard = new List<string>();
        Action<bool> a = b => heard.Add("a" + b);
        Action<bool> c = b => heard.Add("c" + b);

        router.BroadCastEvent("CLOSETELESCOPE");
        router.AddEventHandler<bool>("HOMESEFE_CONTROL", a);
        router.AddEventHandler<bool>("HOMESEFE_CONTROL", c);
        // Adding the same delegate twice registers it twice, so one broadcast calls a, c, a in the
        // order they were added.
        router.AddEventHandler<bool>("HOMESEFE_CONTROL", a);
        router.BroadCastEvent("HOMESEFE_CONTROL", true);
        Assert.Equal(new[] { "aTrue", "cTrue", "aTrue" }, heard);

        heard.Clear();
        router.RemoveEventHandler<bool>("HOMESEFE_CONTROL", a);
        // Each removal takes off one registration of a, so both calls are needed before only c
        // hears false.
        router.RemoveEventHandler<bool>("HOMESEFE_CONTROL", a);
        router.BroadCastEvent<bool>("HOMESEFE_CONTROL", false);
        Assert.Equal(new[] { "cFalse" }, heard);

        router.AddEventHandler<int, string>("HOMESEFE_SCENEANIM", Count);
        router.BroadCastEvent("HOMESEFE_SCENEANIM", 1, "HomeStart");
        // A new method-group delegate for Count still removes the earlier one, so m_calls stays at
        // the 1 from the first broadcast.
        router.RemoveEventHandler<int, string>("HOMESEFE_SCENEANIM", Count);
        router.BroadCastEvent("HOMESEFE_SCENEANIM", 1, "HomeStart");
        Assert.Equal(1, m_calls);
    }
}
