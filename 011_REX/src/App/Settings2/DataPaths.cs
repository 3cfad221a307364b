/*
 * Builds a unit-system-specific data file path under the user data folder, creating the DATA and
 * REX folders when missing.
 */
using System.IO;

using REX.Common;
using Rcad.Common;

namespace App.Settings2
{
    internal static class DataPaths
    {
        public static string GetDataFilePath(REXExtension extension, RCADSystem rcadSystem, string fileName)
        {
            DrasaRex.ISelrozoAppSet appSet = rcadSystem.ObjRcad.GetAppSet(DrasaRex.ESelrozoAppplication.ercAppRevitBuilding);

            string path = appSet.GetPathDataUser(0) + "DATA";
            if(!Directory.Exists(path)) Directory.CreateDirectory(path);

            path = path + "\\REX";
            if(!Directory.Exists(path)) Directory.CreateDirectory(path);

            // Example: fileName "beam" with imperial units gives ...DATA\REX\beam_imp.rxd, and
            // with metric units it gives beam_met.rxd.
            path = path + "\\" + fileName + (rcadSystem.Pref.Unit.Imperial ? "_imp" : "_met");
            path = path + ".rxd";

            return path;
        }
    }
}
