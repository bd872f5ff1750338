/// <summary>
/// Declares fixed-size value types that mirror native C++ objects byte for byte, followed by the
/// managed enums, plain data structs and callback delegates in quavevel.clr that managed callers
/// work with. Each opaque type has one private field and an explicit Size, so managed code can
/// hold, copy or point at a block while only native code reads inside it. The field's type sets the
/// block's alignment and Size sets how many bytes are reserved. Values reach managed callers as
/// int-backed enums, structs of strings and ints, or delegate calls. Nothing here keeps shared
/// state or needs a call order.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 389)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct RobotStateBlock
{
	/// <summary>
	/// One 8-byte field gives the block 8-byte alignment. With Size 389, the other 381 bytes have
	/// no name, so only native code working through a pointer can reach them.
	/// </summary>
	private unsafe long storage;
}

/// <summary>
/// UnsafeValueType marks the type as holding a buffer that could be overrun, so the runtime adds
/// stack guard checks around locals of it. The order of the three attributes differs from
/// RobotStateBlock, and that order has no effect.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 54)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct JointStateBlock
{
	private unsafe long storage;
}

/// <summary>
/// Size must stay equal to the size of the native object it mirrors. A smaller value would let
/// native writes run past the managed allocation, and a larger one would shift anything laid out
/// after it.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 55)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct TorqueStateBlock
{
	private unsafe long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 411)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct PathPlanBlock
{
	private unsafe long storage;
}

/// <summary>
/// Size 20 with an 8-byte field leaves 12 unnamed bytes after the field.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 20)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct TimerBlock
{
	private unsafe long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct ControlLoopBlock
{
	/// <summary>
	/// Copying a ControlLoopBlock by value copies all 56 reserved bytes, not just the named 8,
	/// because Size defines the whole struct.
	/// </summary>
	private unsafe long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 60)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct SensorDataBlock
{
	private unsafe long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 61)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct ErrorInfoBlock
{
	private unsafe long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 82)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct NetworkBlock
{
	private unsafe long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 95)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct ConfigBlock
{
	private unsafe long storage;
}

/// <summary>
/// Unlike the blocks above, this type has no UnsafeValueType and uses an int field, so it needs
/// only 4-byte alignment. Its Size of 20 is five 4-byte units.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 20)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct ToolCalibrationData
{
	private unsafe int storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 28)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct FrameCalibrationData
{
	private unsafe int storage;
}

/// <summary>
/// ParameterTable has the same 20 bytes and int field as ToolCalibrationData, but the two are
/// distinct types. A value of one cannot be assigned to the other without reinterpreting memory
/// through a pointer.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 20)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct ParameterTable
{
	private unsafe int storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 28)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct StatusRegister
{
	private unsafe int storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 36)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct CommandQueue
{
	private unsafe int storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 44)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct EventLog
{
	private unsafe int storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 60)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct ScriptHandle
{
	private unsafe int storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 68)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct ProgramContext
{
	private unsafe int storage;
}

/// <summary>
/// At 12 bytes this is the smallest int-backed block here: 4 named bytes and 8 unnamed.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 12)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct ModbusMap
{
	private unsafe int storage;
}

/// <summary>
/// An 8-byte field in a 64-byte block. NativeCppClass only marks the type as a native C++ class in
/// metadata and adds no managed members.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct EHExceptionRecord
{
	private unsafe long storage;
}

/// <summary>
/// Eight bytes is the width of one 64-bit pointer, which is all the data a COM interface object
/// carries: its vtable pointer. ICorRuntimeHost and IUnknown below have the same shape.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct ICLRRuntimeHost
{
	private unsafe long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct ICorRuntimeHost
{
	private unsafe long storage;
}

/// <summary>
/// Because the field fills the whole 8 bytes, no part of this block lies outside a declared member.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct IUnknown
{
	private unsafe long storage;
}

/// <summary>
/// Sixteen bytes holds the two pointers of the Windows EXCEPTION_POINTERS record on a 64-bit build.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct _EXCEPTION_POINTERS
{
	private unsafe long storage;
}

/// <summary>
/// Sixteen bytes matches a GUID. The int field gives 4-byte alignment, the alignment of the GUID's
/// leading 32-bit part, rather than 8.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct _GUID
{
	private unsafe int storage;
}

/// <summary>
/// Same size, alignment and flags as _GUID, but a separate type. Moving a value between the two
/// requires reinterpreting memory, for example through a pointer cast.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct __s_GUID
{
	private unsafe int storage;
}

/// <summary>
/// Size 16 with a long field, so the block is 8-byte aligned and twice the width of its named
/// field.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct __std_exception_data
{
	private unsafe long storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct __std_type_info_data
{
	private unsafe long storage;
}

/// <summary>
/// The int field keeps 4-byte alignment. Of the 36 bytes, 32 are unnamed.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 36)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct _s__CatchableType
{
	private unsafe int storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 36)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct _s__RTTIBaseClassDescriptor
{
	private unsafe int storage;
}

/// <summary>
/// Twenty bytes with 4-byte alignment, the same shape as ToolCalibrationData, though unrelated to
/// it.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 20)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct _s__RTTIClassHierarchyDescriptor
{
	private unsafe int storage;
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 36)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct _s__RTTICompleteObjectLocator2
{
	private unsafe int storage;
}

/// <summary>
/// Twenty-eight bytes with an int field, the same shape as FrameCalibrationData and StatusRegister.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 28)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct _s__ThrowInfo
{
	private unsafe int storage;
}

/// <summary>
/// Eight bytes with an 8-byte field, so the block is exactly its one member.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct ThreadContextBlock
{
	private unsafe long storage;
}

/// <summary>
/// Twenty-four bytes, 8-byte aligned, flagged with UnsafeValueType like the larger blocks.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct type_info
{
	private unsafe long storage;
}

namespace d
{
	/// <summary>
	/// Size 8 with one long means the whole block is the field.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct LanguageSupport
	{
		private unsafe long storage;
	}
}

namespace msclr.interop.details
{
	/// <summary>
	/// Internal, so only this assembly can name it. It has the same 8-byte shape as
	/// LanguageSupport.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct MarshalCache
	{
		private unsafe long storage;
	}
}

namespace quavevel
{
	/// <summary>
	/// Public, unlike most blocks above, so other assemblies can declare and pass it. With no
	/// public members, its bytes stay unreadable to them.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct ArcWelding
	{
		private unsafe long storage;
	}

	/// <summary>
	/// Twenty-four bytes, 8 more than ArcWelding and the other 16-byte public types.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct BaseCobot
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct BaseForceControl
	{
		private unsafe long storage;
	}

	/// <summary>
	/// Internal, although the surrounding 16-byte types are public, so it cannot appear in any
	/// public signature.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct BaseModel
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct BaseRobot
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct BaseWelding
	{
		private unsafe long storage;
	}

	/// <summary>
	/// ServoAxisSettings, ServoDriveSettings and ServoEncoderSettings all share a 40-byte,
	/// 8-aligned shape. They are still three distinct types and are not interchangeable in managed
	/// code.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct ServoAxisSettings
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct ServoDriveSettings
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct ServoEncoderSettings
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct EndEffectorOption
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct EndEffectorStatus
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct EndEffectorLimit
	{
		private unsafe long storage;
	}

	/// <summary>
	/// A double field gives the same 8-byte alignment as long. Its type describes only the first 8
	/// bytes, and since the field is private, no managed member reads it.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 208)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.CompilerServices.UnsafeValueType]
	internal struct Frame
	{
		private unsafe double storage;
	}

	/// <summary>
	/// Twenty-four bytes larger than Frame (232 against 208). To the runtime the two are unrelated,
	/// and neither contains the other.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 232)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.CompilerServices.UnsafeValueType]
	internal struct FrameCalibrationResult
	{
		private unsafe double storage;
	}

	/// <summary>
	/// TorqueLimit and VelocityLimit are both 24 bytes and 8-aligned but remain separate types.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct TorqueLimit
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct VelocityLimit
	{
		private unsafe long storage;
	}

	/// <summary>
	/// Not the same type as quavevel.clr.Info. Inside quavevel.clr, a plain Info resolves to
	/// clr.Info because name lookup searches the innermost namespace first, so this 136-byte block
	/// must be written as quavevel.Info there.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 136)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.CompilerServices.UnsafeValueType]
	internal struct Info
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct JointMotionGenerator
	{
		private unsafe long storage;
	}

	/// <summary>
	/// Fifty-six bytes with an 8-byte field, leaving 48 unnamed bytes.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct JointPosition
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 128)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.CompilerServices.UnsafeValueType]
	internal struct LaserTrackParams
	{
		private unsafe long storage;
	}

	/// <summary>
	/// Fifty-six bytes like JointPosition, but double-typed and flagged with UnsafeValueType.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.CompilerServices.UnsafeValueType]
	internal struct Load
	{
		private unsafe double storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 104)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.CompilerServices.UnsafeValueType]
	internal struct LogInfo
	{
		private unsafe long storage;
	}

	/// <summary>
	/// PanelInput, PanelOutput, PanelLevel, PanelFault and PanelReset are all public 16-byte blocks
	/// with identical layout. The type alone tells them apart.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct PanelInput
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct PanelOutput
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct PanelLevel
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct PanelFault
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct PanelReset
	{
		private unsafe long storage;
	}

	/// <summary>
	/// At 112 bytes, the smallest of the Move command blocks.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 112)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.CompilerServices.UnsafeValueType]
	internal struct MoveAbsJCommand
	{
		private unsafe long storage;
	}

	/// <summary>
	/// Size 1096. MoveCFCommand below is 16 bytes larger at 1112.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1096)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.CompilerServices.UnsafeValueType]
	internal struct MoveCCommand
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1112)]
	[System.Runtime.CompilerServices.UnsafeValueType]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct MoveCFCommand
	{
		private unsafe long storage;
	}

	/// <summary>
	/// MoveJCommand and MoveLCommand are both 576 bytes and 8-aligned, yet distinct types.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 576)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.CompilerServices.UnsafeValueType]
	internal struct MoveJCommand
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 576)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.CompilerServices.UnsafeValueType]
	internal struct MoveLCommand
	{
		private unsafe long storage;
	}

	/// <summary>
	/// Thirty-two bytes larger than MoveJCommand and MoveLCommand (608 against 576).
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 608)]
	[System.Runtime.CompilerServices.UnsafeValueType]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct MoveSPCommand
	{
		private unsafe long storage;
	}

	/// <summary>
	/// Ninety-six bytes, flagged with UnsafeValueType like the other command blocks.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 96)]
	[System.Runtime.CompilerServices.UnsafeValueType]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct MoveWaitCommand
	{
		private unsafe long storage;
	}

	/// <summary>
	/// Forty-eight bytes with an 8-byte field.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.CompilerServices.UnsafeValueType]
	internal struct NrtCommand
	{
		private unsafe long storage;
	}

	/// <summary>
	/// PCB3Robot and PCB4Robot are public 24-byte blocks with the same layout as BaseCobot.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct PCB3Robot
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct PCB4Robot
	{
		private unsafe long storage;
	}

	/// <summary>
	/// Six hundred twenty-four bytes, the largest of the single-motion command blocks apart from
	/// the two circular ones.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 624)]
	[System.Runtime.CompilerServices.UnsafeValueType]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct PulseLCommand
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
	[System.Runtime.CompilerServices.UnsafeValueType]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct RLProjectInfo
	{
		private unsafe long storage;
	}

	/// <summary>
	/// SafetyZone through SafetyTimer are six internal 24-byte blocks with identical layout and no
	/// UnsafeValueType flag.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct SafetyZone
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct SafetyLimit
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct SafetyRule
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct SafetyIo
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct SafetyStatus
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct SafetyTimer
	{
		private unsafe long storage;
	}

	/// <summary>
	/// Two hundred forty bytes, flagged with UnsafeValueType.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 240)]
	[System.Runtime.CompilerServices.UnsafeValueType]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct SchedEntry
	{
		private unsafe long storage;
	}

	/// <summary>
	/// At 1920 bytes, the largest block in the file. Passing it by value copies all 1920 bytes, so
	/// pointers or ref parameters avoid that cost.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1920)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.CompilerServices.UnsafeValueType]
	internal struct SchedSetting
	{
		private unsafe long storage;
	}

	/// <summary>
	/// Not clr.SchedStatus. Inside quavevel.clr the plain name resolves to the managed struct, so
	/// this 48-byte block must be written as quavevel.SchedStatus there.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)]
	[System.Runtime.CompilerServices.UnsafeValueType]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct SchedStatus
	{
		private unsafe long storage;
	}

	/// <summary>
	/// Same name clash as SchedStatus: inside quavevel.clr, SignalBinding means the two-string
	/// managed struct, not this 64-byte block.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)]
	[System.Runtime.CompilerServices.UnsafeValueType]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct SignalBinding
	{
		private unsafe long storage;
	}

	/// <summary>
	/// A public 32-byte block, between the 24-byte robot blocks and the 40-byte xMate ones.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct StandardRobot
	{
		private unsafe long storage;
	}

	/// <summary>
	/// Five hundred thirty-six bytes, flagged with UnsafeValueType.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 536)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.CompilerServices.UnsafeValueType]
	internal struct Toolset
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 96)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.CompilerServices.UnsafeValueType]
	internal struct WeaveParams
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 336)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.CompilerServices.UnsafeValueType]
	internal struct WorkToolInfo
	{
		private unsafe long storage;
	}

	/// <summary>
	/// xMateCr5Robot, xMateErProRobot and xMateRobot are public 40-byte blocks with identical
	/// layout.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct xMateCr5Robot
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct xMateErProRobot
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 40)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct xMateRobot
	{
		private unsafe long storage;
	}

	namespace clr
	{
		/// <summary>
		/// Values are written out explicitly, so reordering the members keeps each number. Because
		/// none is 3 rather than 0, default(AvoidSingularityMethod) and any zeroed field read as
		/// lockAxis4, not none.
		/// </summary>
		public enum AvoidSingularityMethod : int
		{
			lockAxis4 = 0,
			wrist = 1,
			jointWay = 2,
			none = 3
		}

		/// <summary>
		/// MarshalAs U1 sends the flag across the native boundary as one byte, 0 or 1, the width of
		/// a C++ bool, instead of the default 4-byte Win32 BOOL.
		/// </summary>
		public delegate void ConnectionHandlerDelegate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool connected);

		/// <summary>
		/// default(CoordinateType) is flangeInBase (0).
		/// </summary>
		public enum CoordinateType : int
		{
			flangeInBase = 0,
			endInRef = 1,
			endInWorld = 2,
			endInRobotBase = 3
		}

		/// <summary>
		/// This struct has no fields. It only groups the two nested enums, which are written as
		/// DragOpt.Space.jointSpace or DragOpt.Type.freely.
		/// </summary>
		public struct DragOpt
		{
			public enum Space : int
			{
				jointSpace = 0,
				cartesianSpace = 1
			}

			/// <summary>
			/// This nested Type hides System.Type inside DragOpt, so code within DragOpt that needs
			/// the reflection type must write System.Type in full.
			/// </summary>
			public enum Type : int
			{
				translationOnly = 0,
				rotationOnly = 1,
				freely = 2
			}
		}

		/// <summary>
		/// default(DwellType) is ROBOT_STAY (0).
		/// </summary>
		public enum DwellType : int
		{
			ROBOT_STAY = 0,
			WEAVE_STOP = 1
		}

		/// <summary>
		/// Nine values run without gaps from 0 to 8, so an int v names a member exactly when 0
		/// &lt;= v &lt;= 8. Casting any other int still compiles and yields an unnamed value.
		/// </summary>
		public enum Event : int
		{
			moveExecution = 0,
			safety = 1,
			arcWeldState = 2,
			rlExecution = 3,
			logReporter = 4,
			lasertrackState = 5,
			anticollisionState = 6,
			schedState = 7,
			disconnectionBehaviour = 8
		}

		/// <summary>
		/// Keys are strings and values are typed object, so a handler must test or cast each
		/// value's runtime type before using it. Value types arrive boxed.
		/// </summary>
		public delegate void EventCallbackDelegate(System.Collections.Generic.Dictionary<string, object> eventInfo);

		/// <summary>
		/// Receives a raw pointer to the 16-byte opaque std.EventInfo. The handler can pass the
		/// pointer on but has no field to read, and the delegate can only be invoked from an unsafe
		/// context.
		/// </summary>
		public unsafe delegate void EventCallbackNativeDelegate(std.EventInfo* eventInfo);

		/// <summary>
		/// Numbers do not line up with JogSpace. For example, FrameType.flange is 2, so casting it
		/// to JogSpace gives baseFrame, while JogSpace.flange is 1. Convert between the two by
		/// name, not by cast.
		/// </summary>
		public enum FrameType : int
		{
			world = 0,
			baseFrame = 1,
			flange = 2,
			tool = 3,
			wobj = 4,
			path = 5,
			rail = 6
		}

		/// <summary>
		/// default(Info) holds null in all four strings and 0 in joint_num, so a reader must handle
		/// null strings.
		/// </summary>
		public struct Info
		{
			public string id;

			public string mac;

			public string version;

			public string type;

			public int joint_num;
		}

		/// <summary>
		/// world is 0 in both this enum and FrameType, but the other shared names carry different
		/// numbers, for example toolFrame 3 here against tool 3 and wobj 4 there.
		/// </summary>
		public enum JogSpace : int
		{
			world = 0,
			flange = 1,
			baseFrame = 2,
			toolFrame = 3,
			wobjFrame = 4,
			jointSpace = 5,
			singularityAvoidMode = 6,
			baseParallelMode = 7
		}

		/// <summary>
		/// default(MotionControlMode) is Idle (0).
		/// </summary>
		public enum MotionControlMode : int
		{
			Idle = 0,
			NrtCommand = 1,
			NrtRLTask = 2,
			RtCommand = 3
		}

		/// <summary>
		/// unknown sits at -1, outside the run that starts at 0. A zeroed OperateMode therefore
		/// reads as manual, never as unknown.
		/// </summary>
		public enum OperateMode : int
		{
			manual = 0,
			automatic = 1,
			unknown = -1
		}

		/// <summary>
		/// Eleven states run from 0 to 10, with unknown at -1. As with OperateMode, a zeroed value
		/// reads as idle, not unknown.
		/// </summary>
		public enum OperationState : int
		{
			idle = 0,
			jog = 1,
			rtControlling = 2,
			drag = 3,
			rlProgram = 4,
			demo = 5,
			dynamicIdentify = 6,
			frictionIdentify = 7,
			loadIdentify = 8,
			moving = 9,
			jogging = 10,
			unknown = -1
		}

		/// <summary>
		/// default(PowerState) is on (0), so a zero-initialised field reports on rather than
		/// unknown until it is assigned.
		/// </summary>
		public enum PowerState : int
		{
			on = 0,
			off = 1,
			estop = 2,
			gstop = 3,
			unknown = -1
		}

		/// <summary>
		/// state is a free string rather than an enum, so comparisons on it are plain string
		/// comparisons. default leaves it null and id, rank and count at 0.
		/// </summary>
		public struct SchedStatus
		{
			public int id;

			public string state;

			public int rank;

			public int count;
		}

		/// <summary>
		/// Both fields are strings and are null in default(SignalBinding).
		/// </summary>
		public struct SignalBinding
		{
			public string type;

			public string name;
		}

		/// <summary>
		/// Four levels from 0 to 3. default(StopLevel) is stop0.
		/// </summary>
		public enum StopLevel : int
		{
			stop0 = 0,
			stop1 = 1,
			stop2 = 2,
			suppleStop = 3
		}

		/// <summary>
		/// default(WeavingType) is ZIGZAG (0).
		/// </summary>
		public enum WeavingType : int
		{
			ZIGZAG = 0,
			SINE = 1,
			CIRCULAR = 2
		}

		/// <summary>
		/// Like DragOpt, this struct has no fields and only scopes the nested Vout enum, whose
		/// default is off (0).
		/// </summary>
		public struct xPanelOpt
		{
			public enum Vout : int
			{
				off = 0,
				reserve = 1,
				supply12v = 2,
				supply24v = 3
			}
		}
	}
}

namespace std
{
	/// <summary>
	/// Must be public because the public delegate EventCallbackNativeDelegate takes a pointer to
	/// it, and C# requires a public delegate's parameter types to be at least as accessible as the
	/// delegate.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	public struct EventInfo
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct LocaleFacet
	{
		private unsafe long storage;
	}

	/// <summary>
	/// StreamBuffer, IoChannel and FileHandleSet are 8-byte internal blocks consisting of one long
	/// each.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct StreamBuffer
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct IoChannel
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct FileHandleSet
	{
		private unsafe long storage;
	}

	/// <summary>
	/// Thirty-two bytes, 8-aligned, and the only std block here under 64 bytes that carries
	/// UnsafeValueType.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.CompilerServices.UnsafeValueType]
	internal struct ThreadPoolState
	{
		private unsafe long storage;
	}

	/// <summary>
	/// MutexGuard and ConditionVariableState have the same 8-byte single-field shape.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct MutexGuard
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct ConditionVariableState
	{
		private unsafe long storage;
	}

	/// <summary>
	/// ErrorCodeBlock and AllocatorState are both 64 bytes with UnsafeValueType. Only the attribute
	/// order differs, and that order has no effect.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.CompilerServices.UnsafeValueType]
	internal struct ErrorCodeBlock
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)]
	[System.Runtime.CompilerServices.UnsafeValueType]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct AllocatorState
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct TimeZoneFacet
	{
		private unsafe long storage;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct NumericFacet
	{
		private unsafe long storage;
	}

	/// <summary>
	/// Sixteen bytes, the same shape as LocaleFacet, TimeZoneFacet and NumericFacet.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct _Generic_error_category
	{
		private unsafe long storage;
	}

	/// <summary>
	/// Twenty-four bytes with an 8-byte field, leaving 16 unnamed bytes.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
	[System.Runtime.CompilerServices.NativeCppClass]
	internal struct LockState
	{
		private unsafe long storage;
	}

	/// <summary>
	/// At 112 bytes, the largest block in this namespace. It is flagged with UnsafeValueType like
	/// the other blocks that reserve well beyond their named field.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 112)]
	[System.Runtime.CompilerServices.NativeCppClass]
	[System.Runtime.CompilerServices.UnsafeValueType]
	internal struct TypeRegistry
	{
		private unsafe long storage;
	}
}
