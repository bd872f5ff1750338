/*
 * Wraps native robot objects in managed classes. Each concrete subclass constructor allocates and
 * constructs one native robot through Module1, stores it in NativeRobot and in exactly one typed
 * handle, and reads one model pointer from it. BaseRobot's public methods then test the typed
 * handles (or, for kinematics, the model pointers) in a fixed order and call the Module1 overload
 * matching the first non-null one. Event and connection callbacks reach native code through
 * delegates kept in fields. Dispose destroys the native robot once and nulls every pointer, after
 * which the dispatching methods throw.
 */
using System;
using System.Runtime.ExceptionServices;

namespace quavevel.clr
{
	public partial class BaseRobot : IDisposable
	{
		/// <summary>
		/// Base-typed pointer to the same native object as whichever typed handle is set. The
		/// event, connection, state-stop and arc-welding calls use it directly, and so does
		/// DestroyNative, whose null check turns a repeated disposal into a no-op.
		/// </summary>
		protected unsafe quavevel.BaseRobot* NativeRobot;

		/// <summary>
		/// Typed handles: each subclass constructor sets exactly one of these six (this one,
		/// Pcb3Handle, Pcb4Handle, cobot5, cobot6 or cobot7). The dispatching methods test them in
		/// the order Pcb3Handle, Pcb4Handle, StandardHandle, cobot5, cobot6, cobot7 and use the
		/// first non-null one.
		/// </summary>
		protected unsafe quavevel.StandardRobot* StandardHandle;

		protected unsafe quavevel.PCB3Robot* Pcb3Handle;

		protected unsafe quavevel.PCB4Robot* Pcb4Handle;

		protected unsafe quavevel.xMateCr5Robot* cobot5;

		protected unsafe quavevel.xMateRobot* cobot6;

		protected unsafe quavevel.xMateErProRobot* cobot7;

		/// <summary>
		/// Each model pointer is set by a subclass constructor from the matching Module1.getModelN
		/// call on NativeRobot. calcIk and calcFk test model3 through model7 in order and pass the
		/// first non-null one. Two subclasses both fill model6.
		/// </summary>
		protected unsafe PanelInput* model3;

		protected unsafe PanelOutput* model4;

		protected unsafe PanelLevel* model5;

		protected unsafe PanelFault* model6;

		protected unsafe PanelReset* model7;

		/// <summary>
		/// Each event kind keeps a pair of delegates. The native delegate is held in a field so it
		/// stays reachable while native code may still call it. The managed delegate is the one the
		/// forwarder invokes. setEventWatcher replaces both.
		/// </summary>
		protected EventCallbackNativeDelegate _moveNativeDelegate;

		protected EventCallbackDelegate _moveManagedDelegate;

		protected EventCallbackNativeDelegate _safetyNativeDelegate;

		protected EventCallbackDelegate _safetyManagedDelegate;

		protected EventCallbackNativeDelegate _rlExecutionNativeDelegate;

		protected EventCallbackDelegate _rlExecutionManagedDelegate;

		protected EventCallbackNativeDelegate _logReporterNativeDelegate;

		protected EventCallbackDelegate _logReporterManagedDelegate;

		protected EventCallbackNativeDelegate _arcWeldStateNativeDelegate;

		protected EventCallbackDelegate _arcWeldStateManagedDelegate;

		protected EventCallbackNativeDelegate _lasertrackStateNativeDelegate;

		protected EventCallbackDelegate _lasertrackStateManagedDelegate;

		protected EventCallbackNativeDelegate _anticollisionStateNativeDelegate;

		protected EventCallbackDelegate _anticollisionStateManagedDelegate;

		protected EventCallbackNativeDelegate _schedStateNativeDelegate;

		protected EventCallbackDelegate _schedStateManagedDelegate;

		protected EventCallbackNativeDelegate _disconnectionBehaviourNativeDelegate;

		protected EventCallbackDelegate _disconnectionBehaviourManagedDelegate;

		protected ConnectionHandlerDelegate _connectionHandlerDelegate;

		/// <summary>
		/// Forwarders: each converts the native event record into a dictionary with
		/// Module1.eventInfoToDictionary and hands it to the managed callback for its event kind.
		/// When that callback is null, the event is dropped without being converted.
		/// </summary>
		protected unsafe void _moveEventCallback(std.EventInfo* info)
		{
			if (_moveManagedDelegate != null)
			{
				_moveManagedDelegate(Module1.eventInfoToDictionary(info));
			}
		}

		protected unsafe void _safetyEventCallback(std.EventInfo* info)
		{
			if (_safetyManagedDelegate != null)
			{
				_safetyManagedDelegate(Module1.eventInfoToDictionary(info));
			}
		}

		protected unsafe void _rlExecutionEventCallback(std.EventInfo* info)
		{
			if (_rlExecutionManagedDelegate != null)
			{
				_rlExecutionManagedDelegate(Module1.eventInfoToDictionary(info));
			}
		}

		protected unsafe void _logReporterEventCallback(std.EventInfo* info)
		{
			if (_logReporterManagedDelegate != null)
			{
				_logReporterManagedDelegate(Module1.eventInfoToDictionary(info));
			}
		}

		protected unsafe void _arcWeldStateEventCallback(std.EventInfo* info)
		{
			if (_arcWeldStateManagedDelegate != null)
			{
				_arcWeldStateManagedDelegate(Module1.eventInfoToDictionary(info));
			}
		}

		protected unsafe void _lasertrackStateEventCallback(std.EventInfo* info)
		{
			if (_lasertrackStateManagedDelegate != null)
			{
				_lasertrackStateManagedDelegate(Module1.eventInfoToDictionary(info));
			}
		}

		protected unsafe void _anticollisionStateEventCallback(std.EventInfo* info)
		{
			if (_anticollisionStateManagedDelegate != null)
			{
				_anticollisionStateManagedDelegate(Module1.eventInfoToDictionary(info));
			}
		}

		protected unsafe void _schedStateEventCallback(std.EventInfo* info)
		{
			if (_schedStateManagedDelegate != null)
			{
				_schedStateManagedDelegate(Module1.eventInfoToDictionary(info));
			}
		}

		protected unsafe void _disconnectionBehaviourEventCallback(std.EventInfo* info)
		{
			if (_disconnectionBehaviourManagedDelegate != null)
			{
				_disconnectionBehaviourManagedDelegate(Module1.eventInfoToDictionary(info));
			}
		}

		/// <summary>
		/// Registers or clears the watcher for one event kind. A null callback still creates and
		/// stores the native delegate, but null is handed to Module1 and the managed field becomes
		/// null. An eventType with no case leaves nativeDelegate null, so null is registered and no
		/// field changes.
		/// </summary>
		public unsafe void setEventWatcher(Event eventType, EventCallbackDelegate callback, out ErrorCode ec)
		{
			EventCallbackNativeDelegate nativeDelegate = null;
			switch (eventType)
			{
			case Event.moveExecution:
				_moveManagedDelegate = callback;
				// The assignment expression stores the new delegate in its field, keeping it
				// reachable, and also yields it as the value to register.
				nativeDelegate = (_moveNativeDelegate = new EventCallbackNativeDelegate(_moveEventCallback));
				break;
			case Event.safety:
				_safetyManagedDelegate = callback;
				nativeDelegate = (_safetyNativeDelegate = new EventCallbackNativeDelegate(_safetyEventCallback));
				break;
			case Event.arcWeldState:
				_arcWeldStateManagedDelegate = callback;
				nativeDelegate = (_arcWeldStateNativeDelegate = new EventCallbackNativeDelegate(_arcWeldStateEventCallback));
				break;
			case Event.rlExecution:
				_rlExecutionManagedDelegate = callback;
				nativeDelegate = (_rlExecutionNativeDelegate = new EventCallbackNativeDelegate(_rlExecutionEventCallback));
				break;
			case Event.logReporter:
				_logReporterManagedDelegate = callback;
				nativeDelegate = (_logReporterNativeDelegate = new EventCallbackNativeDelegate(_logReporterEventCallback));
				break;
			case Event.lasertrackState:
				_lasertrackStateManagedDelegate = callback;
				nativeDelegate = (_lasertrackStateNativeDelegate = new EventCallbackNativeDelegate(_lasertrackStateEventCallback));
				break;
			case Event.anticollisionState:
				_anticollisionStateManagedDelegate = callback;
				nativeDelegate = (_anticollisionStateNativeDelegate = new EventCallbackNativeDelegate(_anticollisionStateEventCallback));
				break;
			case Event.schedState:
				_schedStateManagedDelegate = callback;
				nativeDelegate = (_schedStateNativeDelegate = new EventCallbackNativeDelegate(_schedStateEventCallback));
				break;
			case Event.disconnectionBehaviour:
				_disconnectionBehaviourManagedDelegate = callback;
				nativeDelegate = (_disconnectionBehaviourNativeDelegate = new EventCallbackNativeDelegate(_disconnectionBehaviourEventCallback));
				break;
			}
			Module1.setEventWatcher(NativeRobot, eventType, (callback != null) ? nativeDelegate : null, out ec);
			// GC.KeepAlive keeps this wrapper, and with it the delegate fields and native
			// pointers, reachable until the native call before it has returned; the other methods
			// use it the same way.
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Storing the handler in a field keeps it from being collected while native code holds it.
		/// No native-callable wrapper is built here; the managed delegate is passed as is.
		/// </summary>
		public unsafe void setConnectionHandler(ConnectionHandlerDelegate handler)
		{
			_connectionHandlerDelegate = handler;
			Module1.setConnectionHandler(NativeRobot, handler);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Connects through whichever typed handle is set, using the dispatch order. Each handle is
		/// cast to the pointer type the matching Module1.connectToRobot overload takes. With no
		/// handle set, as after Dispose, it throws NullReferenceException.
		/// </summary>
		public unsafe void connectToRobot(string remoteIP, string localIP)
		{
			quavevel.xMateErProRobot* ptr = null;
			quavevel.xMateRobot* ptr2 = null;
			quavevel.xMateCr5Robot* ptr3 = null;
			quavevel.StandardRobot* ptr4 = null;
			quavevel.PCB4Robot* ptr5 = null;
			quavevel.PCB3Robot* ptr6 = Pcb3Handle;
			if (ptr6 != null)
			{
				Module1.connectToRobot((SafetyZone*)ptr6, remoteIP, localIP);
				return;
			}
			ptr5 = Pcb4Handle;
			if (ptr5 != null)
			{
				Module1.connectToRobot((SafetyLimit*)ptr5, remoteIP, localIP);
				return;
			}
			ptr4 = StandardHandle;
			if (ptr4 != null)
			{
				Module1.connectToRobot((SafetyRule*)ptr4, remoteIP, localIP);
				return;
			}
			ptr3 = cobot5;
			if (ptr3 != null)
			{
				Module1.connectToRobot((SafetyIo*)ptr3, remoteIP, localIP);
				return;
			}
			ptr2 = cobot6;
			if (ptr2 != null)
			{
				Module1.connectToRobot((SafetyStatus*)ptr2, remoteIP, localIP);
				return;
			}
			ptr = cobot7;
			if (ptr != null)
			{
				Module1.connectToRobot((SafetyTimer*)ptr, remoteIP, localIP);
				return;
			}
			throw new NullReferenceException();
		}

		/// <summary>
		/// Same dispatch as the two-address form, with an empty string passed as the local address.
		/// </summary>
		public unsafe void connectToRobot(string remoteIP)
		{
			quavevel.xMateErProRobot* ptr = null;
			quavevel.xMateRobot* ptr2 = null;
			quavevel.xMateCr5Robot* ptr3 = null;
			quavevel.StandardRobot* ptr4 = null;
			quavevel.PCB4Robot* ptr5 = null;
			quavevel.PCB3Robot* ptr6 = Pcb3Handle;
			if (ptr6 != null)
			{
				Module1.connectToRobot((SafetyZone*)ptr6, remoteIP, "");
				return;
			}
			ptr5 = Pcb4Handle;
			if (ptr5 != null)
			{
				Module1.connectToRobot((SafetyLimit*)ptr5, remoteIP, "");
				return;
			}
			ptr4 = StandardHandle;
			if (ptr4 != null)
			{
				Module1.connectToRobot((SafetyRule*)ptr4, remoteIP, "");
				return;
			}
			ptr3 = cobot5;
			if (ptr3 != null)
			{
				Module1.connectToRobot((SafetyIo*)ptr3, remoteIP, "");
				return;
			}
			ptr2 = cobot6;
			if (ptr2 != null)
			{
				Module1.connectToRobot((SafetyStatus*)ptr2, remoteIP, "");
				return;
			}
			ptr = cobot7;
			if (ptr != null)
			{
				Module1.connectToRobot((SafetyTimer*)ptr, remoteIP, "");
				return;
			}
			throw new NullReferenceException();
		}

		/// <summary>
		/// Returns the array that Module1.jointTorque produces for the active handle. ec is set to
		/// its default first because the native helper takes it by ref, and an out parameter must
		/// be assigned before it can be passed that way.
		/// </summary>
		public unsafe double[] jointTorque(out ErrorCode ec)
		{
			quavevel.xMateErProRobot* ptr = null;
			quavevel.xMateRobot* ptr2 = null;
			quavevel.xMateCr5Robot* ptr3 = null;
			quavevel.StandardRobot* ptr4 = null;
			quavevel.PCB4Robot* ptr5 = null;
			quavevel.PCB3Robot* ptr6 = null;
			ec = default(ErrorCode);
			ptr6 = Pcb3Handle;
			if (ptr6 != null)
			{
				double[] result = Module1.jointTorque((SafetyZone*)ptr6, ref ec);
				GC.KeepAlive(this);
				return result;
			}
			ptr5 = Pcb4Handle;
			if (ptr5 != null)
			{
				double[] result2 = Module1.jointTorque((SafetyLimit*)ptr5, ref ec);
				GC.KeepAlive(this);
				return result2;
			}
			ptr4 = StandardHandle;
			if (ptr4 != null)
			{
				double[] result3 = Module1.jointTorque((SafetyRule*)ptr4, ref ec);
				GC.KeepAlive(this);
				return result3;
			}
			ptr3 = cobot5;
			if (ptr3 != null)
			{
				double[] result4 = Module1.jointTorque((SafetyIo*)ptr3, ref ec);
				GC.KeepAlive(this);
				return result4;
			}
			ptr2 = cobot6;
			if (ptr2 != null)
			{
				double[] result5 = Module1.jointTorque((SafetyStatus*)ptr2, ref ec);
				GC.KeepAlive(this);
				return result5;
			}
			ptr = cobot7;
			if (ptr != null)
			{
				double[] result6 = Module1.jointTorque((SafetyTimer*)ptr, ref ec);
				GC.KeepAlive(this);
				return result6;
			}
			throw new NullReferenceException();
		}

		/// <summary>
		/// Wraps the single command in a one-element list and delegates, so cmdId and ec are filled
		/// exactly as for a batch of one.
		/// </summary>
		public void moveAppend(MoveCommand.Type type, MoveCommand cmd, ref string cmdId, out ErrorCode ec)
		{
			System.Collections.Generic.List<MoveCommand> list = new System.Collections.Generic.List<MoveCommand>();
			list.Add(cmd);
			moveAppend(type, list, ref cmdId, out ec);
		}

		/// <summary>
		/// Appends the whole list through one native call on the active handle. cmdId is passed by
		/// ref, so the callee can both read it and assign a new value the caller then sees.
		/// </summary>
		public unsafe void moveAppend(MoveCommand.Type type, System.Collections.Generic.List<MoveCommand> cmds, ref string cmdId, out ErrorCode ec)
		{
			quavevel.xMateErProRobot* ptr = null;
			quavevel.xMateRobot* ptr2 = null;
			quavevel.xMateCr5Robot* ptr3 = null;
			quavevel.StandardRobot* ptr4 = null;
			quavevel.PCB4Robot* ptr5 = null;
			ec = default(ErrorCode);
			quavevel.PCB3Robot* ptr6 = Pcb3Handle;
			if (ptr6 != null)
			{
				Module1.moveAppend((SafetyZone*)ptr6, type, cmds, ref cmdId, ref ec);
				GC.KeepAlive(this);
				return;
			}
			ptr5 = Pcb4Handle;
			if (ptr5 != null)
			{
				Module1.moveAppend((SafetyLimit*)ptr5, type, cmds, ref cmdId, ref ec);
				GC.KeepAlive(this);
				return;
			}
			ptr4 = StandardHandle;
			if (ptr4 != null)
			{
				Module1.moveAppend((SafetyRule*)ptr4, type, cmds, ref cmdId, ref ec);
				GC.KeepAlive(this);
				return;
			}
			ptr3 = cobot5;
			if (ptr3 != null)
			{
				Module1.moveAppend((SafetyIo*)ptr3, type, cmds, ref cmdId, ref ec);
				GC.KeepAlive(this);
				return;
			}
			ptr2 = cobot6;
			if (ptr2 != null)
			{
				Module1.moveAppend((SafetyStatus*)ptr2, type, cmds, ref cmdId, ref ec);
				GC.KeepAlive(this);
				return;
			}
			ptr = cobot7;
			if (ptr != null)
			{
				Module1.moveAppend((SafetyTimer*)ptr, type, cmds, ref cmdId, ref ec);
				GC.KeepAlive(this);
				return;
			}
			throw new NullReferenceException();
		}

		/// <summary>
		/// Passes NativeRobot directly rather than dispatching on a typed handle, so this method
		/// itself throws nothing when no handle is set.
		/// </summary>
		public unsafe void stopReceiveRobotState()
		{
			Module1.stopReceiveRobotState(NativeRobot);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Convenience overload: angle and rot_type default to 0.0 and the given method is kept.
		/// For example, checkPath(s, j, a, t, AvoidSingularityMethod.none, out ec) is the same as
		/// checkPath(s, j, a, t, 0.0, 0.0, AvoidSingularityMethod.none, out ec).
		/// </summary>
		public double[] checkPath(CartesianPosition start, double[] start_joint, CartesianPosition aux, CartesianPosition target, AvoidSingularityMethod method, out ErrorCode ec)
		{
			return checkPath(start, start_joint, aux, target, 0.0, 0.0, method, out ec);
		}

		/// <summary>
		/// Takes two hops. It passes 0.0, 0.0 to the angle overload below, which adds
		/// AvoidSingularityMethod.none before reaching the full overload.
		/// </summary>
		public double[] checkPath(CartesianPosition start, double[] start_joint, CartesianPosition aux, CartesianPosition target, out ErrorCode ec)
		{
			return checkPath(start, start_joint, aux, target, 0.0, 0.0, out ec);
		}

		/// <summary>
		/// Full form of checkPath, where every other overload ends. It dispatches on the typed
		/// handles and returns the native result array, with ec reset before the call.
		/// </summary>
		public unsafe double[] checkPath(CartesianPosition start, double[] start_joint, CartesianPosition aux, CartesianPosition target, double angle, double rot_type, AvoidSingularityMethod method, out ErrorCode ec)
		{
			quavevel.xMateErProRobot* ptr = null;
			quavevel.xMateRobot* ptr2 = null;
			quavevel.xMateCr5Robot* ptr3 = null;
			quavevel.StandardRobot* ptr4 = null;
			quavevel.PCB4Robot* ptr5 = null;
			ec = default(ErrorCode);
			quavevel.PCB3Robot* ptr6 = Pcb3Handle;
			if (ptr6 != null)
			{
				double[] result = Module1.checkPath((SafetyZone*)ptr6, start, start_joint, aux, target, angle, rot_type, method, ref ec);
				GC.KeepAlive(this);
				return result;
			}
			ptr5 = Pcb4Handle;
			if (ptr5 != null)
			{
				double[] result2 = Module1.checkPath((SafetyLimit*)ptr5, start, start_joint, aux, target, angle, rot_type, method, ref ec);
				GC.KeepAlive(this);
				return result2;
			}
			ptr4 = StandardHandle;
			if (ptr4 != null)
			{
				double[] result3 = Module1.checkPath((SafetyRule*)ptr4, start, start_joint, aux, target, angle, rot_type, method, ref ec);
				GC.KeepAlive(this);
				return result3;
			}
			ptr3 = cobot5;
			if (ptr3 != null)
			{
				double[] result4 = Module1.checkPath((SafetyIo*)ptr3, start, start_joint, aux, target, angle, rot_type, method, ref ec);
				GC.KeepAlive(this);
				return result4;
			}
			ptr2 = cobot6;
			if (ptr2 != null)
			{
				double[] result5 = Module1.checkPath((SafetyStatus*)ptr2, start, start_joint, aux, target, angle, rot_type, method, ref ec);
				GC.KeepAlive(this);
				return result5;
			}
			ptr = cobot7;
			if (ptr != null)
			{
				double[] result6 = Module1.checkPath((SafetyTimer*)ptr, start, start_joint, aux, target, angle, rot_type, method, ref ec);
				GC.KeepAlive(this);
				return result6;
			}
			throw new NullReferenceException();
		}

		/// <summary>
		/// Supplies AvoidSingularityMethod.none as the method and forwards everything else
		/// unchanged.
		/// </summary>
		public double[] checkPath(CartesianPosition start, double[] start_joint, CartesianPosition aux, CartesianPosition target, double angle, double rot_type, out ErrorCode ec)
		{
			return checkPath(start, start_joint, aux, target, angle, rot_type, AvoidSingularityMethod.none, out ec);
		}

		/// <summary>
		/// Builds a native arc-welding object bound to NativeRobot in memory allocated here, then
		/// wraps it. If allocation returns null, the wrapper is created around a null pointer.
		/// </summary>
		public unsafe ArcWelding arcwelding()
		{
			quavevel.ArcWelding* memory = (quavevel.ArcWelding*)Module1.@new(16uL);
			bool constructed = false;
			quavevel.ArcWelding* ptr;
			try
			{
				if (memory != null)
				{
					ptr = Module1.constructArcWelding(NativeRobot, memory);
				}
				else
				{
					ptr = null;
				}
				// Set only after the native constructor returns, so the finally block frees the
				// 16-byte allocation only when constructArcWelding threw. The exception still
				// propagates to the caller.
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(memory, 16uL);
				}
			}
			ArcWelding result = new ArcWelding(ptr);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Inverse kinematics dispatches on the model pointers rather than the typed handles,
		/// testing model3 through model7 in order. The toolset is passed through to the native
		/// call.
		/// </summary>
		public unsafe double[] calcIk(CartesianPosition posture, Toolset toolset, out ErrorCode ec)
		{
			PanelInput* ptr = null;
			PanelOutput* ptr2 = null;
			PanelLevel* ptr3 = null;
			PanelFault* ptr4 = null;
			PanelReset* ptr5 = null;
			ec = default(ErrorCode);
			ptr = model3;
			if (ptr != null)
			{
				double[] result = Module1.calcIk(ptr, posture, toolset, ref ec);
				GC.KeepAlive(this);
				return result;
			}
			ptr2 = model4;
			if (ptr2 != null)
			{
				double[] result2 = Module1.calcIk(ptr2, posture, toolset, ref ec);
				GC.KeepAlive(this);
				return result2;
			}
			ptr3 = model5;
			if (ptr3 != null)
			{
				double[] result3 = Module1.calcIk(ptr3, posture, toolset, ref ec);
				GC.KeepAlive(this);
				return result3;
			}
			ptr4 = model6;
			if (ptr4 != null)
			{
				double[] result4 = Module1.calcIk(ptr4, posture, toolset, ref ec);
				GC.KeepAlive(this);
				return result4;
			}
			ptr5 = model7;
			if (ptr5 != null)
			{
				double[] result5 = Module1.calcIk(ptr5, posture, toolset, ref ec);
				GC.KeepAlive(this);
				return result5;
			}
			throw new NullReferenceException();
		}

		/// <summary>
		/// Same model-pointer dispatch without a toolset, using the Module1.calcIk overload that
		/// takes none.
		/// </summary>
		public unsafe double[] calcIk(CartesianPosition posture, out ErrorCode ec)
		{
			PanelInput* ptr = null;
			PanelOutput* ptr2 = null;
			PanelLevel* ptr3 = null;
			PanelFault* ptr4 = null;
			PanelReset* ptr5 = null;
			ec = default(ErrorCode);
			ptr = model3;
			if (ptr != null)
			{
				double[] result = Module1.calcIk(ptr, posture, ref ec);
				GC.KeepAlive(this);
				return result;
			}
			ptr2 = model4;
			if (ptr2 != null)
			{
				double[] result2 = Module1.calcIk(ptr2, posture, ref ec);
				GC.KeepAlive(this);
				return result2;
			}
			ptr3 = model5;
			if (ptr3 != null)
			{
				double[] result3 = Module1.calcIk(ptr3, posture, ref ec);
				GC.KeepAlive(this);
				return result3;
			}
			ptr4 = model6;
			if (ptr4 != null)
			{
				double[] result4 = Module1.calcIk(ptr4, posture, ref ec);
				GC.KeepAlive(this);
				return result4;
			}
			ptr5 = model7;
			if (ptr5 != null)
			{
				double[] result5 = Module1.calcIk(ptr5, posture, ref ec);
				GC.KeepAlive(this);
				return result5;
			}
			throw new NullReferenceException();
		}

		/// <summary>
		/// Forward kinematics from a joint array. ec is not preset here because the Module1.calcFk
		/// overloads take it as out and must assign it themselves.
		/// </summary>
		public unsafe CartesianPosition calcFk(double[] joints, Toolset toolset, out ErrorCode ec)
		{
			PanelInput* ptr = null;
			PanelOutput* ptr2 = null;
			PanelLevel* ptr3 = null;
			PanelFault* ptr4 = null;
			PanelReset* ptr5 = null;
			ptr = model3;
			if (ptr != null)
			{
				CartesianPosition result = Module1.calcFk(ptr, joints, toolset, out ec);
				GC.KeepAlive(this);
				return result;
			}
			ptr2 = model4;
			if (ptr2 != null)
			{
				CartesianPosition result2 = Module1.calcFk(ptr2, joints, toolset, out ec);
				GC.KeepAlive(this);
				return result2;
			}
			ptr3 = model5;
			if (ptr3 != null)
			{
				CartesianPosition result3 = Module1.calcFk(ptr3, joints, toolset, out ec);
				GC.KeepAlive(this);
				return result3;
			}
			ptr4 = model6;
			if (ptr4 != null)
			{
				CartesianPosition result4 = Module1.calcFk(ptr4, joints, toolset, out ec);
				GC.KeepAlive(this);
				return result4;
			}
			ptr5 = model7;
			if (ptr5 != null)
			{
				CartesianPosition result5 = Module1.calcFk(ptr5, joints, toolset, out ec);
				GC.KeepAlive(this);
				return result5;
			}
			throw new NullReferenceException();
		}

		/// <summary>
		/// Toolset-free form of the same dispatch. It throws NullReferenceException when no model
		/// pointer is set.
		/// </summary>
		public unsafe CartesianPosition calcFk(double[] joints, out ErrorCode ec)
		{
			PanelInput* ptr = null;
			PanelOutput* ptr2 = null;
			PanelLevel* ptr3 = null;
			PanelFault* ptr4 = null;
			PanelReset* ptr5 = null;
			ptr = model3;
			if (ptr != null)
			{
				CartesianPosition result = Module1.calcFk(ptr, joints, out ec);
				GC.KeepAlive(this);
				return result;
			}
			ptr2 = model4;
			if (ptr2 != null)
			{
				CartesianPosition result2 = Module1.calcFk(ptr2, joints, out ec);
				GC.KeepAlive(this);
				return result2;
			}
			ptr3 = model5;
			if (ptr3 != null)
			{
				CartesianPosition result3 = Module1.calcFk(ptr3, joints, out ec);
				GC.KeepAlive(this);
				return result3;
			}
			ptr4 = model6;
			if (ptr4 != null)
			{
				CartesianPosition result4 = Module1.calcFk(ptr4, joints, out ec);
				GC.KeepAlive(this);
				return result4;
			}
			ptr5 = model7;
			if (ptr5 != null)
			{
				CartesianPosition result5 = Module1.calcFk(ptr5, joints, out ec);
				GC.KeepAlive(this);
				return result5;
			}
			throw new NullReferenceException();
		}

		/// <summary>
		/// Passes the measured points, the is_held flag and base_aux to the native calibration on
		/// the active handle and returns its result. The list is handed over as is, with no count
		/// check here.
		/// </summary>
		public unsafe FrameCalibrationResult calibrateFrame(FrameType type, System.Collections.Generic.List<double[]> points, bool is_held, double[] base_aux, out ErrorCode ec)
		{
			quavevel.xMateErProRobot* ptr = null;
			quavevel.xMateRobot* ptr2 = null;
			quavevel.xMateCr5Robot* ptr3 = null;
			quavevel.StandardRobot* ptr4 = null;
			quavevel.PCB4Robot* ptr5 = null;
			ec = default(ErrorCode);
			quavevel.PCB3Robot* ptr6 = Pcb3Handle;
			if (ptr6 != null)
			{
				FrameCalibrationResult result = Module1.calibrateFrame((SafetyZone*)ptr6, type, points, is_held, base_aux, ref ec);
				GC.KeepAlive(this);
				return result;
			}
			ptr5 = Pcb4Handle;
			if (ptr5 != null)
			{
				FrameCalibrationResult result2 = Module1.calibrateFrame((SafetyLimit*)ptr5, type, points, is_held, base_aux, ref ec);
				GC.KeepAlive(this);
				return result2;
			}
			ptr4 = StandardHandle;
			if (ptr4 != null)
			{
				FrameCalibrationResult result3 = Module1.calibrateFrame((SafetyRule*)ptr4, type, points, is_held, base_aux, ref ec);
				GC.KeepAlive(this);
				return result3;
			}
			ptr3 = cobot5;
			if (ptr3 != null)
			{
				FrameCalibrationResult result4 = Module1.calibrateFrame((SafetyIo*)ptr3, type, points, is_held, base_aux, ref ec);
				GC.KeepAlive(this);
				return result4;
			}
			ptr2 = cobot6;
			if (ptr2 != null)
			{
				FrameCalibrationResult result5 = Module1.calibrateFrame((SafetyStatus*)ptr2, type, points, is_held, base_aux, ref ec);
				GC.KeepAlive(this);
				return result5;
			}
			ptr = cobot7;
			if (ptr != null)
			{
				FrameCalibrationResult result6 = Module1.calibrateFrame((SafetyTimer*)ptr, type, points, is_held, base_aux, ref ec);
				GC.KeepAlive(this);
				return result6;
			}
			throw new NullReferenceException();
		}

		/// <summary>
		/// limits is passed by ref, so the native call can replace the caller's array as well as
		/// fill it. The bool return and ec both come straight from Module1.getSoftLimit.
		/// </summary>
		public unsafe bool getSoftLimit(ref double[,] limits, out ErrorCode ec)
		{
			quavevel.xMateErProRobot* ptr = null;
			quavevel.xMateRobot* ptr2 = null;
			quavevel.xMateCr5Robot* ptr3 = null;
			quavevel.StandardRobot* ptr4 = null;
			quavevel.PCB4Robot* ptr5 = null;
			quavevel.PCB3Robot* ptr6 = Pcb3Handle;
			if (ptr6 != null)
			{
				bool result = Module1.getSoftLimit((SafetyZone*)ptr6, ref limits, out ec);
				GC.KeepAlive(this);
				return result;
			}
			ptr5 = Pcb4Handle;
			if (ptr5 != null)
			{
				bool result2 = Module1.getSoftLimit((SafetyLimit*)ptr5, ref limits, out ec);
				GC.KeepAlive(this);
				return result2;
			}
			ptr4 = StandardHandle;
			if (ptr4 != null)
			{
				bool result3 = Module1.getSoftLimit((SafetyRule*)ptr4, ref limits, out ec);
				GC.KeepAlive(this);
				return result3;
			}
			ptr3 = cobot5;
			if (ptr3 != null)
			{
				bool result4 = Module1.getSoftLimit((SafetyIo*)ptr3, ref limits, out ec);
				GC.KeepAlive(this);
				return result4;
			}
			ptr2 = cobot6;
			if (ptr2 != null)
			{
				bool result5 = Module1.getSoftLimit((SafetyStatus*)ptr2, ref limits, out ec);
				GC.KeepAlive(this);
				return result5;
			}
			ptr = cobot7;
			if (ptr != null)
			{
				bool result6 = Module1.getSoftLimit((SafetyTimer*)ptr, ref limits, out ec);
				GC.KeepAlive(this);
				return result6;
			}
			throw new NullReferenceException();
		}

		/// <summary>
		/// Sends the enable flag and limits array to the active handle. ec is assigned by the
		/// out-taking native overload.
		/// </summary>
		public unsafe void setSoftLimit(bool enable, double[,] limits, out ErrorCode ec)
		{
			quavevel.xMateErProRobot* ptr = null;
			quavevel.xMateRobot* ptr2 = null;
			quavevel.xMateCr5Robot* ptr3 = null;
			quavevel.StandardRobot* ptr4 = null;
			quavevel.PCB4Robot* ptr5 = null;
			quavevel.PCB3Robot* ptr6 = Pcb3Handle;
			if (ptr6 != null)
			{
				Module1.setSoftLimit((SafetyZone*)ptr6, enable, limits, out ec);
				return;
			}
			ptr5 = Pcb4Handle;
			if (ptr5 != null)
			{
				Module1.setSoftLimit((SafetyLimit*)ptr5, enable, limits, out ec);
				return;
			}
			ptr4 = StandardHandle;
			if (ptr4 != null)
			{
				Module1.setSoftLimit((SafetyRule*)ptr4, enable, limits, out ec);
				return;
			}
			ptr3 = cobot5;
			if (ptr3 != null)
			{
				Module1.setSoftLimit((SafetyIo*)ptr3, enable, limits, out ec);
				return;
			}
			ptr2 = cobot6;
			if (ptr2 != null)
			{
				Module1.setSoftLimit((SafetyStatus*)ptr2, enable, limits, out ec);
				return;
			}
			ptr = cobot7;
			if (ptr != null)
			{
				Module1.setSoftLimit((SafetyTimer*)ptr, enable, limits, out ec);
				return;
			}
			throw new NullReferenceException();
		}

		/// <summary>
		/// Dispatches on StandardHandle and the three cobot handles only. Pcb3Handle and Pcb4Handle
		/// are not tested, so on a robot built with one of those, or after Dispose, this throws
		/// NotSupportedException rather than NullReferenceException.
		/// </summary>
		public unsafe void startReceiveRobotState(int interval, string[] fields)
		{
			quavevel.xMateErProRobot* ptr = null;
			quavevel.xMateRobot* ptr2 = null;
			quavevel.xMateCr5Robot* ptr3 = null;
			quavevel.StandardRobot* ptr4 = StandardHandle;
			if (ptr4 != null)
			{
				Module1.startReceiveRobotState((SafetyRule*)ptr4, interval, fields);
				return;
			}
			ptr3 = cobot5;
			if (ptr3 != null)
			{
				Module1.startReceiveRobotState((SafetyIo*)ptr3, interval, fields);
				return;
			}
			ptr2 = cobot6;
			if (ptr2 != null)
			{
				Module1.startReceiveRobotState((SafetyStatus*)ptr2, interval, fields);
				return;
			}
			ptr = cobot7;
			if (ptr != null)
			{
				Module1.startReceiveRobotState((SafetyTimer*)ptr, interval, fields);
				return;
			}
			throw new NotSupportedException("The robot model doesn't support");
		}

		/// <summary>
		/// Destroys the native robot through the base pointer, then nulls every pointer field so
		/// later dispatching methods find no handle. The outer null check makes a second call do
		/// nothing.
		/// </summary>
		private unsafe void DestroyNative()
		{
			if (NativeRobot != null)
			{
				Module1.destroyRobot(NativeRobot);
				NativeRobot = null;
				StandardHandle = null;
				Pcb3Handle = null;
				Pcb4Handle = null;
				cobot5 = null;
				cobot6 = null;
				cobot7 = null;
				model3 = null;
				model4 = null;
				model5 = null;
				model6 = null;
				model7 = null;
			}
		}

		/// <summary>
		/// Native cleanup runs only when disposing is true; a false argument leaves the native
		/// robot untouched.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				DestroyNative();
			}
		}

		/// <summary>
		/// Runs the disposing path, then tells the runtime not to run a finalizer for this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Wrapper whose constructor fills StandardHandle, NativeRobot and model6.
	/// </summary>
	public class StandardRobot : BaseRobot
	{
		/// <summary>
		/// Allocates the native object with Module1.@new, constructs it in place with
		/// constructRobot, and frees the allocation in finally with the same byte count if the
		/// constructor throws. If allocation returned null, both handles stay null.
		/// </summary>
		public unsafe StandardRobot()
		{
			quavevel.StandardRobot* memory = (quavevel.StandardRobot*)Module1.@new(32uL);
			bool constructed = false;
			quavevel.StandardRobot* ptr;
			try
			{
				if (memory != null)
				{
					ptr = Module1.constructRobot(memory);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(memory, 32uL);
				}
			}
			StandardHandle = ptr;
			// NativeRobot and StandardHandle point at the same object, and only NativeRobot is
			// passed to destroyRobot, so the two must stay in step.
			NativeRobot = (quavevel.BaseRobot*)ptr;
			model6 = Module1.getModel6(NativeRobot);
		}

		/// <summary>
		/// Holds no resources of its own; Dispose still calls it before the base cleanup.
		/// </summary>
		private unsafe void ReleaseResources()
		{
		}

		/// <summary>
		/// base.Dispose(true) sits in a finally block, so the native robot is destroyed even if
		/// ReleaseResources throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// Adds robot, a second view of the native object as BaseCobot. Each cobot subclass sets it
	/// alongside its typed handle and clears it in ReleaseResources.
	/// </summary>
	public class Cobot : BaseRobot
	{
		protected unsafe BaseCobot* robot;
	}
	/// <summary>
	/// Fills cobot6, NativeRobot, robot and model6. It shares model6 with StandardRobot, so calcIk
	/// and calcFk take the same branch for both.
	/// </summary>
	public class xMateRobot : Cobot
	{
		/// <summary>
		/// Follows the same allocate, construct-in-place and free-on-throw pattern as the other
		/// constructors, with 40 bytes requested and freed.
		/// </summary>
		public unsafe xMateRobot()
		{
			quavevel.xMateRobot* memory = (quavevel.xMateRobot*)Module1.@new(40uL);
			bool constructed = false;
			quavevel.xMateRobot* ptr;
			try
			{
				if (memory != null)
				{
					ptr = Module1.constructRobot(memory);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(memory, 40uL);
				}
			}
			cobot6 = ptr;
			NativeRobot = (quavevel.BaseRobot*)ptr;
			robot = (BaseCobot*)ptr;
			model6 = Module1.getModel6(NativeRobot);
		}

		/// <summary>
		/// Clears only the Cobot-level pointer; the base Dispose destroys the native object
		/// afterwards.
		/// </summary>
		private unsafe void ReleaseResources()
		{
			robot = null;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// Fills cobot5, NativeRobot, robot and model5.
	/// </summary>
	public class xMateCr5Robot : Cobot
	{
		public unsafe xMateCr5Robot()
		{
			quavevel.xMateCr5Robot* memory = (quavevel.xMateCr5Robot*)Module1.@new(40uL);
			bool constructed = false;
			quavevel.xMateCr5Robot* ptr;
			try
			{
				if (memory != null)
				{
					ptr = Module1.constructRobot(memory);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(memory, 40uL);
				}
			}
			// cobot5 is tested fourth by the handle dispatch, after the two PCB handles and
			// StandardHandle.
			cobot5 = ptr;
			NativeRobot = (quavevel.BaseRobot*)ptr;
			robot = (BaseCobot*)ptr;
			model5 = Module1.getModel5(NativeRobot);
		}

		private unsafe void ReleaseResources()
		{
			robot = null;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// Fills Pcb3Handle and model3. Pcb3Handle is tested first by every handle-dispatching method
	/// except startReceiveRobotState, which skips it.
	/// </summary>
	public class PCB3Robot : BaseRobot
	{
		public unsafe PCB3Robot()
		{
			quavevel.PCB3Robot* memory = (quavevel.PCB3Robot*)Module1.@new(24uL);
			bool constructed = false;
			quavevel.PCB3Robot* ptr;
			try
			{
				if (memory != null)
				{
					ptr = Module1.constructRobot(memory);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					// Freed with the same 24 bytes requested above when constructRobot throws.
					Module1.delete(memory, 24uL);
				}
			}
			Pcb3Handle = ptr;
			NativeRobot = (quavevel.BaseRobot*)ptr;
			model3 = Module1.getModel3(NativeRobot);
		}

		private unsafe void ReleaseResources()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// Fills Pcb4Handle and model4. Like Pcb3Handle, this handle is not tested by
	/// startReceiveRobotState.
	/// </summary>
	public class PCB4Robot : BaseRobot
	{
		public unsafe PCB4Robot()
		{
			quavevel.PCB4Robot* memory = (quavevel.PCB4Robot*)Module1.@new(24uL);
			bool constructed = false;
			quavevel.PCB4Robot* ptr;
			try
			{
				if (memory != null)
				{
					ptr = Module1.constructRobot(memory);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(memory, 24uL);
				}
			}
			Pcb4Handle = ptr;
			NativeRobot = (quavevel.BaseRobot*)ptr;
			model4 = Module1.getModel4(NativeRobot);
		}

		private unsafe void ReleaseResources()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// Fills cobot7, NativeRobot, robot and model7. cobot7 is the last handle tested, and model7
	/// the last model pointer.
	/// </summary>
	public class xMateErProRobot : Cobot
	{
		public unsafe xMateErProRobot()
		{
			quavevel.xMateErProRobot* memory = (quavevel.xMateErProRobot*)Module1.@new(40uL);
			bool constructed = false;
			quavevel.xMateErProRobot* ptr;
			try
			{
				if (memory != null)
				{
					ptr = Module1.constructRobot(memory);
				}
				else
				{
					ptr = null;
				}
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					Module1.delete(memory, 40uL);
				}
			}
			cobot7 = ptr;
			NativeRobot = (quavevel.BaseRobot*)ptr;
			robot = (BaseCobot*)ptr;
			model7 = Module1.getModel7(NativeRobot);
		}

		private unsafe void ReleaseResources()
		{
			robot = null;
		}

		/// <summary>
		/// Uses the same order as the other subclasses: robot is cleared first, then the base
		/// destroys the native object and nulls the shared pointers.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
