using System;
using System.IO;

using REX.API;
using REX.Common.Services;
using REX.DReinfColumn.Resources.Strings;

namespace REX.DReinfColumn
{
    /// <summary>
    /// Data Ident class
    /// </summary>
    public class DataIdent : REXElementData
    {
        /// <summary>
        /// Name of element
        /// </summary>
        public string Name;
        /// <summary>
        /// Position of element
        /// </summary>
        public string Position;
        /// <summary>
        /// Count of elements
        /// </summary>
        public int Count;
        /// <summary>
        /// Add element
        /// </summary>
        public bool AddElement;
        /// <summary>
        /// Add reinforcement
        /// </summary>
        public bool AddReinf;
        /// <summary>
        /// Revit ID
        /// </summary>
        public int RevitID;
        /// <summary>
        /// Robot ID
        /// </summary>
        public int RobotID;
        /// <summary>
        /// AsdID
        /// </summary>
        public int AsdID;

        /// <summary>
        /// Data Ident class constructor 
        /// </summary>
        public DataIdent()
            : base()
        { this.Clear(); }

        /// <summary>
        /// Clears data
        /// </summary>
        public void Clear()
        {
            // Strings start empty rather than null, since Save writes them with BinaryWriter,
            // which cannot write a null string.
            Name = "";
            Position = "";
            Count = 0;
            AddElement = false;
            AddReinf = false;
            RevitID = 0;
            RobotID = 0;
            AsdID = 0;
        }

        /// <summary>
        /// Sets default values
        /// </summary>
        public void SetDefault()
        {

        }

        /// <summary>
        /// Greates default values
        /// </summary>
        /// <param name="ItfType">Interface type</param>
        /// <param name="UnitSystem">Unit system</param>
        public void SetDefault(Autodesk.REX.Common.REXInterfaceType ItfType, Autodesk.REX.Common.REXUnitsSystemType UnitSystem)
        {
            // Only the Revit interface gets defaults; other interfaces keep the cleared values.
            if (ItfType == Autodesk.REX.Common.REXInterfaceType.Revit)
            {
                if (UnitSystem == Autodesk.REX.Common.REXUnitsSystemType.International)
                {
                    // Metrical
                    Name = Texts.NameColumn;
                    // One element to be added by default; Position and the IDs remain as cleared.
                    Count = 1;
                    AddElement = true;
                }
                // The imperial branch sets the same values as the metric one, as identification
                // does not depend on units.
                if (UnitSystem == Autodesk.REX.Common.REXUnitsSystemType.US_Imperial)
                {
                    //English
                    Name = Texts.NameColumn;
                    Count = 1;
                    AddElement = true;
                }
            }
        }

        /// <summary>
        /// Saves data
        /// </summary>
        /// <param name="Data">Stream for saving</param>
        public void Save(BinaryWriter Data)
        {
            // Field order here defines the stored layout and must match Load exactly.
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
            // The version is ignored; the identification layout is the same for every file
            // version.
            Save(Data);
        }

        /// <summary>
        /// Loads data 
        /// </summary>
        /// <param name="Data">Stream for loading</param>
        public void Load(BinaryReader Data)
        {
            // Reads in the same order Save writes: two strings, an int, two bools, then three
            // ints.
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

        /// <summary>
        /// Checks if the data records as, the instances of (==)
        /// </summary>
        /// <param name="cntr1">The data of the first instance</param>
        /// <param name="cntr2">The data of the second instance</param>
        /// <returns>TRUE - if both instances have the same data</returns>
        public static bool operator ==(DataIdent cntr1, DataIdent cntr2)
        {
            // Two null instances are equal; two non-null instances are equal when all their fields
            // match.
            if ((object)cntr1 != null && (object)cntr2 == null) return false;
            if ((object)cntr2 != null && (object)cntr1 == null) return false;
            if ((object)cntr1 == null) return true;

            return cntr1.Name == cntr2.Name && cntr1.Position == cntr2.Position &&
                cntr1.Count == cntr2.Count && cntr1.AddElement == cntr2.AddElement &&
                cntr1.AddReinf == cntr2.AddReinf && cntr1.RevitID == cntr2.RevitID &&
                cntr1.RobotID == cntr2.RobotID && cntr1.AsdID == cntr2.AsdID;
        }
        /// <summary>
        /// Checks if the data records as, the instances of (!=)
        /// </summary>
        /// <param name="cntr1">The data of the first instance</param>
        /// <param name="cntr2">The data of the second instance</param>
        /// <returns>FALSE - if both instances have the same data</returns>
        public static bool operator !=(DataIdent cntr1, DataIdent cntr2)
        {
            return !(cntr1 == cntr2);
        }
    }
}
