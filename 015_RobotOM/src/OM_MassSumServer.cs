/*
 * Declares a COM interface whose four methods each take a case number and a mode number and return
 * an IRobotDisplacementData object, along with an enum of record value identifiers. All four
 * methods share the same call shape and differ only in DispId and vtable slot, so their
 * declaration order must stay as it is.
 */
namespace RobotOM
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Value 5 is skipped, so these identifiers can't serve as a dense array index, and 5 has no
	/// named member.
	/// </summary>
	public enum IRobotMassActivationRecordValues
	{
		I_MARV_INPUT_DIR_X = 0,
		I_MARV_INPUT_DIR_Y = 1,
		I_MARV_INPUT_DIR_Z = 2,
		I_MARV_FACTOR = 3,
		I_MARV_CASE_NUM = 4,
		I_MARV_ACTIVATION_DIR = 6,
		I_MARV_SIGN = 7
	}

	[Guid("5D2C16E4-41F0-11D4-B823-0050DA76755E"), ComImport, TypeLibType((short)4160)]
	public interface IRobotMassSumServer
	{
		[DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotDisplacementData Current([In] int case_num, [In] int mode_num);
		[DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotDisplacementData Relative([In] int case_num, [In] int mode_num);
		[DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotDisplacementData Total([In] int case_num, [In] int mode_num);
		[DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRobotDisplacementData PartCoeff([In] int case_num, [In] int mode_num);
	}
}
