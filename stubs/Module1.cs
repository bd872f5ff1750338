// Stand-in for the native xCore SDK and the robot controller, which cannot be had here.
// It simulates one controller per native robot object, in process (no real robot is driven):
// connection, current joints, soft limits, the state subscription, event callbacks, command ids,
// and a plain serial kinematic chain (the first DoF rows of the DH table below, one mass per link).
// Appended commands are executed at once, in order.
// Not acted on: checkPath's rot_type and method (orientation is always interpolated from start's to
// target's, with no singularity avoidance) and calibrateFrame's base_aux.
// Events: only moveExecution is raised, once per executed command, and the connection handler is
// called on connectToRobot and when a connected robot is released; nothing here welds, runs RL
// programs, tracks a laser or schedules, so no other kind is ever raised.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using quavevel;
using quavevel.clr;
using Frame = quavevel.clr.Frame;
using FrameCalibrationResult = quavevel.clr.FrameCalibrationResult;
using Toolset = quavevel.clr.Toolset;

internal static unsafe class Module1
{
	private sealed class Controller
	{
		public int dof;
		public ulong size;
		public IntPtr model;
		public bool connected;
		public string remoteIP;
		public string localIP;
		public double[] joints;
		public bool softLimitEnabled;
		public double[,] softLimits;
		public int stateInterval;
		public string[] stateFields;
		public Dictionary<Event, EventCallbackNativeDelegate> watchers = new Dictionary<Event, EventCallbackNativeDelegate>();
		public ConnectionHandlerDelegate connectionHandler;
		public int nextCmdId = 1;
	}

	// a, alpha, d (m, rad) per row; theta is the joint angle
	private static readonly double[,] Dh =
	{
		{ 0.0, -Math.PI / 2, 0.34 },
		{ 0.4, 0.0, 0.0 },
		{ 0.05, -Math.PI / 2, 0.0 },
		{ 0.0, Math.PI / 2, 0.4 },
		{ 0.0, -Math.PI / 2, 0.0 },
		{ 0.0, Math.PI / 2, 0.12 },
		{ 0.0, 0.0, 0.1 },
	};
	private static readonly double[] LinkMass = { 4.0, 3.5, 2.5, 1.8, 1.2, 0.8, 0.5 };
	private static readonly double[] Home = { 0.1, -0.6, 0.9, 0.2, 0.8, 0.3, 0.4 };
	private const double Gravity = 9.81;

	private static readonly Dictionary<IntPtr, Controller> controllers = new Dictionary<IntPtr, Controller>();
	private static readonly Dictionary<IntPtr, Dictionary<string, object>> eventInfos = new Dictionary<IntPtr, Dictionary<string, object>>();

	// ---- memory and objects ----

	internal static void* @new(ulong size) => NativeMemory.AllocZeroed((nuint)size);

	internal static void delete(void* memory, ulong size) => NativeMemory.Free(memory);

	internal static quavevel.StandardRobot* constructRobot(quavevel.StandardRobot* memory) => (quavevel.StandardRobot*)Create(memory, 6, 32);
	internal static quavevel.xMateRobot* constructRobot(quavevel.xMateRobot* memory) => (quavevel.xMateRobot*)Create(memory, 6, 40);
	internal static quavevel.xMateCr5Robot* constructRobot(quavevel.xMateCr5Robot* memory) => (quavevel.xMateCr5Robot*)Create(memory, 5, 40);
	internal static quavevel.PCB3Robot* constructRobot(quavevel.PCB3Robot* memory) => (quavevel.PCB3Robot*)Create(memory, 3, 24);
	internal static quavevel.PCB4Robot* constructRobot(quavevel.PCB4Robot* memory) => (quavevel.PCB4Robot*)Create(memory, 4, 24);
	internal static quavevel.xMateErProRobot* constructRobot(quavevel.xMateErProRobot* memory) => (quavevel.xMateErProRobot*)Create(memory, 7, 40);

	internal static PanelInput* getModel3(quavevel.BaseRobot* robot) => (PanelInput*)Model(robot);
	internal static PanelOutput* getModel4(quavevel.BaseRobot* robot) => (PanelOutput*)Model(robot);
	internal static PanelLevel* getModel5(quavevel.BaseRobot* robot) => (PanelLevel*)Model(robot);
	internal static PanelFault* getModel6(quavevel.BaseRobot* robot) => (PanelFault*)Model(robot);
	internal static PanelReset* getModel7(quavevel.BaseRobot* robot) => (PanelReset*)Model(robot);

	private static void* Create(void* memory, int dof, ulong size)
	{
		var c = new Controller { dof = dof, size = size, joints = new double[dof], softLimits = new double[dof, 2] };
		for (int i = 0; i < dof; i++)
		{
			c.joints[i] = Home[i];
			c.softLimits[i, 0] = -Math.PI;
			c.softLimits[i, 1] = Math.PI;
		}
		lock (controllers)
		{
			controllers[(IntPtr)memory] = c;
		}
		return memory;
	}

	private static void* Model(quavevel.BaseRobot* robot)
	{
		Controller c = Find(robot);
		void* model = @new(16);
		c.model = (IntPtr)model;
		lock (controllers)
		{
			controllers[(IntPtr)model] = c;
		}
		return model;
	}

	// releases the robot and its model
	internal static void destroyRobot(quavevel.BaseRobot* robot)
	{
		Controller c = Find(robot);
		lock (controllers)
		{
			controllers.Remove((IntPtr)robot);
			controllers.Remove(c.model);
		}
		if (c.connected)
		{
			c.connected = false;
			c.connectionHandler?.Invoke(false);
		}
		delete((void*)c.model, 16);
		delete(robot, c.size);
	}

	internal static quavevel.ArcWelding* constructArcWelding(quavevel.BaseRobot* robot, quavevel.ArcWelding* memory)
	{
		Find(robot);
		return memory;
	}

	internal static void destroyArcWelding(quavevel.ArcWelding* arcwelding) => delete(arcwelding, 16);

	private static Controller Find(void* handle)
	{
		lock (controllers)
		{
			if (handle != null && controllers.TryGetValue((IntPtr)handle, out Controller c))
			{
				return c;
			}
		}
		throw new NullReferenceException();
	}

	private static ErrorCode Ok() => new ErrorCode(0, "操作成功完成");
	private static ErrorCode NotConnected() => new ErrorCode(1, "未连接机器人");
	private static ErrorCode InvalidArgument() => new ErrorCode(2, "参数错误");
	private static ErrorCode Unreachable() => new ErrorCode(3, "目标点不可达");
	private static ErrorCode SoftLimitExceeded() => new ErrorCode(4, "超出软限位");
	private static ErrorCode BadPoints() => new ErrorCode(5, "标定点位置无效");

	// ---- connection and state receiving ----

	internal static void connectToRobot(SafetyZone* robot, string remoteIP, string localIP) => Connect(robot, remoteIP, localIP);
	internal static void connectToRobot(SafetyLimit* robot, string remoteIP, string localIP) => Connect(robot, remoteIP, localIP);
	internal static void connectToRobot(SafetyRule* robot, string remoteIP, string localIP) => Connect(robot, remoteIP, localIP);
	internal static void connectToRobot(SafetyIo* robot, string remoteIP, string localIP) => Connect(robot, remoteIP, localIP);
	internal static void connectToRobot(SafetyStatus* robot, string remoteIP, string localIP) => Connect(robot, remoteIP, localIP);
	internal static void connectToRobot(SafetyTimer* robot, string remoteIP, string localIP) => Connect(robot, remoteIP, localIP);

	private static bool IsAddress(string text)
	{
		return IPAddress.TryParse(text, out IPAddress address)
			&& (address.AddressFamily == AddressFamily.InterNetworkV6 || text.Split('.').Length == 4);
	}

	private static void Connect(void* robot, string remoteIP, string localIP)
	{
		Controller c = Find(robot);
		if (!IsAddress(remoteIP))
		{
			throw new ArgumentException("无效的机器人地址: " + remoteIP, nameof(remoteIP));
		}
		if (!string.IsNullOrEmpty(localIP) && !IsAddress(localIP))
		{
			throw new ArgumentException("无效的本机地址: " + localIP, nameof(localIP));
		}
		c.remoteIP = remoteIP;
		c.localIP = localIP;
		c.connected = true;
		c.connectionHandler?.Invoke(true);
	}

	internal static void startReceiveRobotState(SafetyRule* robot, int interval, string[] fields) => StartReceive(robot, interval, fields);
	internal static void startReceiveRobotState(SafetyIo* robot, int interval, string[] fields) => StartReceive(robot, interval, fields);
	internal static void startReceiveRobotState(SafetyStatus* robot, int interval, string[] fields) => StartReceive(robot, interval, fields);
	internal static void startReceiveRobotState(SafetyTimer* robot, int interval, string[] fields) => StartReceive(robot, interval, fields);

	private static Controller Connected(void* robot)
	{
		Controller c = Find(robot);
		if (!c.connected)
		{
			throw new InvalidOperationException("未连接机器人");
		}
		return c;
	}

	private static void StartReceive(void* robot, int interval, string[] fields)
	{
		Controller c = Connected(robot);
		if (interval <= 0)
		{
			throw new ArgumentOutOfRangeException(nameof(interval), "发送间隔须大于0毫秒");
		}
		if (fields == null || fields.Length == 0)
		{
			throw new ArgumentException("至少需要一个数据字段", nameof(fields));
		}
		c.stateInterval = interval;
		c.stateFields = (string[])fields.Clone();
	}

	internal static void stopReceiveRobotState(quavevel.BaseRobot* robot)
	{
		Controller c = Connected(robot);
		c.stateInterval = 0;
		c.stateFields = null;
	}

	// ---- events ----

	internal static void setEventWatcher(quavevel.BaseRobot* robot, Event eventType, EventCallbackNativeDelegate callback, out ErrorCode ec)
	{
		Controller c = Find(robot);
		if (callback == null)
		{
			c.watchers.Remove(eventType);
		}
		else
		{
			c.watchers[eventType] = callback;
		}
		ec = Ok();
	}

	internal static void setConnectionHandler(quavevel.BaseRobot* robot, ConnectionHandlerDelegate handler)
	{
		Find(robot).connectionHandler = handler;
	}

	internal static Dictionary<string, object> eventInfoToDictionary(std.EventInfo* info)
	{
		lock (eventInfos)
		{
			return new Dictionary<string, object>(eventInfos[(IntPtr)info]);
		}
	}

	private static void Raise(Controller c, Event eventType, Dictionary<string, object> data)
	{
		if (!c.watchers.TryGetValue(eventType, out EventCallbackNativeDelegate callback))
		{
			return;
		}
		var info = (std.EventInfo*)@new(16);
		lock (eventInfos)
		{
			eventInfos[(IntPtr)info] = data;
		}
		try
		{
			callback(info);
		}
		finally
		{
			lock (eventInfos)
			{
				eventInfos.Remove((IntPtr)info);
			}
			delete(info, 16);
		}
	}

	// ---- kinematics ----

	internal static double[] calcIk(PanelInput* model, CartesianPosition posture, Toolset toolset, ref ErrorCode ec) => Ik(model, posture, toolset, ref ec);
	internal static double[] calcIk(PanelOutput* model, CartesianPosition posture, Toolset toolset, ref ErrorCode ec) => Ik(model, posture, toolset, ref ec);
	internal static double[] calcIk(PanelLevel* model, CartesianPosition posture, Toolset toolset, ref ErrorCode ec) => Ik(model, posture, toolset, ref ec);
	internal static double[] calcIk(PanelFault* model, CartesianPosition posture, Toolset toolset, ref ErrorCode ec) => Ik(model, posture, toolset, ref ec);
	internal static double[] calcIk(PanelReset* model, CartesianPosition posture, Toolset toolset, ref ErrorCode ec) => Ik(model, posture, toolset, ref ec);
	internal static double[] calcIk(PanelInput* model, CartesianPosition posture, ref ErrorCode ec) => Ik(model, posture, null, ref ec);
	internal static double[] calcIk(PanelOutput* model, CartesianPosition posture, ref ErrorCode ec) => Ik(model, posture, null, ref ec);
	internal static double[] calcIk(PanelLevel* model, CartesianPosition posture, ref ErrorCode ec) => Ik(model, posture, null, ref ec);
	internal static double[] calcIk(PanelFault* model, CartesianPosition posture, ref ErrorCode ec) => Ik(model, posture, null, ref ec);
	internal static double[] calcIk(PanelReset* model, CartesianPosition posture, ref ErrorCode ec) => Ik(model, posture, null, ref ec);

	internal static CartesianPosition calcFk(PanelInput* model, double[] joints, Toolset toolset, out ErrorCode ec) => Fk(model, joints, toolset, out ec);
	internal static CartesianPosition calcFk(PanelOutput* model, double[] joints, Toolset toolset, out ErrorCode ec) => Fk(model, joints, toolset, out ec);
	internal static CartesianPosition calcFk(PanelLevel* model, double[] joints, Toolset toolset, out ErrorCode ec) => Fk(model, joints, toolset, out ec);
	internal static CartesianPosition calcFk(PanelFault* model, double[] joints, Toolset toolset, out ErrorCode ec) => Fk(model, joints, toolset, out ec);
	internal static CartesianPosition calcFk(PanelReset* model, double[] joints, Toolset toolset, out ErrorCode ec) => Fk(model, joints, toolset, out ec);
	internal static CartesianPosition calcFk(PanelInput* model, double[] joints, out ErrorCode ec) => Fk(model, joints, null, out ec);
	internal static CartesianPosition calcFk(PanelOutput* model, double[] joints, out ErrorCode ec) => Fk(model, joints, null, out ec);
	internal static CartesianPosition calcFk(PanelLevel* model, double[] joints, out ErrorCode ec) => Fk(model, joints, null, out ec);
	internal static CartesianPosition calcFk(PanelFault* model, double[] joints, out ErrorCode ec) => Fk(model, joints, null, out ec);
	internal static CartesianPosition calcFk(PanelReset* model, double[] joints, out ErrorCode ec) => Fk(model, joints, null, out ec);

	private static CartesianPosition Fk(void* model, double[] joints, Toolset toolset, out ErrorCode ec)
	{
		Controller c = Find(model);
		if (joints == null || joints.Length != c.dof)
		{
			ec = InvalidArgument();
			return null;
		}
		double[,] pose = Chain(c.dof, joints)[c.dof];
		if (toolset != null)
		{
			pose = Mul(Mul(Inv(Pose(toolset.reference)), pose), Pose(toolset.end));
		}
		double[] rpy = Rpy(pose);
		ec = Ok();
		return new CartesianPosition(new double[] { pose[0, 3], pose[1, 3], pose[2, 3], rpy[0], rpy[1], rpy[2] });
	}

	private static double[] Ik(void* model, CartesianPosition posture, Toolset toolset, ref ErrorCode ec)
	{
		Controller c = Find(model);
		if (posture == null)
		{
			ec = InvalidArgument();
			return null;
		}
		double[,] target = Pose(posture);
		if (toolset != null)
		{
			target = Mul(Mul(Pose(toolset.reference), target), Inv(Pose(toolset.end)));
		}
		double[] joints = Solve(c.dof, target, c.joints);
		ec = joints == null ? Unreachable() : Ok();
		return joints;
	}

	internal static double[] checkPath(SafetyZone* robot, CartesianPosition start, double[] start_joint, CartesianPosition aux, CartesianPosition target, double angle, double rot_type, AvoidSingularityMethod method, ref ErrorCode ec) => CheckPath(robot, start, start_joint, aux, target, angle, ref ec);
	internal static double[] checkPath(SafetyLimit* robot, CartesianPosition start, double[] start_joint, CartesianPosition aux, CartesianPosition target, double angle, double rot_type, AvoidSingularityMethod method, ref ErrorCode ec) => CheckPath(robot, start, start_joint, aux, target, angle, ref ec);
	internal static double[] checkPath(SafetyRule* robot, CartesianPosition start, double[] start_joint, CartesianPosition aux, CartesianPosition target, double angle, double rot_type, AvoidSingularityMethod method, ref ErrorCode ec) => CheckPath(robot, start, start_joint, aux, target, angle, ref ec);
	internal static double[] checkPath(SafetyIo* robot, CartesianPosition start, double[] start_joint, CartesianPosition aux, CartesianPosition target, double angle, double rot_type, AvoidSingularityMethod method, ref ErrorCode ec) => CheckPath(robot, start, start_joint, aux, target, angle, ref ec);
	internal static double[] checkPath(SafetyStatus* robot, CartesianPosition start, double[] start_joint, CartesianPosition aux, CartesianPosition target, double angle, double rot_type, AvoidSingularityMethod method, ref ErrorCode ec) => CheckPath(robot, start, start_joint, aux, target, angle, ref ec);
	internal static double[] checkPath(SafetyTimer* robot, CartesianPosition start, double[] start_joint, CartesianPosition aux, CartesianPosition target, double angle, double rot_type, AvoidSingularityMethod method, ref ErrorCode ec) => CheckPath(robot, start, start_joint, aux, target, angle, ref ec);

	private static double[] CheckPath(void* robot, CartesianPosition start, double[] start_joint, CartesianPosition aux, CartesianPosition target, double angle, ref ErrorCode ec)
	{
		Controller c = Find(robot);
		if (!c.connected)
		{
			ec = NotConnected();
			return null;
		}
		if (start == null || aux == null || target == null || start_joint == null || start_joint.Length != c.dof)
		{
			ec = InvalidArgument();
			return null;
		}
		List<double[]> path = Arc(c.dof, Pose(start), start_joint, Pose(aux), Pose(target), angle, ref ec);
		if (path == null)
		{
			return null;
		}
		ec = Ok();
		return path[path.Count - 1];
	}

	internal static FrameCalibrationResult calibrateFrame(SafetyZone* robot, FrameType type, List<double[]> points, bool is_held, double[] base_aux, ref ErrorCode ec) => Calibrate(robot, type, points, is_held, ref ec);
	internal static FrameCalibrationResult calibrateFrame(SafetyLimit* robot, FrameType type, List<double[]> points, bool is_held, double[] base_aux, ref ErrorCode ec) => Calibrate(robot, type, points, is_held, ref ec);
	internal static FrameCalibrationResult calibrateFrame(SafetyRule* robot, FrameType type, List<double[]> points, bool is_held, double[] base_aux, ref ErrorCode ec) => Calibrate(robot, type, points, is_held, ref ec);
	internal static FrameCalibrationResult calibrateFrame(SafetyIo* robot, FrameType type, List<double[]> points, bool is_held, double[] base_aux, ref ErrorCode ec) => Calibrate(robot, type, points, is_held, ref ec);
	internal static FrameCalibrationResult calibrateFrame(SafetyStatus* robot, FrameType type, List<double[]> points, bool is_held, double[] base_aux, ref ErrorCode ec) => Calibrate(robot, type, points, is_held, ref ec);
	internal static FrameCalibrationResult calibrateFrame(SafetyTimer* robot, FrameType type, List<double[]> points, bool is_held, double[] base_aux, ref ErrorCode ec) => Calibrate(robot, type, points, is_held, ref ec);

	private static FrameCalibrationResult Calibrate(void* robot, FrameType type, List<double[]> points, bool is_held, ref ErrorCode ec)
	{
		Controller c = Find(robot);
		if (!c.connected)
		{
			ec = NotConnected();
			return null;
		}
		int needed = type == FrameType.tool ? 4 : 3;
		if ((type != FrameType.tool && type != FrameType.wobj) || !is_held || points == null || points.Count < needed
			|| points.Exists(p => p == null || p.Length != c.dof))
		{
			ec = InvalidArgument();
			return null;
		}
		var flanges = points.ConvertAll(p => Chain(c.dof, p)[c.dof]);
		var result = new FrameCalibrationResult();
		if (type == FrameType.tool)
		{
			// R_i * tip + p_i = spot for every point: least squares in (tip, spot)
			var a = new double[6, 6];
			var b = new double[6];
			foreach (double[,] f in flanges)
			{
				for (int r = 0; r < 3; r++)
				{
					var row = new double[6];
					for (int k = 0; k < 3; k++)
					{
						row[k] = f[r, k];
					}
					row[3 + r] = -1.0;
					for (int i = 0; i < 6; i++)
					{
						b[i] -= row[i] * f[r, 3];
						for (int j = 0; j < 6; j++)
						{
							a[i, j] += row[i] * row[j];
						}
					}
				}
			}
			double[] x = SolveLinear(a, b);
			if (x == null)
			{
				ec = BadPoints();
				return null;
			}
			double min = double.MaxValue, sum = 0.0, max = 0.0;
			foreach (double[,] f in flanges)
			{
				double[] tip = Add(Apply(f, new[] { x[0], x[1], x[2] }), Trans(f));
				double d = Norm(Sub(tip, new[] { x[3], x[4], x[5] }));
				min = Math.Min(min, d);
				max = Math.Max(max, d);
				sum += d;
			}
			result.frame = new Frame(new[] { x[0], x[1], x[2], 0.0, 0.0, 0.0 });
			result.errors = new[] { min, sum / flanges.Count, max };
		}
		else
		{
			double[] origin = Trans(flanges[0]);
			double[] xAxis = Sub(Trans(flanges[1]), origin);
			double[] zAxis = Cross(xAxis, Sub(Trans(flanges[2]), origin));
			if (Norm(xAxis) < 1e-6 || Norm(zAxis) < 1e-6 * Norm(xAxis))
			{
				ec = BadPoints();
				return null;
			}
			xAxis = Scale(xAxis, 1.0 / Norm(xAxis));
			zAxis = Scale(zAxis, 1.0 / Norm(zAxis));
			double[] yAxis = Cross(zAxis, xAxis);
			var frame = Identity();
			for (int r = 0; r < 3; r++)
			{
				frame[r, 0] = xAxis[r];
				frame[r, 1] = yAxis[r];
				frame[r, 2] = zAxis[r];
				frame[r, 3] = origin[r];
			}
			result.frame = new Frame(origin, Rpy(frame));
		}
		ec = Ok();
		return result;
	}

	// ---- motion, torque and soft limits ----

	internal static void moveAppend(SafetyZone* robot, MoveCommand.Type type, List<MoveCommand> cmds, ref string cmdId, ref ErrorCode ec) => MoveAppend(robot, type, cmds, ref cmdId, ref ec);
	internal static void moveAppend(SafetyLimit* robot, MoveCommand.Type type, List<MoveCommand> cmds, ref string cmdId, ref ErrorCode ec) => MoveAppend(robot, type, cmds, ref cmdId, ref ec);
	internal static void moveAppend(SafetyRule* robot, MoveCommand.Type type, List<MoveCommand> cmds, ref string cmdId, ref ErrorCode ec) => MoveAppend(robot, type, cmds, ref cmdId, ref ec);
	internal static void moveAppend(SafetyIo* robot, MoveCommand.Type type, List<MoveCommand> cmds, ref string cmdId, ref ErrorCode ec) => MoveAppend(robot, type, cmds, ref cmdId, ref ec);
	internal static void moveAppend(SafetyStatus* robot, MoveCommand.Type type, List<MoveCommand> cmds, ref string cmdId, ref ErrorCode ec) => MoveAppend(robot, type, cmds, ref cmdId, ref ec);
	internal static void moveAppend(SafetyTimer* robot, MoveCommand.Type type, List<MoveCommand> cmds, ref string cmdId, ref ErrorCode ec) => MoveAppend(robot, type, cmds, ref cmdId, ref ec);

	private static void MoveAppend(void* robot, MoveCommand.Type type, List<MoveCommand> cmds, ref string cmdId, ref ErrorCode ec)
	{
		Controller c = Find(robot);
		if (!c.connected)
		{
			ec = NotConnected();
			return;
		}
		if (cmds == null || cmds.Count == 0)
		{
			ec = InvalidArgument();
			return;
		}
		double[] joints = c.joints;
		foreach (MoveCommand cmd in cmds)
		{
			List<double[]> reached = Execute(c, type, cmd, joints, ref ec);
			if (reached == null)
			{
				return;
			}
			if (c.softLimitEnabled && !reached.GetRange(1, reached.Count - 1).TrueForAll(q => WithinLimits(q, c.softLimits)))
			{
				ec = SoftLimitExceeded();
				return;
			}
			joints = reached[reached.Count - 1];
		}
		c.joints = joints;
		cmdId = (c.nextCmdId++).ToString();
		ec = Ok();
		for (int i = 0; i < cmds.Count; i++)
		{
			Raise(c, Event.moveExecution, new Dictionary<string, object> { { "cmdId", cmdId }, { "idx", i }, { "reachTarget", true } });
		}
	}

	// the joint positions a command passes through, from where it starts to its target; null with ec set when it cannot run
	private static List<double[]> Execute(Controller c, MoveCommand.Type type, MoveCommand cmd, double[] joints, ref ErrorCode ec)
	{
		bool cartesian = type != MoveCommand.Type.MoveAbsJ;
		if (cmd == null || (cartesian ? cmd.target == null || (type == MoveCommand.Type.MoveC && cmd.aux == null)
			: cmd.jointTarget == null || cmd.jointTarget.joints.Count != c.dof))
		{
			ec = InvalidArgument();
			return null;
		}
		switch (type)
		{
			case MoveCommand.Type.MoveAbsJ:
				double[] target = cmd.jointTarget.joints.ToArray();
				if (!WithinLimits(target, null))
				{
					ec = Unreachable();
					return null;
				}
				return new List<double[]> { joints, target };
			case MoveCommand.Type.MoveJ:
				double[] solved = Solve(c.dof, Pose(cmd.target), joints);
				if (solved == null)
				{
					ec = Unreachable();
					return null;
				}
				return new List<double[]> { joints, solved };
			case MoveCommand.Type.MoveL:
				double[,] from = Chain(c.dof, joints)[c.dof];
				double[,] to = Pose(cmd.target);
				double[] step = Sub(Trans(to), Trans(from));
				return Follow(c.dof, from, to, Norm(step), s => Add(Trans(from), Scale(step, s)), joints, ref ec);
			default:
				return Arc(c.dof, Chain(c.dof, joints)[c.dof], joints, Pose(cmd.aux), Pose(cmd.target), 0.0, ref ec);
		}
	}

	private static bool WithinLimits(double[] joints, double[,] limits)
	{
		for (int i = 0; i < joints.Length; i++)
		{
			double lower = limits == null ? -Math.PI : limits[i, 0];
			double upper = limits == null ? Math.PI : limits[i, 1];
			if (!(joints[i] >= lower && joints[i] <= upper))
			{
				return false;
			}
		}
		return true;
	}

	internal static double[] jointTorque(SafetyZone* robot, ref ErrorCode ec) => JointTorque(robot, ref ec);
	internal static double[] jointTorque(SafetyLimit* robot, ref ErrorCode ec) => JointTorque(robot, ref ec);
	internal static double[] jointTorque(SafetyRule* robot, ref ErrorCode ec) => JointTorque(robot, ref ec);
	internal static double[] jointTorque(SafetyIo* robot, ref ErrorCode ec) => JointTorque(robot, ref ec);
	internal static double[] jointTorque(SafetyStatus* robot, ref ErrorCode ec) => JointTorque(robot, ref ec);
	internal static double[] jointTorque(SafetyTimer* robot, ref ErrorCode ec) => JointTorque(robot, ref ec);

	// torque each joint holds against gravity, link masses at the middle of each link
	private static double[] JointTorque(void* robot, ref ErrorCode ec)
	{
		Controller c = Find(robot);
		if (!c.connected)
		{
			ec = NotConnected();
			return null;
		}
		double[][,] frames = Chain(c.dof, c.joints);
		var torque = new double[c.dof];
		for (int j = 0; j < c.dof; j++)
		{
			double[] axis = { frames[j][0, 2], frames[j][1, 2], frames[j][2, 2] };
			for (int i = j + 1; i <= c.dof; i++)
			{
				double[] center = Scale(Add(Trans(frames[i - 1]), Trans(frames[i])), 0.5);
				double[] moment = Cross(Sub(center, Trans(frames[j])), new[] { 0.0, 0.0, LinkMass[i - 1] * Gravity });
				torque[j] += Dot(axis, moment);
			}
		}
		ec = Ok();
		return torque;
	}

	internal static bool getSoftLimit(SafetyZone* robot, ref double[,] limits, out ErrorCode ec) => GetSoftLimit(robot, ref limits, out ec);
	internal static bool getSoftLimit(SafetyLimit* robot, ref double[,] limits, out ErrorCode ec) => GetSoftLimit(robot, ref limits, out ec);
	internal static bool getSoftLimit(SafetyRule* robot, ref double[,] limits, out ErrorCode ec) => GetSoftLimit(robot, ref limits, out ec);
	internal static bool getSoftLimit(SafetyIo* robot, ref double[,] limits, out ErrorCode ec) => GetSoftLimit(robot, ref limits, out ec);
	internal static bool getSoftLimit(SafetyStatus* robot, ref double[,] limits, out ErrorCode ec) => GetSoftLimit(robot, ref limits, out ec);
	internal static bool getSoftLimit(SafetyTimer* robot, ref double[,] limits, out ErrorCode ec) => GetSoftLimit(robot, ref limits, out ec);

	private static bool GetSoftLimit(void* robot, ref double[,] limits, out ErrorCode ec)
	{
		Controller c = Find(robot);
		if (!c.connected)
		{
			ec = NotConnected();
			return false;
		}
		limits = (double[,])c.softLimits.Clone();
		ec = Ok();
		return c.softLimitEnabled;
	}

	internal static void setSoftLimit(SafetyZone* robot, bool enable, double[,] limits, out ErrorCode ec) => SetSoftLimit(robot, enable, limits, out ec);
	internal static void setSoftLimit(SafetyLimit* robot, bool enable, double[,] limits, out ErrorCode ec) => SetSoftLimit(robot, enable, limits, out ec);
	internal static void setSoftLimit(SafetyRule* robot, bool enable, double[,] limits, out ErrorCode ec) => SetSoftLimit(robot, enable, limits, out ec);
	internal static void setSoftLimit(SafetyIo* robot, bool enable, double[,] limits, out ErrorCode ec) => SetSoftLimit(robot, enable, limits, out ec);
	internal static void setSoftLimit(SafetyStatus* robot, bool enable, double[,] limits, out ErrorCode ec) => SetSoftLimit(robot, enable, limits, out ec);
	internal static void setSoftLimit(SafetyTimer* robot, bool enable, double[,] limits, out ErrorCode ec) => SetSoftLimit(robot, enable, limits, out ec);

	private static void SetSoftLimit(void* robot, bool enable, double[,] limits, out ErrorCode ec)
	{
		Controller c = Find(robot);
		if (!c.connected)
		{
			ec = NotConnected();
			return;
		}
		if (limits != null)
		{
			if (limits.GetLength(0) != c.dof || limits.GetLength(1) != 2)
			{
				ec = InvalidArgument();
				return;
			}
			for (int i = 0; i < c.dof; i++)
			{
				if (!(limits[i, 0] < limits[i, 1] && limits[i, 0] >= -Math.PI && limits[i, 1] <= Math.PI))
				{
					ec = InvalidArgument();
					return;
				}
			}
			c.softLimits = (double[,])limits.Clone();
		}
		c.softLimitEnabled = enable;
		ec = Ok();
	}

	// ---- paths ----

	// the arc from start through aux to target, or angle (rad, != 0) swept along that circle from start
	private static List<double[]> Arc(int dof, double[,] start, double[] startJoints, double[,] aux, double[,] target, double angle, ref ErrorCode ec)
	{
		double[] p0 = Trans(start);
		double[] a = Sub(Trans(aux), p0);
		double[] b = Sub(Trans(target), p0);
		double[] n = Cross(a, b);
		if (Norm(n) < 1e-9 * Math.Max(1.0, Norm(a) * Norm(b)))
		{
			ec = InvalidArgument();
			return null;
		}
		double[] center = Add(p0, Scale(Cross(Sub(Scale(b, Dot(a, a)), Scale(a, Dot(b, b))), n), 0.5 / Dot(n, n)));
		double[] u = Sub(p0, center);
		double radius = Norm(u);
		u = Scale(u, 1.0 / radius);
		double[] v = Cross(Scale(n, 1.0 / Norm(n)), u);
		double[] bt = Sub(Trans(target), center);
		double sweep = angle != 0.0 ? angle : Math.Atan2(Dot(bt, v), Dot(bt, u));
		if (angle == 0.0 && sweep < 0.0)
		{
			sweep += 2 * Math.PI;
		}
		return Follow(dof, start, target, radius * Math.Abs(sweep),
			s => Add(center, Add(Scale(u, radius * Math.Cos(s * sweep)), Scale(v, radius * Math.Sin(s * sweep)))), startJoints, ref ec);
	}

	// samples the path finely, solving each sample by IK seeded from the previous one
	private static List<double[]> Follow(int dof, double[,] from, double[,] to, double length, Func<double, double[]> position, double[] seed, ref ErrorCode ec)
	{
		double[] turn = Log(Mul(Inv(from), to));
		int samples = Math.Max(10, (int)Math.Ceiling(Math.Max(length / 0.01, Norm(turn) / 0.02)));
		var path = new List<double[]>();
		double[] joints = seed;
		for (int k = 0; k <= samples; k++)
		{
			double s = (double)k / samples;
			double[,] pose = Mul(from, Exp(Scale(turn, s)));
			double[] p = position(s);
			for (int r = 0; r < 3; r++)
			{
				pose[r, 3] = p[r];
			}
			joints = Solve(dof, pose, joints);
			if (joints == null)
			{
				ec = Unreachable();
				return null;
			}
			path.Add(joints);
		}
		return path;
	}

	// damped least squares on a finite-difference Jacobian, from the seed, then from other starts
	private static double[] Solve(int dof, double[,] target, double[] seed)
	{
		var random = new Random(dof);
		for (int attempt = 0; attempt < 40; attempt++)
		{
			var q = new double[dof];
			for (int i = 0; i < dof; i++)
			{
				q[i] = attempt == 0 ? seed[i] : attempt == 1 ? Home[i] : (random.NextDouble() * 2.0 - 1.0) * Math.PI;
			}
			double[] e = Residual(dof, target, q);
			double norm = Norm(e);
			double damping = 1e-3;
			for (int iteration = 0; iteration < 200 && norm > 1e-11 && damping < 1e8; iteration++)
			{
				var jacobian = new double[6, dof];
				for (int j = 0; j < dof; j++)
				{
					double[] qh = (double[])q.Clone();
					qh[j] += 1e-7;
					double[] eh = Residual(dof, target, qh);
					for (int r = 0; r < 6; r++)
					{
						jacobian[r, j] = (eh[r] - e[r]) / 1e-7;
					}
				}
				var a = new double[dof, dof];
				var g = new double[dof];
				for (int i = 0; i < dof; i++)
				{
					for (int r = 0; r < 6; r++)
					{
						g[i] -= jacobian[r, i] * e[r];
						for (int j = 0; j < dof; j++)
						{
							a[i, j] += jacobian[r, i] * jacobian[r, j];
						}
					}
					a[i, i] += damping;
				}
				double[] step = SolveLinear(a, g);
				double[] next = step == null ? q : Add(q, step);
				double[] en = Residual(dof, target, next);
				if (step != null && Norm(en) < norm)
				{
					q = next;
					e = en;
					norm = Norm(en);
					damping = Math.Max(damping * 0.1, 1e-12);
				}
				else
				{
					damping *= 10.0;
				}
			}
			if (norm <= 1e-11)
			{
				for (int i = 0; i < dof; i++)
				{
					q[i] = Math.IEEERemainder(q[i], 2 * Math.PI);
				}
				return q;
			}
		}
		return null;
	}

	private static double[] Residual(int dof, double[,] target, double[] q)
	{
		double[,] pose = Chain(dof, q)[dof];
		double[] w = Log(Mul(target, Transpose(pose)));
		double[] p = Sub(Trans(target), Trans(pose));
		return new[] { p[0], p[1], p[2], w[0], w[1], w[2] };
	}

	// the base frame and the frame after each joint
	private static double[][,] Chain(int dof, double[] q)
	{
		var frames = new double[dof + 1][,];
		frames[0] = Identity();
		for (int i = 0; i < dof; i++)
		{
			double ct = Math.Cos(q[i]), st = Math.Sin(q[i]);
			double ca = Math.Cos(Dh[i, 1]), sa = Math.Sin(Dh[i, 1]);
			double[,] link =
			{
				{ ct, -st * ca, st * sa, Dh[i, 0] * ct },
				{ st, ct * ca, -ct * sa, Dh[i, 0] * st },
				{ 0.0, sa, ca, Dh[i, 2] },
				{ 0.0, 0.0, 0.0, 1.0 },
			};
			frames[i + 1] = Mul(frames[i], link);
		}
		return frames;
	}

	// ---- small linear algebra on 4x4 rigid transforms and 3-vectors ----

	private static double[,] Identity() => new double[,] { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } };

	private static double[,] Pose(Frame frame) => Pose(frame.trans, frame.rpy);

	// R = Rz(rz) * Ry(ry) * Rx(rx)
	private static double[,] Pose(double[] trans, double[] rpy)
	{
		double cx = Math.Cos(rpy[0]), sx = Math.Sin(rpy[0]);
		double cy = Math.Cos(rpy[1]), sy = Math.Sin(rpy[1]);
		double cz = Math.Cos(rpy[2]), sz = Math.Sin(rpy[2]);
		return new double[,]
		{
			{ cz * cy, cz * sy * sx - sz * cx, cz * sy * cx + sz * sx, trans[0] },
			{ sz * cy, sz * sy * sx + cz * cx, sz * sy * cx - cz * sx, trans[1] },
			{ -sy, cy * sx, cy * cx, trans[2] },
			{ 0, 0, 0, 1 },
		};
	}

	private static double[] Rpy(double[,] t)
	{
		return new[] { Math.Atan2(t[2, 1], t[2, 2]), Math.Atan2(-t[2, 0], Math.Sqrt(t[0, 0] * t[0, 0] + t[1, 0] * t[1, 0])), Math.Atan2(t[1, 0], t[0, 0]) };
	}

	private static double[,] Mul(double[,] a, double[,] b)
	{
		var m = new double[4, 4];
		for (int i = 0; i < 4; i++)
		{
			for (int j = 0; j < 4; j++)
			{
				for (int k = 0; k < 4; k++)
				{
					m[i, j] += a[i, k] * b[k, j];
				}
			}
		}
		return m;
	}

	// rotation part transposed, translation dropped
	private static double[,] Transpose(double[,] t)
	{
		var m = Identity();
		for (int i = 0; i < 3; i++)
		{
			for (int j = 0; j < 3; j++)
			{
				m[i, j] = t[j, i];
			}
		}
		return m;
	}

	private static double[,] Inv(double[,] t)
	{
		double[,] m = Transpose(t);
		double[] p = Apply(m, Trans(t));
		for (int i = 0; i < 3; i++)
		{
			m[i, 3] = -p[i];
		}
		return m;
	}

	private static double[] Apply(double[,] t, double[] v) => new[]
	{
		t[0, 0] * v[0] + t[0, 1] * v[1] + t[0, 2] * v[2],
		t[1, 0] * v[0] + t[1, 1] * v[1] + t[1, 2] * v[2],
		t[2, 0] * v[0] + t[2, 1] * v[1] + t[2, 2] * v[2],
	};

	private static double[] Trans(double[,] t) => new[] { t[0, 3], t[1, 3], t[2, 3] };

	// rotation vector of the rotation part, through its unit quaternion
	private static double[] Log(double[,] r)
	{
		double w, x, y, z;
		double trace = r[0, 0] + r[1, 1] + r[2, 2];
		if (trace > 0)
		{
			double s = Math.Sqrt(trace + 1.0) * 2;
			w = 0.25 * s; x = (r[2, 1] - r[1, 2]) / s; y = (r[0, 2] - r[2, 0]) / s; z = (r[1, 0] - r[0, 1]) / s;
		}
		else if (r[0, 0] > r[1, 1] && r[0, 0] > r[2, 2])
		{
			double s = Math.Sqrt(1.0 + r[0, 0] - r[1, 1] - r[2, 2]) * 2;
			w = (r[2, 1] - r[1, 2]) / s; x = 0.25 * s; y = (r[0, 1] + r[1, 0]) / s; z = (r[0, 2] + r[2, 0]) / s;
		}
		else if (r[1, 1] > r[2, 2])
		{
			double s = Math.Sqrt(1.0 + r[1, 1] - r[0, 0] - r[2, 2]) * 2;
			w = (r[0, 2] - r[2, 0]) / s; x = (r[0, 1] + r[1, 0]) / s; y = 0.25 * s; z = (r[1, 2] + r[2, 1]) / s;
		}
		else
		{
			double s = Math.Sqrt(1.0 + r[2, 2] - r[0, 0] - r[1, 1]) * 2;
			w = (r[1, 0] - r[0, 1]) / s; x = (r[0, 2] + r[2, 0]) / s; y = (r[1, 2] + r[2, 1]) / s; z = 0.25 * s;
		}
		double[] v = w < 0 ? new[] { -x, -y, -z } : new[] { x, y, z };
		double norm = Norm(v);
		return norm < 1e-300 ? new double[3] : Scale(v, 2.0 * Math.Atan2(norm, Math.Abs(w)) / norm);
	}

	private static double[,] Exp(double[] w)
	{
		double angle = Norm(w);
		var m = Identity();
		if (angle < 1e-300)
		{
			return m;
		}
		double[] k = Scale(w, 1.0 / angle);
		double c = Math.Cos(angle), s = Math.Sin(angle), t = 1.0 - c;
		m[0, 0] = c + k[0] * k[0] * t; m[0, 1] = k[0] * k[1] * t - k[2] * s; m[0, 2] = k[0] * k[2] * t + k[1] * s;
		m[1, 0] = k[1] * k[0] * t + k[2] * s; m[1, 1] = c + k[1] * k[1] * t; m[1, 2] = k[1] * k[2] * t - k[0] * s;
		m[2, 0] = k[2] * k[0] * t - k[1] * s; m[2, 1] = k[2] * k[1] * t + k[0] * s; m[2, 2] = c + k[2] * k[2] * t;
		return m;
	}

	private static double[] Add(double[] a, double[] b)
	{
		var r = new double[a.Length];
		for (int i = 0; i < a.Length; i++)
		{
			r[i] = a[i] + b[i];
		}
		return r;
	}

	private static double[] Sub(double[] a, double[] b) => Add(a, Scale(b, -1.0));

	private static double[] Scale(double[] a, double s) => Array.ConvertAll(a, x => x * s);

	private static double Dot(double[] a, double[] b) => a[0] * b[0] + a[1] * b[1] + a[2] * b[2];

	private static double Norm(double[] a)
	{
		double sum = 0.0;
		foreach (double x in a)
		{
			sum += x * x;
		}
		return Math.Sqrt(sum);
	}

	private static double[] Cross(double[] a, double[] b) => new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };

	// Gaussian elimination with partial pivoting; null when the system is singular
	private static double[] SolveLinear(double[,] a, double[] b)
	{
		int n = b.Length;
		a = (double[,])a.Clone();
		b = (double[])b.Clone();
		for (int col = 0; col < n; col++)
		{
			int pivot = col;
			for (int r = col + 1; r < n; r++)
			{
				if (Math.Abs(a[r, col]) > Math.Abs(a[pivot, col]))
				{
					pivot = r;
				}
			}
			if (Math.Abs(a[pivot, col]) < 1e-12)
			{
				return null;
			}
			for (int k = 0; k < n; k++)
			{
				(a[col, k], a[pivot, k]) = (a[pivot, k], a[col, k]);
			}
			(b[col], b[pivot]) = (b[pivot], b[col]);
			for (int r = col + 1; r < n; r++)
			{
				double f = a[r, col] / a[col, col];
				for (int k = col; k < n; k++)
				{
					a[r, k] -= f * a[col, k];
				}
				b[r] -= f * b[col];
			}
		}
		var x = new double[n];
		for (int r = n - 1; r >= 0; r--)
		{
			double sum = b[r];
			for (int k = r + 1; k < n; k++)
			{
				sum -= a[r, k] * x[k];
			}
			x[r] = sum / a[r, r];
		}
		return x;
	}
}
