/*
 * Builds the full path of a per-user ".rxd" data file. Missing DATA and REX folders are created
 * under the user data directory of the application set, and the file name is tagged by the unit
 * system.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Autodesk.Revit;

using Rcad.Common;

// klasy basic
using REX.Common;
using Autodesk.REX.Common;
using Autodesk.REX.Controls;

namespace RebarDataPaths
{
    internal static class DataFilePaths
    {
        public static string BuildDataFilePath(REXExtension extension, RCADSystem system, string name)
        { 
            // pobieranie info o tym gdzie powinien znajdowac plik danych
            DrasaRex.ISelrozoAppSet appset = ((DrasaRex.ISelrozoRcad)system.ObjRcad).GetAppSet(DrasaRex.ESelrozoAppplication.SelrozoApRexTools);
                        
            // sciezka do folderu 
            String path = (string)appset.GetPathDataUser(0) + "DATA";

            // "DATA" is appended to the user data path with no separator, so that path must
            // already end with one.
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }

            // Określenie ścieżki plików z odpowiednimi danymi                        
            path = path + "\\REX";
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }

            // For name "Corner" under imperial units the path ends in "\DATA\REX\Corner_imp.rxd";
            // metric units give "Corner_met.rxd".
            path = path + "\\" + name +  (system.Pref.Unit.Imperial ? "_imp" : "_met");
            path = path + ".rxd";

            return path;
        }



    }

}
