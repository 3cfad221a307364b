/*
 * Keeps process-wide culture state in static fields. This covers one resource CultureManager,
 * loaded either by LCID or by culture name and rebuilt only when the request changes. It also
 * covers a saved thread culture pair for SetCulture and RestoreCulture, and lazily computed
 * system-default cultures. Both loading paths write the same currentManager, so the last loader
 * wins whichever key it used.
 */
using System;
using System.Reflection;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;

using rex = Autodesk.REX;
using Autodesk.REX.Common;
using Autodesk.REX.Framework;
using DrasaRex;
using Autodesk.Revit.Creation;
using System.Threading;

namespace ResourceCulture
{
  class CultureHelper
  {
    private static Assembly resourceAssembly = null;
    /// <summary>
    /// Without an assembly set, resources come from the assembly that contains this class.
    /// </summary>
    public static Assembly ResourceAssembly() { return (resourceAssembly == null) ? Assembly.GetExecutingAssembly() : resourceAssembly; }
    public static void SetResourceAssembly(Assembly a) { resourceAssembly = a; }
    private static Autodesk.Common.AResourcesControl.CultureManager currentManager = null;
    public static Autodesk.Common.AResourcesControl.CultureManager GetCurrentManager() { return currentManager; }
    public static Autodesk.Common.AResourcesControl.CultureManager GetManagerByLcid(long nLcid)
    {
      // currentLcid starts at -1, so the first non-negative LCID always loads. Later calls reuse
      // currentManager while the LCID matches and rebuild it only if it is null.
      if (nLcid != currentLcid)
      {
        currentLcid = nLcid;
        return LoadManagerByLcid(nLcid);
      }

      if (currentManager == null)
      {
        currentManager = new Autodesk.Common.AResourcesControl.CultureManager(ResourceAssembly(), nLcid);
        if (!currentManager.Loaded())
            currentManager =  new Autodesk.Common.AResourcesControl.CultureManager(ResourceAssembly(), 1);
      }

      return  currentManager;

    }
    public static Autodesk.Common.AResourcesControl.CultureManager LoadManagerByLcid(long nLcid)
    {
          currentManager  = new Autodesk.Common.AResourcesControl.CultureManager(ResourceAssembly(), nLcid);
        // A manager that fails to load is replaced by one for LCID 1.
        if (!currentManager.Loaded())
            currentManager =  new Autodesk.Common.AResourcesControl.CultureManager(ResourceAssembly(), 1);
        return currentManager;
    }
    
   
    
   
    private static long currentLcid = -1;

    public static Autodesk.Common.AResourcesControl.CultureManager GetManagerByCulture(string lang)
    {
        // This also reloads when the thread's UI culture no longer matches the cached name, for
        // example after SetCulture or RestoreCulture switched it.
        if (lang != currentCulture || currentCulture != System.Threading.Thread.CurrentThread.CurrentUICulture.Name)
        {
            currentCulture = lang;
            return LoadManagerByCulture(lang);
        }

        if (currentManager == null)
        {
            currentManager = new Autodesk.Common.AResourcesControl.CultureManager(ResourceAssembly(), lang);
            if (!currentManager.Loaded())
                currentManager = new Autodesk.Common.AResourcesControl.CultureManager(ResourceAssembly(), "en-US");
        }

        return currentManager;

    }

    public static Autodesk.Common.AResourcesControl.CultureManager LoadManagerByCulture(string lang)
    {
        currentManager = new Autodesk.Common.AResourcesControl.CultureManager(ResourceAssembly(), lang);
        // Falls back to en-US resources when the requested culture's resources do not load.
        if (!currentManager.Loaded())
            currentManager = new Autodesk.Common.AResourcesControl.CultureManager(ResourceAssembly(),"en-US");
        return currentManager;
    }

    private static string currentCulture = "";

    [System.Runtime.InteropServices.DllImport("kernel32.dll")]
    private static extern IntPtr GetSystemDefaultLCID();

    private static System.Globalization.CultureInfo uiCulture = null;
    private static System.Globalization.CultureInfo defaultCulture = null;

    private static System.Globalization.CultureInfo savedUICulture = null;
    private static System.Globalization.CultureInfo savedCulture = null;

    public static void SetCulture(string lang)
    {
        // Only one level is saved. A second SetCulture before RestoreCulture overwrites the saved
        // pair, and RestoreCulture without an earlier SetCulture assigns null, which the thread
        // setter rejects with ArgumentNullException.
        savedUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
        savedCulture = System.Threading.Thread.CurrentThread.CurrentCulture;

        // Both the UI culture and the formatting culture are set, so resource lookup and number
        // and date formatting switch together.
        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(lang);
    }


    public static void RestoreCulture()
    {
        System.Threading.Thread.CurrentThread.CurrentUICulture = savedUICulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = savedCulture;
    }
    public static System.Globalization.CultureInfo DefaultCulture()
    {

      if (defaultCulture == null)
      {
        try
        {
          // Computed once from the Windows system default LCID. If that culture cannot be built,
          // the thread's current culture at the first call is kept from then on.
          defaultCulture = new System.Globalization.CultureInfo((int)GetSystemDefaultLCID());
        }
        catch (Exception)
        {
          defaultCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
        }
      }
      return defaultCulture;
    }
    public static System.Globalization.CultureInfo UICulture()
    {
      if (uiCulture == null)
      {
        try
        {
          // Works like DefaultCulture but falls back to the thread's UI culture, and is cached in
          // its own field.
          uiCulture = new System.Globalization.CultureInfo((int)GetSystemDefaultLCID());
        }
        catch (Exception)
        {
          uiCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
        }
      }

      return uiCulture;
    }
  }
}
