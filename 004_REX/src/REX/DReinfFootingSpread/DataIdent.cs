/*
 * Holds identifying values for one footing: a name, a position, a count, two add flags and three
 * integer ids. These values move through a binary stream. The constructor calls Clear to reset
 * every field, and the two-argument SetDefault can then apply defaults. Save and Load share one
 * fixed field order, and both Version overloads ignore their version argument.
 */
using System.IO;
using REX.API;

namespace REX.DReinfFootingSpread
{
	public class DataIdent : REXElementData
	{
		public string Name;

		public string Position;

		public int Count;

		public bool AddElement;

		public bool AddReinf;

		public int RevitID;

		public int RobotID;

		public int AsdID;

		public DataIdent()
		{
			Clear();
		}

		public void Clear()
		{
			Name = "";
			Position = "";
			Count = 0;
			AddElement = false;
			AddReinf = false;
			RevitID = 0;
			RobotID = 0;
			AsdID = 0;
		}

		public void SetDefault()
		{
		}

		/// <summary>
		/// Only REX_IT_REX with MKS or BE sets values, and both branches set the same ones: the
		/// localized footing name, a count of one and both add flags on. Position and the ids keep
		/// their cleared values.
		/// </summary>
		public void SetDefault(Autodesk.REX.Common.REXInterfaceType ItfType, Autodesk.REX.Common.REXUnitsSystemType UnitSystem)
		{
			if (ItfType != Autodesk.REX.Common.REXInterfaceType.REX_IT_REX)
			{
				return;
			}
			if (UnitSystem == Autodesk.REX.Common.REXUnitsSystemType.REX_US_MKS)
			{
				Name = Resources.Strings.Texts.GetNameFoot();
				Count = 1;
				AddElement = true;
				AddReinf = true;
			}
			else if (UnitSystem == Autodesk.REX.Common.REXUnitsSystemType.REX_US_BE)
			{
				Name = Resources.Strings.Texts.GetNameFoot();
				Count = 1;
				AddElement = true;
				AddReinf = true;
			}
		}

		/// <summary>
		/// The stream carries no field tags, so this order must match Load.
		/// </summary>
		public void Save(BinaryWriter Data)
		{
			Data.Write(Name);
			Data.Write(Position);
			Data.Write(Count);
			Data.Write(AddElement);
			Data.Write(AddReinf);
			Data.Write(RevitID);
			Data.Write(RobotID);
			Data.Write(AsdID);
		}

		public void Save(BinaryWriter Data, double Version)
		{
			Save(Data);
		}

		public void Load(BinaryReader Data)
		{
			Name = Data.ReadString();
			Position = Data.ReadString();
			Count = Data.ReadInt32();
			AddElement = Data.ReadBoolean();
			AddReinf = Data.ReadBoolean();
			RevitID = Data.ReadInt32();
			RobotID = Data.ReadInt32();
			AsdID = Data.ReadInt32();
		}

		public void Load(BinaryReader Data, double Version)
		{
			Load(Data);
		}

		public static bool operator ==(DataIdent cntr1, DataIdent cntr2)
		{
			if ((object)cntr1 != null && (object)cntr2 == null)
			{
				return false;
			}
			if ((object)cntr2 != null && (object)cntr1 == null)
			{
				return false;
			}
			return true;
		}

		public static bool operator !=(DataIdent cntr1, DataIdent cntr2)
		{
			if (cntr1 == cntr2)
			{
				return false;
			}
			return true;
		}
	}
}
