/*
 * Checks through xUnit that move-execution watchers and connection handlers fire as expected,
 * using robots connected to the loopback address. The watcher test registers a callback and
 * appends a three-command batch, expecting one event per command. It then clears the watcher with
 * null and shows that a second robot's watcher hears nothing from the first robot's moves. The
 * connection test records each boolean passed to the handler across connect and Dispose.
 */
using System.Collections.Generic;
using quavevel.clr;
using Xunit;

namespace xCoreSDK_cli.Tests
{
    public class EventTests
    {
        /// <summary>
        /// Builds a MoveCommand holding only a joint target; params lets callers write the joint
        /// values inline, and the List constructor copies them.
        /// </summary>
        private static MoveCommand Joints(params double[] q) => new MoveCommand { jointTarget = new JointPosition { joints = new List<double>(q) } };

        [Fact]
        public void WatcherHearsEachCommandOfABatchUntilUnregistered()
        {
            using var robot = new xMateCr5Robot();
            robot.connectToRobot("127.0.0.1");
            var heard = new List<Dictionary<string, object>>();
            robot.setEventWatcher(Event.moveExecution, info => heard.Add(info), out ErrorCode ec);
            Assert.Equal(0, ec.value);
            string cmdId = "";
            // cmdId starts empty and is passed by ref so moveAppend can write the batch id that
            // every heard event must carry.
            robot.moveAppend(MoveCommand.Type.MoveAbsJ, new List<MoveCommand> { Joints(0.1, 0.2, 0.3, 0.4, 0.5), Joints(0.2, 0.3, 0.4, 0.5, 0.6), Joints(0.3, 0.4, 0.5, 0.6, 0.7) }, ref cmdId, out ec);
            Assert.Equal(0, ec.value);
            Assert.Equal(3, heard.Count);
            // Each event must report the shared cmdId, its zero-based position in the batch as
            // idx, and reachTarget true. idx is compared as a boxed int, so a stored value of
            // another numeric type would not count as equal.
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(cmdId, heard[i]["cmdId"]);
                Assert.Equal(i, heard[i]["idx"]);
                Assert.Equal(true, heard[i]["reachTarget"]);
            }

            // Passing null as the callback unregisters the watcher; the count staying at 3 after a
            // further move shows nothing more is delivered.
            robot.setEventWatcher(Event.moveExecution, null, out ec);
            robot.moveAppend(MoveCommand.Type.MoveAbsJ, Joints(0.1, 0.2, 0.3, 0.4, 0.5), ref cmdId, out ec);
            Assert.Equal(0, ec.value);
            Assert.Equal(3, heard.Count);

            using var other = new xMateCr5Robot();
            other.connectToRobot("127.0.0.1");
            var otherHeard = new List<Dictionary<string, object>>();
            // Re-registers on the first robot and registers on a second one, so a fourth entry in
            // heard with otherHeard empty shows events go only to the robot that moved.
            robot.setEventWatcher(Event.moveExecution, info => heard.Add(info), out ec);
            other.setEventWatcher(Event.moveExecution, info => otherHeard.Add(info), out ec);
            robot.moveAppend(MoveCommand.Type.MoveAbsJ, Joints(0.1, 0.2, 0.3, 0.4, 0.5), ref cmdId, out ec);
            Assert.Equal(4, heard.Count);
            Assert.Empty(otherHeard);
        }

        [Fact]
        public void ConnectionHandlerSeesConnectAndDispose()
        {
            var seen = new List<bool>();
            var robot = new PCB4Robot();
            // The handler must receive true on connect and then false on Dispose. Dispose is
            // called explicitly rather than through using, so the assertion runs after it.
            robot.setConnectionHandler(connected => seen.Add(connected));
            robot.connectToRobot("127.0.0.1");
            robot.Dispose();
            Assert.Equal(new[] { true, false }, seen);
        }
    }
}
