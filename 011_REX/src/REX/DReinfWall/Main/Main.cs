/*
 * Declares five classes, Structure, Generate, Presentation, DataBar and DataColumn, in one
 * namespace, all derived from REXExtensionObject. None has fields, methods or properties of its
 * own. Each has one constructor that takes an extension reference and passes it straight to the
 * base class. The classes share no state and do not call one another, so they can be created in
 * any order.
 */
using REX.Common;

namespace REX.DReinfWall.Main
{
	#region Structure class
	/// <summary>
	/// Structure declares no state, so a new Structure differs from its REXExtensionObject base
	/// only by type. Its constructor does nothing beyond forwarding the extension reference to that
	/// base.
	/// </summary>
	public class Structure : REXExtensionObject
	{
		#region Class implementation
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="Ext">Extension reference.</param>
		public Structure(REXExtension Ext)
			: base(Ext)
		{
		}
		#endregion
	}
	#endregion

	//=============================================================================================
	#region Generate class
	public class Generate : REXExtensionObject
	{
		#region Members
		#endregion

		#region Class implementation
		/// <summary>
		///Constructor.
		/// </summary>
		/// <param name="Ext">Extension reference.</param>
		public Generate(REXExtension Ext)
			: base(Ext)
		{
		}
		#endregion
	}
	#endregion

	//=============================================================================================

	#region Presentation class
	public class Presentation : REXExtensionObject
	{
		#region Members
		#endregion Members

		#region Class implementation
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="Ext">Extension reference.</param>
		public Presentation(REXExtension Ext)
			: base(Ext)
		{
		}
		#endregion
	}
	#endregion

	//=============================================================================================
	#region DataBar class
	public class DataBar : REXExtensionObject
	{
		#region Members
		#endregion Members

		#region Class implementation
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="Ext">Extension reference.</param>
		public DataBar(REXExtension Ext)
			: base(Ext)
		{
		}
		#endregion
	}
	#endregion

	//=============================================================================================
	#region DataColumn class
	public class DataColumn : REXExtensionObject
	{
		#region Members
		#endregion Members

		#region Class implementation
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="Ext">Extension reference.</param>
		public DataColumn(REXExtension Ext)
			: base(Ext)
		{
		}
		#endregion
	}
	#endregion
}
