/*
 * Exposes a set of read-only double values to .NET code through a COM interface, and each value is
 * fetched from the underlying COM object when its property getter is called. No state is kept on
 * the managed side, so every read crosses into the COM implementation, and reading one property
 * twice makes two calls. The interface declares no setters, so callers can only read these values.
 * Nothing here requires the properties to be read in any particular order.
 */
namespace RobotOM
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The Guid is the interface identifier used when a COM object is cast to this type. It must
	/// match the identifier the COM side answers to, or the cast fails. ComImport marks the
	/// interface as defined in COM rather than in managed code. FDual with FDispatchable marks it
	/// as callable both through its vtable and through IDispatch. Vtable slots follow declaration
	/// order, so members must keep their current order: inserting or moving one shifts every later
	/// slot.
	/// </summary>
	[Guid("F15CF924-F780-4FCE-8975-A44D90DF4175")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	[ComImport]
	public interface IRDimCodeResE32_3
	{
		/// <summary>
		/// The property and its getter carry the same DispId. Late-bound IDispatch callers find
		/// members by that number, so it must not change or be reused by another member.
		/// </summary>
		[DispId(1610743808)]
		double LatBuckCoefKc
		{
			// InternalCall marks the getter as having no managed body, so the runtime routes the
			// call to the COM object, which supplies the value.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743808)]
			get;
		}

		[DispId(1610743809)]
		double LatBuckSlendLamLt0
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743809)]
			get;
		}

		[DispId(1610743810)]
		double LatBuckParamBetalt
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743810)]
			get;
		}

		[DispId(1610743811)]
		double LatBuckParamFlt
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743811)]
			get;
		}

		[DispId(1610743812)]
		double LatBuckCoeffXltmod
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743812)]
			get;
		}

		[DispId(1610743813)]
		double LatBuckParamKfl
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743813)]
			get;
		}

		[DispId(1610743814)]
		double LatBuckCurvelt
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743814)]
			get;
		}

		[DispId(1610743815)]
		double LatBuckParamAlt
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743815)]
			get;
		}

		[DispId(1610743816)]
		double LatBuckFlanRadiusIflt
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743816)]
			get;
		}

		[DispId(1610743817)]
		double LatBuckMethod
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743817)]
			get;
		}

		/// <summary>
		/// The DispIds keep rising by one per property, up to 1610743862 on the last. Each number
		/// belongs to exactly one property, and a repeated number would make dispatch lookups
		/// ambiguous.
		/// </summary>
		[DispId(1610743818)]
		double BuckCritEulerForcNcry
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743818)]
			get;
		}

		[DispId(1610743819)]
		double BuckCritEulerForcNcrz
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743819)]
			get;
		}

		[DispId(1610743820)]
		double BuckCritEulerForcNcrt
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743820)]
			get;
		}

		[DispId(1610743821)]
		double OveralStabParamMiy
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743821)]
			get;
		}

		[DispId(1610743822)]
		double OveralStabParamMiz
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743822)]
			get;
		}

		[DispId(1610743823)]
		double OveralStabParamWy
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743823)]
			get;
		}

		[DispId(1610743824)]
		double OveralStabParamWz
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743824)]
			get;
		}

		[DispId(1610743825)]
		double OveralStabParamLab0
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743825)]
			get;
		}

		[DispId(1610743826)]
		double OveralStabParamAlt
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743826)]
			get;
		}

		/// <summary>
		/// Values come back as plain double with no unit or range declared here. Any bounds are set
		/// by the COM implementation, so callers cannot rely on a result being non-negative or
		/// finite.
		/// </summary>
		[DispId(1610743827)]
		double MomDistrCoefCmy0
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743827)]
			get;
		}

		[DispId(1610743828)]
		double MomDistrCoefCmz0
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743828)]
			get;
		}

		[DispId(1610743829)]
		double MomDistrCoefCmy
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743829)]
			get;
		}

		[DispId(1610743830)]
		double MomDistrCoefCmz
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743830)]
			get;
		}

		[DispId(1610743831)]
		double MomDistrCoefCmlt
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743831)]
			get;
		}

		[DispId(1610743832)]
		double OveralStabCyy
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743832)]
			get;
		}

		[DispId(1610743833)]
		double OveralStabCyz
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743833)]
			get;
		}

		[DispId(1610743834)]
		double OveralStabCzy
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743834)]
			get;
		}

		[DispId(1610743835)]
		double OveralStabCzz
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743835)]
			get;
		}

		[DispId(1610743836)]
		double OveralStabParamBlt
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743836)]
			get;
		}

		[DispId(1610743837)]
		double OveralStabParamClt
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743837)]
			get;
		}

		[DispId(1610743838)]
		double OveralStabParamDlt
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743838)]
			get;
		}

		[DispId(1610743839)]
		double OveralStabParamElt
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743839)]
			get;
		}

		[DispId(1610743840)]
		double OveralStabKyy
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743840)]
			get;
		}

		[DispId(1610743841)]
		double OveralStabKyz
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743841)]
			get;
		}

		[DispId(1610743842)]
		double OveralStabKzy
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743842)]
			get;
		}

		[DispId(1610743843)]
		double OveralStabKzz
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743843)]
			get;
		}

		/// <summary>
		/// The OneChord properties form two sets of four, suffixed 1 and 2, that follow the same
		/// Kyy, Kyz, Kzy, Kzz pattern as the OveralStab set above. Each getter is a separate COM
		/// call, so reading all eight makes eight calls.
		/// </summary>
		[DispId(1610743844)]
		double OneChordOveralStabKyy1
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743844)]
			get;
		}

		[DispId(1610743845)]
		double OneChordOveralStabKyz1
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743845)]
			get;
		}

		[DispId(1610743846)]
		double OneChordOveralStabKzy1
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743846)]
			get;
		}

		[DispId(1610743847)]
		double OneChordOveralStabKzz1
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743847)]
			get;
		}

		[DispId(1610743848)]
		double OneChordOveralStabKyy2
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743848)]
			get;
		}

		[DispId(1610743849)]
		double OneChordOveralStabKyz2
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743849)]
			get;
		}

		[DispId(1610743850)]
		double OneChordOveralStabKzy2
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743850)]
			get;
		}

		[DispId(1610743851)]
		double OneChordOveralStabKzz2
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743851)]
			get;
		}

		/// <summary>
		/// ShearCentrPositionYs holds its place in the slot order between the OneChord and Crgtd
		/// groups. Moving it next to another group would change its vtable position and break
		/// callers already bound to the current layout.
		/// </summary>
		[DispId(1610743852)]
		double ShearCentrPositionYs
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743852)]
			get;
		}

		[DispId(1610743853)]
		double CrgtdProfProjWaveLenW
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743853)]
			get;
		}

		[DispId(1610743854)]
		double CrgtdProfRealWaveLenS
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743854)]
			get;
		}

		[DispId(1610743855)]
		double CrgtdProfFlexPrpStiffDx
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743855)]
			get;
		}

		[DispId(1610743856)]
		double CrgtdProfFlexPrlStiffDz
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743856)]
			get;
		}

		[DispId(1610743857)]
		double CrgtdProfStrsTaupig
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743857)]
			get;
		}

		[DispId(1610743858)]
		double CrgtdProfStrsTaupil
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743858)]
			get;
		}

		[DispId(1610743859)]
		double CrgtdProfSlenLampig
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743859)]
			get;
		}

		[DispId(1610743860)]
		double CrgtdProfSlenLampil
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743860)]
			get;
		}

		[DispId(1610743861)]
		double CrgtdProfCoefXpig
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743861)]
			get;
		}

		/// <summary>
		/// As the last declared member, this property occupies the final vtable slot. A new
		/// property appended after it leaves every existing slot unchanged, while one added
		/// anywhere earlier would not.
		/// </summary>
		[DispId(1610743862)]
		double CrgtdProfCoefXpil
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1610743862)]
			get;
		}
	}
}
