using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Autodesk.REX.Common;
using Autodesk.REX.Controls;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Revit.Geometry;
using REX.DReinfSlabCorner.Main;
using t;
using REX.ContentGenerator;

namespace REX.Common
{
	public enum REXCanCloseType
	{
		Close,
		OK,
		Check
	}

	/// <summary>
	/// Lifecycle callbacks a REX extension implements; the two OnCanClose overloads differ only by
	/// the close type.
	/// </summary>
	public interface IREXExtension
	{
		bool OnInitialize();

		void OnCreate();

		void OnCreateDialogs();

		void OnCreateLayout();

		void OnSetDialogs();

		void OnSetData();

		void OnShowResults();

		void OnActivateLayout(REXLayoutItem LItem, bool Activate);

		void OnErrorSelected(REXErrorsEventArgs e);

		bool OnCanRun();

		void OnRun();

		bool OnCanClose();

		bool OnCanClose(REXCanCloseType Type);

		void OnClose();

		void OnPreferencesChanged();

		string OnGetText(string Name);

		void OnUpdateDialogs();

		bool OnDataLoad();

		void OnDataLoaded(bool Result);

		bool OnDataSave();

		void OnDataSaved(bool Result);

		/// <summary>
		/// Implemented reports whether clearing is supported, separately from whether it succeeded.
		/// </summary>
		bool OnClear(out bool Implemented);

		bool OnLoadTemplate();

		bool OnSaveTemplate();

		object OnCommand(ref REXCommand CommandStruct);

		object OnEvent(ref REXEvent EventStruct);
	}

	public interface IREXExtension2 : IREXExtension
	{
		void OnRegionalSettingsChanged();
	}

	public interface IREXExtensionAccess
	{
		void Initialize();

		bool Create();

		void Update();

		bool Destroy();
	}
}
namespace REX.Common.Revit.Geometry
{
	

	public enum REXElementType
	{
		NULL,
		OTHER,
		BEAM,
		COLUMN,
		FOUNDATION,
		WALL,
		OPENING,
		FLOOR
	}

	

	public enum REXCurveType
	{
		NULL,
		IS_LINE,
		IS_ARC,
		IS_OTHER
	}

	

	public enum REXSectionTypeCut
	{
		NULL,
		BASE,
		TOP,
		ALONG,
		WIDTH
	}
}
