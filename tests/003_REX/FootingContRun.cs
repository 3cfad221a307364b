using System;
using System.IO;
using Autodesk.REX.Common;
using Autodesk.Revit;
using FootingReinforcement;

namespace Scientific.Tests.FootingCont
{
    /// <summary>
    /// Starts part 003 on the sample model of the continuous footing the way the start does: the
    /// CAD host command, or the Application in a run context of the framework.
    /// </summary>
    internal static class FootingContRun
    {
        public static Document OpenModel()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/Host/models/footing_cont_with_wall.xml")))
                dir = Path.GetDirectoryName(dir);
            return Document.Open(Path.Combine(dir, "stubs/Host/models/footing_cont_with_wall.xml"));
        }

        public static Element Footing(Document document)
        {
            ElementId id = new ElementId(301);
            return document.get_Element(ref id);
        }

        /// <summary>The CAD host command, its dialog run by the framework's automatic run.</summary>
        public static IExternalCommand.Result RunCommand(Document document)
        {
            REXEnvironment.ExtensionName = "DReinfFootingCont";
            REXEnvironment.AutoRun = true;
            string message = "";
            ElementSet selection = new ElementSet();
            foreach (Element e in document.Selection.Elements)
                selection.Insert(e);
            return new REX.DReinfFootingCont.DirectRevitAccess().Execute(new ExternalCommandData(new Application(document)), ref message, selection);
        }

        /// <summary>The Application created in the run context (Show is left to the caller).</summary>
        public static REX.DReinfFootingCont.Application Create(Document document, string runContext, out REXContext context)
        {
            REXEnvironment.ExtensionName = "DReinfFootingCont";
            REXEnvironment.AutoRun = true;
            context = new REXContext();
            context.Control.Mode = REXMode.Dialog;
            context.Control.ControlMode = REXControlMode.Form;
            ExternalCommandData commandData = new ExternalCommandData(new Application(document));
            string message = "";
            ElementSet selection = new ElementSet();
            foreach (Element e in document.Selection.Elements)
                selection.Insert(e);
            new REX.Common.REXDirectRevitAccess().PresetContext(ref commandData, ref message, ref selection, ref context);
            if (runContext != null)
                context.Extension.References["REX_RunContext"] = runContext;
            if (runContext == "RCad")
                context.Product.Objects["RCadRoot"] = new Detailing.Stub.DetailingApplication();
            REX.DReinfFootingCont.Application application = new REX.DReinfFootingCont.Application();
            if (!new REXEnvironment("2010").LoadEngine(ref context) || !application.Create(ref context))
                return null;
            return application;
        }

        public static FootingReinforcement.ExtensionHost Host(REX.DReinfFootingCont.Application application)
        {
            return (FootingReinforcement.ExtensionHost)application.GetExtension();
        }

        public static int RebarsOn(Document document, Element host)
        {
            int count = 0;
            ElementIterator all = document.Elements;
            while (all.MoveNext())
            {
                Autodesk.Revit.Elements.Rebar r = all.Current as Autodesk.Revit.Elements.Rebar;
                if (r != null && r.Host.Id.Value == host.Id.Value)
                    count++;
            }
            return count;
        }

        public static string Parameter(Element element, string name)
        {
            foreach (Parameter p in element.Parameters)
                if (p.Definition != null && p.Definition.Name == name)
                    return p.AsString() ?? "";
            return "";
        }
    }
}
