/*
 * Checks connection, disposal, addressing and state streaming across the robot model classes
 * through BaseRobot. A theory table maps each model to its joint count, and each case connects,
 * reads torque, and calls calcFk with right and wrong lengths. The remaining tests fix the
 * exception types for bad addresses, for calls after Dispose, for streaming without a connection
 * or with bad arguments, and for streaming on PCB3Robot.
 */
using System;
using quavevel.clr;
using Xunit;

namespace xCoreSDK_cli.Tests
{
    public class RobotTests
    {
        /// <summary>
        /// Six models with their expected joint counts; the factories let each case build and
        /// dispose its own robot.
        /// </summary>
        public static TheoryData<Func<BaseRobot>, int> Models => new TheoryData<Func<BaseRobot>, int>
        {
            { () => new StandardRobot(), 6 }, { () => new xMateRobot(), 6 }, { () => new xMateCr5Robot(), 5 },
            { () => new xMateErProRobot(), 7 }, { () => new PCB3Robot(), 3 }, { () => new PCB4Robot(), 4 },
        };

        [Theory]
        [MemberData(nameof(Models))]
        public void EachModelConnectsAndComputesItsOwnDof(Func<BaseRobot> create, int dof)
        {
            using BaseRobot robot = create();
            // Both the two-address form and a second connect to the IPv6 loopback must not throw.
            robot.connectToRobot("127.0.0.1", "127.0.0.1");
            robot.connectToRobot("::1");
            double[] torque = robot.jointTorque(out ErrorCode ec);
            Assert.Equal(0, ec.value);
            Assert.Equal(dof, torque.Length);
            // A zero vector of dof joints yields a pose, while dof + 1 joints yields null and a
            // nonzero code.
            Assert.NotNull(robot.calcFk(new double[dof], out ec));
            Assert.Null(robot.calcFk(new double[dof + 1], out ec));
            Assert.NotEqual(0, ec.value);
        }

        [Fact]
        public void MalformedAddressesThrow()
        {
            using var robot = new xMateRobot();
            // An incomplete dotted quad, non-address text and a 300 octet in the second address
            // each throw ArgumentException. The robot is left unconnected, so jointTorque reports
            // an error.
            Assert.Throws<ArgumentException>(() => robot.connectToRobot("192.168.0"));
            Assert.Throws<ArgumentException>(() => robot.connectToRobot("not-an-address"));
            Assert.Throws<ArgumentException>(() => robot.connectToRobot("127.0.0.1", "300.1.1.1"));
            robot.jointTorque(out ErrorCode ec);
            Assert.NotEqual(0, ec.value);
        }

        [Fact]
        public void CallsAfterDisposeThrowNullReference()
        {
            var robot = new xMateErProRobot();
            robot.connectToRobot("127.0.0.1");
            robot.Dispose();
            // A second Dispose must not throw. After it, every call tried below, arcwelding
            // included, throws NullReferenceException.
            robot.Dispose();
            Assert.Throws<NullReferenceException>(() => robot.connectToRobot("127.0.0.1"));
            Assert.Throws<NullReferenceException>(() => robot.calcFk(new double[7], out _));
            Assert.Throws<NullReferenceException>(() => robot.stopReceiveRobotState());
            Assert.Throws<NullReferenceException>(() => robot.arcwelding());
        }

        [Fact]
        public void StateStreamingStartsAndStopsOnlyWhenConnected()
        {
            using var robot = new StandardRobot();
            // Streaming before connecting throws InvalidOperationException. After connecting, a
            // first argument of 0 throws ArgumentOutOfRangeException and an empty field list
            // throws ArgumentException.
            Assert.Throws<InvalidOperationException>(() => robot.startReceiveRobotState(10, new[] { "q_m" }));
            robot.connectToRobot("127.0.0.1");
            Assert.Throws<ArgumentOutOfRangeException>(() => robot.startReceiveRobotState(0, new[] { "q_m" }));
            Assert.Throws<ArgumentException>(() => robot.startReceiveRobotState(10, new string[0]));
            robot.startReceiveRobotState(10, new[] { "q_m", "tau_m" });
            robot.stopReceiveRobotState();
        }

        [Fact]
        public void PcbRobotsDoNotStreamState()
        {
            using var robot = new PCB3Robot();
            robot.connectToRobot("127.0.0.1");
            // PCB3Robot throws NotSupportedException for streaming even when connected.
            Assert.Throws<NotSupportedException>(() => robot.startReceiveRobotState(10, new[] { "q_m" }));
        }

        [Fact]
        public void ArcWeldingHandleIsObtainedAndDisposed()
        {
            using var robot = new xMateRobot();
            // arcwelding returns a handle without connecting, and disposing that handle twice must
            // not throw.
            ArcWelding arcWelding = robot.arcwelding();
            Assert.NotNull(arcWelding);
            arcWelding.Dispose();
            arcWelding.Dispose();
        }
    }
}
