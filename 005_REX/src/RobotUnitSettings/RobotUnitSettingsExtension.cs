/*
 * Copies the current Robot project's unit settings into the REX unit categories.
 * TryInitializeProject returns false when the Robot application or project is missing; otherwise
 * InitializeUnits holds the project in robotProject only while SetCategories runs, with
 * OnUnitsCategorySettings subscribed, so the handler can look up units only for events raised
 * during that call. The handler maps each category's ExternalUnitId to Robot unit data, and
 * ApplyUnitData rewrites the event arguments from it.
 */
using System;
using System.Collections.Generic;

using Autodesk.REX.Common;

using REX.Common;

using RobotOM;

namespace RobotUnitSettings
{
	// ############################################################
    // call by Robot
    // ############################################################

    class RobotUnitSettingsExtension : REXExtensionObject
    {
        RobotProject robotProject;

        public RobotUnitSettingsExtension(REXExtension Ext) : base(Ext) { }

        public bool TryInitializeProject()
        {
            RobotApplication robapp = ThisExtension.Robot.RobotApplication as RobotApplication;
            if (robapp == null) return false;
            RobotProject robprj = robapp.Project;
            if (robprj == null) return false;
            return InitializeUnits(robprj);
        }

        public void InitializeProject()
        {
            // The success flag is discarded, so callers of this method cannot tell whether units
            // were applied.
            TryInitializeProject();
        }
        // ____________ private calls ____________ 


        /// <summary>
        /// Init Robot units
        /// </summary>
        private bool InitializeUnits(RobotProject rp)
        {
            robotProject = rp;
            ThisContext.Engine.Units.CategoryEventHandler += new REXUnitsCategorySettingsHandler(OnUnitsCategorySettings);
            ThisContext.Engine.Units.SetCategories(ThisContext.Product.Type);
            robotProject = null;
            return true;
        }

        private void OnUnitsCategorySettings(object sender, ref REXUnitsCategorySettingsEventArgs args)
        {
            try
            {
                if (args.ExternalUnitId.GetType().Equals(typeof(string)))
                {
                    // Name matching ignores case; a name that is not an IRobotUnitType member
                    // makes Enum.Parse throw, which the catch below logs with the category name.
                    object ttype = System.Enum.Parse(typeof(IRobotUnitType), (string)args.ExternalUnitId, true);
                    if (ttype.GetType().Equals(typeof(int)) || ttype.GetType().Equals(typeof(IRobotUnitType)))
                    {
                        ApplyUnitData(((IRobotProject)robotProject).Preferences.Units.Get((IRobotUnitType)ttype), ref args);
                    }
                }
                else if (args.ExternalUnitId.GetType().Equals(typeof(int)))
                {
                    // An integer id is used only when it equals a defined IRobotUnitType value;
                    // any other number leaves args unchanged.
                    foreach(int unitenumItem in System.Enum.GetValues(typeof(IRobotUnitType))) {
                        if (unitenumItem == (int)args.ExternalUnitId) {
                            ApplyUnitData(((RobotOM.IRobotProject)robotProject).Preferences.Units.Get((RobotOM.IRobotUnitType)unitenumItem), ref args);
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exception invalid unit name!
                Logging.Logger.ConfigureSource("");
                Logging.Logger.LogAtException(Logging.Logger.LogLevel.Error, "Setting unit exception!: " + args.Name, ex);
            }
        }

        private void ApplyUnitData(RobotUnitData unitData, ref REXUnitsCategorySettingsEventArgs args)
        {
            // Turns a digit count into a step, e.g. Precision 3 gives 1 / 10^3 = 0.001.
            args.Precision = 1.0 / Math.Pow(10, unitData.Precision);

            // Old Suffix and Units entries are removed first so the Add calls below never meet an
            // existing key; Suffix always ends up empty.
            if (args.Data.ContainsKey("Suffix"))
                args.Data.Remove("Suffix");
            if (args.Data.ContainsKey("Units"))
                args.Data.Remove("Units");
            args.Data.Add("Suffix", "");

            // complex units eg. "kN" & "/m2"
            IRobotUnitComplexData compData = unitData as IRobotUnitComplexData;
            // A complex unit is stored as both names joined by a semicolon, e.g. kN and /m2 give
            // kN;/m2.
            if (compData != null)
                args.Data.Add("Units", compData.Name + ";" + compData.Name2);
            else
                args.Data.Add("Units", unitData.Name);

            
            object id;
            // Id is replaced with the unit type's enum name only if the key is already present,
            // and only then is Exponential copied from unitData.E.
            if (args.Data.TryGetValue("Id", out id)) {
                args.Data.Remove("Id");
                string sript = unitData.Type.ToString();
                args.Data.Add("Id", sript);
                args.Exponential = unitData.E;
            }

            return;
        }
    }
}
