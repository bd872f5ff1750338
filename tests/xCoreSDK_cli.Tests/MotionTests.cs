/*
 * Exercises motion commands and soft limits on an xMateRobot, using joint torque as the observable
 * state. A move that changes the pose must change some torque, and a refused batch must leave
 * torque and cmdId untouched. Cartesian moves are checked through AssertStandsAt, which moves
 * again to the IK solution and expects no torque change. The soft-limit tests read the limit
 * table, write it back, and check that out-of-range moves or malformed tables are refused while
 * the stored table keeps its last accepted values.
 */
using System;
using System.Collections.Generic;
using quavevel.clr;
using Xunit;

namespace xCoreSDK_cli.Tests
{
    public class MotionTests
    {
        /// <summary>
        /// Builds a MoveCommand holding only a joint target; the List constructor copies the params
        /// array.
        /// </summary>
        private static MoveCommand Joints(params double[] q) => new MoveCommand { jointTarget = new JointPosition { joints = new List<double>(q) } };

        /// <summary>
        /// Returns a robot already connected to loopback; callers own it and dispose it with using.
        /// </summary>
        private static xMateRobot Connected()
        {
            var robot = new xMateRobot();
            robot.connectToRobot("127.0.0.1");
            return robot;
        }

        [Fact]
        public void MoveAbsJChangesJointTorque()
        {
            using xMateRobot robot = Connected();
            double[] before = robot.jointTorque(out ErrorCode ec);
            string cmdId = "";
            robot.moveAppend(MoveCommand.Type.MoveAbsJ, new List<MoveCommand> { Joints(0.5, -0.2, 0.4, 0.0, 0.6, 0.0), Joints(1.0, -0.9, 1.3, 0.3, 0.5, 0.2) }, ref cmdId, out ec);
            Assert.Equal(0, ec.value);
            // cmdId starts empty and moveAppend must write a non-empty id through the ref
            // parameter.
            Assert.False(string.IsNullOrEmpty(cmdId));
            double[] after = robot.jointTorque(out ec);
            Assert.Equal(6, after.Length);
            // Joint 0 torque must be zero to 12 decimals both before and after, while joint 1 must
            // differ at 6 decimals, showing the batch was carried out.
            Assert.Equal(0.0, before[0], 12);
            Assert.Equal(0.0, after[0], 12);
            Assert.NotEqual(before[1], after[1], 6);
        }

        // the robot stands at pose when a joint move to the IK solution (seeded from where it stands) changes no torque
        private static void AssertStandsAt(xMateRobot robot, CartesianPosition pose)
        {
            // Torque is sampled first. calcIk(pose) is then wrapped by the params helper into a
            // one-command MoveAbsJ, and every joint torque must match afterwards to 6 decimals.
            double[] torque = robot.jointTorque(out ErrorCode ec);
            string cmdId = "";
            robot.moveAppend(MoveCommand.Type.MoveAbsJ, Joints(robot.calcIk(pose, out ec)), ref cmdId, out ec);
            Assert.Equal(0, ec.value);
            double[] after = robot.jointTorque(out ec);
            for (int i = 0; i < torque.Length; i++)
            {
                Assert.Equal(torque[i], after[i], 6);
            }
        }

        [Fact]
        public void CartesianMovesReachTheirTargets()
        {
            using xMateRobot robot = Connected();
            // home and away come from FK of joint sets, so both poses are reachable by
            // construction.
            CartesianPosition home = robot.calcFk(new[] { 0.0, -0.5, 0.9, 0.0, 0.7, 0.0 }, out ErrorCode ec);
            CartesianPosition away = robot.calcFk(new[] { 0.3, -0.7, 1.2, 0.2, 0.6, 0.1 }, out ec);
            // first is reused for the MoveJ and the first MoveL and ends with the second id.
            // second then takes a later call's id, and the two must differ.
            string first = "", second = "";
            robot.moveAppend(MoveCommand.Type.MoveJ, new MoveCommand { target = home }, ref first, out ec);
            Assert.Equal(0, ec.value);
            AssertStandsAt(robot, home);
            robot.moveAppend(MoveCommand.Type.MoveL, new MoveCommand { target = away }, ref first, out ec);
            Assert.Equal(0, ec.value);
            AssertStandsAt(robot, away);
            robot.moveAppend(MoveCommand.Type.MoveL, new MoveCommand { target = home }, ref second, out ec);
            Assert.Equal(0, ec.value);
            AssertStandsAt(robot, home);
            Assert.NotEqual(first, second);

            // aux is the home–away midpoint shifted 0.05 in x with rpy zero, giving MoveC a point
            // off the straight chord. Both arcs in the batch pass through it.
            var aux = new CartesianPosition(new[] { (home.trans[0] + away.trans[0]) / 2 + 0.05, (home.trans[1] + away.trans[1]) / 2, (home.trans[2] + away.trans[2]) / 2, 0, 0, 0 });
            // The batch runs home to away and then back, so the robot must end at home.
            robot.moveAppend(MoveCommand.Type.MoveC, new List<MoveCommand> { new MoveCommand { target = away, aux = aux }, new MoveCommand { target = home, aux = aux } }, ref second, out ec);
            Assert.Equal(0, ec.value);
            AssertStandsAt(robot, home);
        }

        [Fact]
        public void BadBatchesMoveNothing()
        {
            // On an unconnected robot, moveAppend fails and jointTorque returns null with a
            // nonzero code.
            using var robot = new xMateRobot();
            string cmdId = "";
            robot.moveAppend(MoveCommand.Type.MoveAbsJ, Joints(0, 0, 0, 0, 0, 0), ref cmdId, out ErrorCode ec);
            Assert.NotEqual(0, ec.value);
            Assert.Null(robot.jointTorque(out ec));
            Assert.NotEqual(0, ec.value);

            robot.connectToRobot("127.0.0.1");
            double[] before = robot.jointTorque(out ec);
            // After connecting, three batches are refused: an empty list, a list whose second
            // command has two joints, and a MoveL list whose second target is out of reach at x
            // 3.0. Torque stays as before and cmdId stays empty, so no part of a refused batch
            // runs, not even its valid first command.
            robot.moveAppend(MoveCommand.Type.MoveAbsJ, new List<MoveCommand>(), ref cmdId, out ec);
            Assert.NotEqual(0, ec.value);
            robot.moveAppend(MoveCommand.Type.MoveAbsJ, new List<MoveCommand> { Joints(0.5, -0.2, 0.4, 0.0, 0.6, 0.0), Joints(0.5, -0.2) }, ref cmdId, out ec);
            Assert.NotEqual(0, ec.value);
            var far = new CartesianPosition(new[] { 3.0, 0.0, 0.5, Math.PI, 0.0, 0.0 });
            robot.moveAppend(MoveCommand.Type.MoveL, new List<MoveCommand> { new MoveCommand { target = robot.calcFk(new[] { 0.5, -0.2, 0.4, 0.0, 0.6, 0.0 }, out _) }, new MoveCommand { target = far } }, ref cmdId, out ec);
            Assert.NotEqual(0, ec.value);
            Assert.Equal(before, robot.jointTorque(out ec));
            Assert.Equal("", cmdId);
        }

        [Fact]
        public void SoftLimitsRoundTripAndStopMoves()
        {
            using xMateRobot robot = Connected();
            // getSoftLimit returns false while limits are off but still fills the ref table with
            // six rows of lower and upper values.
            double[,] limits = null;
            Assert.False(robot.getSoftLimit(ref limits, out ErrorCode ec));
            Assert.Equal(6, limits.GetLength(0));
            Assert.Equal(2, limits.GetLength(1));
            for (int i = 0; i < 6; i++)
            {
                limits[i, 0] = -1.5;
                limits[i, 1] = 1.5;
            }
            // Enables ±1.5 on every joint; reading back must then return true and the same table.
            robot.setSoftLimit(true, limits, out ec);
            Assert.Equal(0, ec.value);
            double[,] read = null;
            Assert.True(robot.getSoftLimit(ref read, out ec));
            Assert.Equal(limits, read);

            double[] before = robot.jointTorque(out ec);
            string cmdId = "";
            // The second command puts joint 0 at 2.0, beyond 1.5, so the whole batch is refused
            // and torque is unchanged.
            robot.moveAppend(MoveCommand.Type.MoveAbsJ, new List<MoveCommand> { Joints(0.5, -0.2, 0.4, 0.0, 0.6, 0.0), Joints(2.0, -0.2, 0.4, 0.0, 0.6, 0.0) }, ref cmdId, out ec);
            Assert.NotEqual(0, ec.value);
            Assert.Equal(before, robot.jointTorque(out ec));

            // Disabling with null keeps the stored table, so the read returns false with the ±1.5
            // values and a move to 2.0 succeeds. Re-enabling with null and moving joint 0 to 1.0,
            // inside ±1.5, also succeeds.
            robot.setSoftLimit(false, null, out ec);
            Assert.False(robot.getSoftLimit(ref read, out ec));
            Assert.Equal(limits, read);
            robot.moveAppend(MoveCommand.Type.MoveAbsJ, Joints(2.0, -0.2, 0.4, 0.0, 0.6, 0.0), ref cmdId, out ec);
            Assert.Equal(0, ec.value);
            robot.setSoftLimit(true, null, out ec);
            robot.moveAppend(MoveCommand.Type.MoveAbsJ, Joints(1.0, -0.2, 0.4, 0.0, 0.6, 0.0), ref cmdId, out ec);
            Assert.Equal(0, ec.value);
        }

        [Fact]
        public void MalformedLimitTablesAreRefused()
        {
            using xMateRobot robot = Connected();
            // Starts from the robot's own table and builds three bad ones: 5 rows instead of 6,
            // row 2 with its lower value above its upper value, and row 0 with its upper value
            // raised to 4.0. Clone gives each variant its own copy, so limits stays unchanged.
            double[,] limits = null;
            robot.getSoftLimit(ref limits, out ErrorCode ec);
            double[,] swapped = (double[,])limits.Clone();
            swapped[2, 0] = 1.0;
            swapped[2, 1] = -1.0;
            double[,] beyond = (double[,])limits.Clone();
            beyond[0, 1] = 4.0;
            foreach (double[,] bad in new[] { new double[5, 2], swapped, beyond })
            {
                robot.setSoftLimit(true, bad, out ec);
                Assert.NotEqual(0, ec.value);
            }
            double[,] read = null;
            // After the refusals, limits are still off and the table equals the original read.
            Assert.False(robot.getSoftLimit(ref read, out ec));
            Assert.Equal(limits, read);
        }
    }
}
