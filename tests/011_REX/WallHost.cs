using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Autodesk.REX.Common;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using WallReinforcement.Extension;

namespace Scientific.Tests.Wall
{
    /// <summary>
    /// Starts the wall module the way the CAD host and the start do, on a sample model.
    /// </summary>
    internal static class WallHost
    {
        public static Document Open(string name)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "stubs", "Host", "models")))
                dir = dir.Parent;
            return Document.Open(Path.Combine(dir.FullName, "stubs", "Host", "models", name));
        }

        /// <summary>The CAD host command on the model's selection, the dialog pressed automatically.</summary>
        public static IExternalCommand.Result Command(Document doc, out WallReinforcementExtension extension)
        {
            REXEnvironment.ExtensionName = "DReinfWall";
            REXEnvironment.AutoRun = true;
            ExternalCommandData data = new ExternalCommandData(new Autodesk.Revit.Application(doc));
            ElementSet set = Selection(doc);
            string message = "";
            REX.DReinfWall.DirectRevitAccess command = new REX.DReinfWall.DirectRevitAccess();
            IExternalCommand.Result result = command.Execute(data, ref message, set);
            FieldInfo field = typeof(REX.DReinfWall.DirectRevitAccess).GetField("application", BindingFlags.NonPublic | BindingFlags.Instance);
            extension = (WallReinforcementExtension)((REX.DReinfWall.Application)field.GetValue(command)).GetExtension();
            return result;
        }

        /// <summary>
        /// The module created in the CAD host with a run context ("OperationClear", "RCad", or the
        /// product's name for the automation API), the way a framework caller does.
        /// </summary>
        public static REX.DReinfWall.Application Create(Document doc, string runContext, object detailing = null, List<object> objects = null)
        {
            REXEnvironment.ExtensionName = "DReinfWall";
            REXEnvironment.AutoRun = true;
            ExternalCommandData data = new ExternalCommandData(new Autodesk.Revit.Application(doc));
            ElementSet set = Selection(doc);
            string message = "";
            REXContext context = new REXContext();
            context.Control.Mode = REXMode.Dialog;
            context.Control.ControlMode = REXControlMode.Form;
            new REX.Common.REXDirectRevitAccess().PresetContext(ref data, ref message, ref set, ref context);
            context.Extension.References["REX_RunContext"] = runContext;
            if (detailing != null)
                context.Product.Objects["RCadRoot"] = detailing;
            REX.DReinfWall.Application app = new REX.DReinfWall.Application();
            if (objects != null)
                ((REX.API.Interfaces.ISelection)app.GetExtension().GetAPI()).Objects = objects;
            new REXEnvironment("2010").LoadEngine(ref context);
            app.Create(ref context);
            return app;
        }

        public static ElementSet Selection(Document doc)
        {
            ElementSet set = new ElementSet();
            foreach (Element e in doc.Selection.Elements)
                set.Insert(e);
            return set;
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
    }
}
