/*
 * Tests forward and inverse kinematics, path checking and frame calibration against values the
 * test derives itself. Forward results are fed back through inverse kinematics and compared pose
 * to pose, and a tool-tip position is predicted independently with Rotate and compared to calcFk.
 * Calibration tests build joint sets by solving IK for chosen poses, check that calibrateFrame
 * recovers the frame, and then feed degenerate point sets that must yield null and a nonzero code.
 * Plain FK and IK calls here run without connecting, while checkPath success and calibration
 * follow connectToRobot.
 */
using System;
using System.Collections.Generic;
using quavevel.clr;
using Xunit;

namespace xCoreSDK_cli.Tests
{
    public class KinematicsTests
    {
        /// <summary>
        /// Seven values so the seven-joint model can use all of them; smaller models take a prefix
        /// with a range, which copies into a new array.
        /// </summary>
        private static readonly double[] Joints = { 0.3, -0.7, 1.1, -0.4, 0.9, -0.2, 0.6 };

        /// <summary>
        /// Compares translation and rpy component by component within 1e-6. The angles are compared
        /// directly, so equivalent orientations whose angles differ by 2π would not match.
        /// </summary>
        private static void AssertSamePose(CartesianPosition expected, CartesianPosition actual)
        {
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(expected.trans[i], actual.trans[i], 1e-6);
                Assert.Equal(expected.rpy[i], actual.rpy[i], 1e-6);
            }
        }

        // R = Rz(rz) * Ry(ry) * Rx(rx) applied to v
        private static double[] Rotate(double[] rpy, double[] v)
        {
            // Caches cos and sin of roll, pitch and yaw for the product matrix below; with rpy all
            // zero the rows reduce to v unchanged.
            double cx = Math.Cos(rpy[0]), sx = Math.Sin(rpy[0]), cy = Math.Cos(rpy[1]), sy = Math.Sin(rpy[1]), cz = Math.Cos(rpy[2]), sz = Math.Sin(rpy[2]);
            return new[]
            {
                cz * cy * v[0] + (cz * sy * sx - sz * cx) * v[1] + (cz * sy * cx + sz * sx) * v[2],
                sz * cy * v[0] + (sz * sy * sx + cz * cx) * v[1] + (sz * sy * cx - cz * sx) * v[2],
                -sy * v[0] + cy * sx * v[1] + cy * cx * v[2],
            };
        }

        /// <summary>
        /// Each row pairs a factory with the expected joint count, so every theory case builds and
        /// disposes its own robot.
        /// </summary>
        public static TheoryData<Func<BaseRobot>, int> Models => new TheoryData<Func<BaseRobot>, int>
        {
            { () => new xMateRobot(), 6 }, { () => new xMateErProRobot(), 7 },
        };

        [Theory]
        [MemberData(nameof(Models))]
        public void FkIkRoundTripWithAndWithoutToolset(Func<BaseRobot> create, int dof)
        {
            using BaseRobot robot = create();
            double[] joints = Joints[..dof];
            CartesianPosition flange = robot.calcFk(joints, out ErrorCode ec);
            Assert.Equal(0, ec.value);
            // The round trip compares poses rather than joints, because calcIk may return a
            // different joint solution that reaches the same flange pose.
            AssertSamePose(flange, robot.calcFk(robot.calcIk(flange, out ec), out ec));

            double[] offset = { 0.02, -0.03, 0.15 };
            // Frame takes six values, translation then rpy. The tool's own rotation (0.1, 0, 0.2)
            // does not move the tip point, which is why only the offset is rotated below.
            var tool = new Toolset { end = new Frame(new[] { offset[0], offset[1], offset[2], 0.1, 0.0, 0.2 }) };
            CartesianPosition tip = robot.calcFk(joints, tool, out ec);
            // The expected tip is the flange translation plus the flange rotation applied to the
            // tool offset, checked to 1e-12.
            double[] moved = Rotate(flange.rpy, offset);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(flange.trans[i] + moved[i], tip.trans[i], 1e-12);
            }
            // With a reference frame set, the test predicts no pose; it only requires IK with the
            // same toolset to return dof joints whose FK reproduces the pose.
            tool.reference = new Frame(new[] { 0.3, -0.2, 0.1, 0.0, 0.0, 0.5 });
            CartesianPosition inReference = robot.calcFk(joints, tool, out ec);
            double[] solved = robot.calcIk(inReference, tool, out ec);
            Assert.Equal(0, ec.value);
            Assert.Equal(dof, solved.Length);
            AssertSamePose(inReference, robot.calcFk(solved, tool, out ec));
        }

        [Fact]
        public void UnreachablePostureIsRefused()
        {
            using var robot = new StandardRobot();
            // A pose at x 3.0 with rpy (π, 0, 0) is expected to be out of reach: calcIk returns
            // null and sets a nonzero code.
            Assert.Null(robot.calcIk(new CartesianPosition(new[] { 3.0, 0.0, 0.5, Math.PI, 0.0, 0.0 }), out ErrorCode ec));
            Assert.NotEqual(0, ec.value);
        }

        /// <summary>
        /// Builds a fresh six-element array, so the result shares no array with p, and keeps p's
        /// orientation.
        /// </summary>
        private static CartesianPosition Shift(CartesianPosition p, double dx, double dy, double dz)
        {
            return new CartesianPosition(new[] { p.trans[0] + dx, p.trans[1] + dy, p.trans[2] + dz, p.rpy[0], p.rpy[1], p.rpy[2] });
        }

        [Fact]
        public void CheckPathFollowsTheArcOrTheGivenAngle()
        {
            using var robot = new xMateRobot();
            double[] joints = Joints[..6];
            CartesianPosition start = robot.calcFk(joints, out ErrorCode ec);
            // In the start's plane, aux lies at (-0.08, +0.08) and target at (-0.16, 0) from
            // start. All three are 0.08 from (-0.08, 0), so they fit a circle with aux a quarter
            // turn from start and target a half turn.
            CartesianPosition aux = Shift(start, -0.08, 0.08, 0.0);
            CartesianPosition target = Shift(start, -0.16, 0.0, 0.0);
            // Target yaw is raised by 0.2 so the orientation also changes along the arc.
            target.rpy[2] += 0.2;
            // Before connectToRobot, checkPath reports error code 1.
            robot.checkPath(start, joints, aux, target, out ec);
            Assert.Equal(1, ec.value);

            robot.connectToRobot("127.0.0.1");
            AssertSamePose(target, robot.calcFk(robot.checkPath(start, joints, aux, target, out ec), out ec));
            // With π/2 as the extra angle, the returned joints must put the flange at aux in x and
            // y, matching the quarter turn worked out above.
            CartesianPosition quarter = robot.calcFk(robot.checkPath(start, joints, aux, target, Math.PI / 2, 0.0, out ec), out ec);
            Assert.Equal(0, ec.value);
            Assert.Equal(aux.trans[0], quarter.trans[0], 1e-6);
            Assert.Equal(aux.trans[1], quarter.trans[1], 1e-6);

            // Start, aux and target all lie on one line along x, so they define no circle and
            // checkPath must return null. Five joints for this six-joint model are refused the
            // same way.
            Assert.Null(robot.checkPath(start, joints, Shift(start, 0.05, 0.0, 0.0), Shift(start, 0.1, 0.0, 0.0), out ec));
            Assert.NotEqual(0, ec.value);
            Assert.Null(robot.checkPath(start, joints[..5], aux, target, out ec));
            Assert.NotEqual(0, ec.value);
        }

        [Fact]
        public void ToolCalibrationRecoversTheOffset()
        {
            using var robot = new xMateRobot();
            robot.connectToRobot("127.0.0.1");
            var tool = new Toolset { end = new Frame(new[] { 0.03, -0.02, 0.15, 0.0, 0.0, 0.0 }) };
            var points = new List<double[]>();
            // Four orientations at the same tip point (0.5, 0.1, 0.3); each IK solve gives flange
            // joints that put the tool tip there, which is the input for tool calibration.
            foreach (double[] rpy in new[] { new[] { Math.PI, 0.0, 0.0 }, new[] { 2.8, 0.2, 0.1 }, new[] { 3.3, -0.3, 0.5 }, new[] { Math.PI, 0.3, -0.6 } })
            {
                points.Add(robot.calcIk(new CartesianPosition(new[] { 0.5, 0.1, 0.3, rpy[0], rpy[1], rpy[2] }), tool, out ErrorCode ik));
                Assert.Equal(0, ik.value);
            }
            FrameCalibrationResult result = robot.calibrateFrame(FrameType.tool, points, true, null, out ErrorCode ec);
            Assert.Equal(0, ec.value);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(tool.end.trans[i], result.frame.trans[i], 1e-6);
            }
            Assert.True(result.errors[2] < 1e-6);

            // Three points are refused. Four copies of one joint set give no orientation spread,
            // so that set is refused with either boolean argument.
            Assert.Null(robot.calibrateFrame(FrameType.tool, points.GetRange(0, 3), true, null, out ec));
            Assert.NotEqual(0, ec.value);
            points[1] = points[0];
            points[2] = points[0];
            points[3] = points[0];
            Assert.Null(robot.calibrateFrame(FrameType.tool, points, true, null, out ec));
            Assert.NotEqual(0, ec.value);
            Assert.Null(robot.calibrateFrame(FrameType.tool, points, false, null, out ec));
            Assert.NotEqual(0, ec.value);
        }

        [Fact]
        public void WobjCalibrationGivesTheTouchedFrame()
        {
            using var robot = new StandardRobot();
            robot.connectToRobot("127.0.0.1");
            double yaw = 0.4;
            var points = new List<double[]>();
            // Three points in the plane z 0.2: the origin, 0.1 along the object x axis, and one
            // off-axis point. Each is rotated by yaw about z and shifted to x 0.5, so the expected
            // frame is (0.5, 0, 0.2) with rpy (0, 0, yaw).
            foreach (double[] v in new[] { new[] { 0.0, 0.0 }, new[] { 0.1, 0.0 }, new[] { 0.05, 0.08 } })
            {
                double x = 0.5 + Math.Cos(yaw) * v[0] - Math.Sin(yaw) * v[1];
                double y = Math.Sin(yaw) * v[0] + Math.Cos(yaw) * v[1];
                points.Add(robot.calcIk(new CartesianPosition(new[] { x, y, 0.2, Math.PI, 0.0, 0.0 }), out _));
            }
            FrameCalibrationResult result = robot.calibrateFrame(FrameType.wobj, points, true, null, out ErrorCode ec);
            Assert.Equal(0, ec.value);
            // Compares the six values element by element using the Tolerance comparer.
            Assert.Equal(new[] { 0.5, 0.0, 0.2, 0.0, 0.0, yaw }, new[] { result.frame.trans[0], result.frame.trans[1], result.frame.trans[2], result.frame.rpy[0], result.frame.rpy[1], result.frame.rpy[2] }, new Tolerance());

            // Duplicating the second point leaves only two distinct points, which wobj calibration
            // must refuse; the same points are also refused for baseFrame.
            points[2] = points[1];
            Assert.Null(robot.calibrateFrame(FrameType.wobj, points, true, null, out ec));
            Assert.NotEqual(0, ec.value);
            Assert.Null(robot.calibrateFrame(FrameType.baseFrame, points, true, null, out ec));
            Assert.NotEqual(0, ec.value);
        }

        /// <summary>
        /// The comparer treats values within 1e-6 as equal. GetHashCode returns a constant because
        /// values that count as equal may still differ, and equal values must hash alike.
        /// </summary>
        private class Tolerance : IEqualityComparer<double>
        {
            public bool Equals(double x, double y) => Math.Abs(x - y) < 1e-6;
            public int GetHashCode(double obj) => 0;
        }
    }
}
