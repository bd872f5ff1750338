// A short walk through the library: connect, kinematics, soft limits, moves, torques.
using System;
using System.Collections.Generic;
using System.Linq;
using quavevel.clr;

// With no command-line argument, the loopback address is used.
string address = args.Length > 0 ? args[0] : "127.0.0.1";
// Formats each value with four decimals and joins them with commas, for the array printouts below.
string Show(IEnumerable<double> values) => string.Join(", ", values.Select(v => v.ToString("F4")));

using (var robot = new xMateRobot())
{
    robot.connectToRobot(address);
    Console.WriteLine($"connected to {address}");
    // The handler reads the cmdId, idx and reachTarget entries of each event. The ec declared here
    // is reused by every later call, so each printed message belongs to the call just before it.
    robot.setEventWatcher(Event.moveExecution, info => Console.WriteLine($"  moveExecution: cmdId {info["cmdId"]}, idx {info["idx"]}, reachTarget {info["reachTarget"]}"), out ErrorCode ec);

    double[] joints = { 0.3, -0.7, 1.1, -0.4, 0.9, -0.2 };
    CartesianPosition pose = robot.calcFk(joints, out ec);
    Console.WriteLine($"calcFk: trans [{Show(pose.trans)}] rpy [{Show(pose.rpy)}] ({ec.message})");
    // Solves inverse kinematics for the pose that forward kinematics just produced.
    double[] solved = robot.calcIk(pose, out ec);
    Console.WriteLine($"calcIk: [{Show(solved)}] ({ec.message})");

    // Starts as null; the indexing on the next lines depends on getSoftLimit filling it in.
    double[,] limits = null;
    bool enabled = robot.getSoftLimit(ref limits, out ec);
    Console.WriteLine($"soft limits enabled: {enabled}, joint 1 [{limits[0, 0]:F4}, {limits[0, 1]:F4}]");
    // Widens joint 1 to [-2.0, 2.0] and keeps the other joints' limits as they were read.
    limits[0, 0] = -2.0;
    limits[0, 1] = 2.0;
    robot.setSoftLimit(true, limits, out ec);
    Console.WriteLine($"setSoftLimit: {ec.message}");

    // Passed by reference to each append, so each printout shows the value moveAppend left in it.
    string cmdId = "";
    var home = new MoveCommand { jointTarget = new JointPosition { joints = new List<double> { 0.0, -0.5, 0.9, 0.0, 0.7, 0.0 } } };
    robot.moveAppend(MoveCommand.Type.MoveAbsJ, home, ref cmdId, out ec);
    Console.WriteLine($"MoveAbsJ: {ec.message}, cmdId {cmdId}");
    // The Cartesian target reuses the pose from calcFk.
    robot.moveAppend(MoveCommand.Type.MoveL, new MoveCommand { target = pose }, ref cmdId, out ec);
    Console.WriteLine($"MoveL: {ec.message}, cmdId {cmdId}");

    double[] torque = robot.jointTorque(out ec);
    Console.WriteLine($"jointTorque: [{Show(torque)}] ({ec.message})");
}
// Runs after the using block has disposed the robot.
Console.WriteLine("robot disposed");
