using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Parameters;

namespace Scientific.Tests.Column
{
    /// <summary>
    /// Starts the column module the way the CAD host and the start do, on a sample model.
    /// </summary>
    internal static class ColumnHost
    {
        public static string Model(string name)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "stubs", "Host", "models")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "stubs", "Host", "models", name);
        }

        /// <summary>
        /// The CAD host command on the model's selection, the dialog pressed automatically.
        /// </summary>
        public static IExternalCommand.Result Command(Document doc, out ColumnCore.ColumnExtension extension)
        {
            REXEnvironment.ExtensionName = "DReinfColumn";
            REXEnvironment.AutoRun = true;
            ExternalCommandData data = new ExternalCommandData(new Autodesk.Revit.Application(doc));
            ElementSet set = new ElementSet();
            foreach (Element e in doc.Selection.Elements)
                set.Insert(e);
            string message = "";
            REX.DReinfColumn.DirectRevitAccess command = new REX.DReinfColumn.DirectRevitAccess();
            IExternalCommand.Result result = command.Execute(data, ref message, set);
            FieldInfo field = typeof(REX.DReinfColumn.DirectRevitAccess).GetField("m_Application", BindingFlags.NonPublic | BindingFlags.Instance);
            extension = (ColumnCore.ColumnExtension)((REX.DReinfColumn.Application)field.GetValue(command)).GetExtension();
            return result;
        }

        /// <summary>
        /// The module created in the CAD host with a run context (e.g. "Revit" for the automation
        /// API, "OperationClear"), the way a framework caller does.
        /// </summary>
        public static REX.DReinfColumn.Application Create(Document doc, string runContext)
        {
            REXEnvironment.ExtensionName = "DReinfColumn";
            REXEnvironment.AutoRun = true;
            ExternalCommandData data = new ExternalCommandData(new Autodesk.Revit.Application(doc));
            ElementSet set = new ElementSet();
            foreach (Element e in doc.Selection.Elements)
                set.Insert(e);
            string message = "";
            REXContext context = new REXContext();
            context.Control.Mode = REXMode.NotSilent;
            context.Control.ControlMode = REXControlMode.DRA;
            new REX.Common.REXDirectRevitAccess().PresetContext(ref data, ref message, ref set, ref context);
            context.Extension.References.Add("REX_RunContext", runContext);
            REX.DReinfColumn.Application app = new REX.DReinfColumn.Application();
            new REXEnvironment("2010").LoadEngine(ref context);
            app.Create(ref context);
            return app;
        }

        public static List<Rebar> Rebars(Document doc)
        {
            List<Rebar> list = new List<Rebar>();
            ElementIterator it = doc.Elements;
            it.Reset();
            while (it.MoveNext())
                if (it.Current is Rebar)
                    list.Add((Rebar)it.Current);
            return list;
        }

        public static int Count(Rebar rebar)
        {
            return rebar.get_Parameter(BuiltInParameter.REBAR_ELEM_QUANTITY_OF_BARS).AsInteger();
        }
    }
}
