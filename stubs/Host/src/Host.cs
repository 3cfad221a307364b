// The start: stands in for the CAD host program's part (not the real program) and does that part and no more.
// It loads one extension part from its own folder, opens the CAD host stand-in's document from a model file with
// the user's selection, builds the extension framework context with the stand-ins the part asks for (the CAD host
// command data, the detailing program, the analysis program), starts the part as the CAD host does (its
// DirectRevitAccess command) or through its Application (Create, then Show), and writes out what the run produced.
//
//   Host.exe <part> [--model <file>] [--select <id,id,...>] [--context Revit|RCad|Robot|Standalone|Clear|Automation]
//            [--run] [--script <file>] [--out <dir>] [--product <type>]
//
// <part>      folder number or name (1, 001, 001_REX, REX.DReinfColumn or DReinfColumn).
// --model     CAD host stand-in model file (needed in the Revit context); --select replaces the selection it holds.
// --context   Revit (default): the part's DirectRevitAccess.Execute, as the CAD host calls it (its Application when the
//             part has no such command). RCad / Robot: the part's Application in the run context of the detailing /
//             analysis program, handed that program's stand-in (over the CAD host's objects when a model is given).
//             Standalone: the part's Application in the framework's own program, without a CAD host.
//             Clear: the part's Application in the CAD host, asked to clear what it made (run context OperationClear).
//             Automation: the part's automation interface (ExtensionAPI.Automation) in the CAD host: the selected
//             elements described, the --script template checked against each (IsValidTemplate) and each compared
//             with the first (Compare), then reinforced from the template, as a calling program does.
//             For the design link (002) the calling program is the analysis program: its RC project of the
//             selected element's kind open, it asks through the link's interface (IReinforcementDesign) whether
//             the element is reinforced, then exports it to the project and imports it back, each run in the
//             run context Robot, and the status and messages of each request are reported.
// --run       the framework engine presses Run/OK once the dialog is shown (no person needed).
// --script    an extension data file (template) the framework hands to the part to edit: loaded into the dialog,
//             saved back by Run.
// --product   the framework's product type the part is started in (a REXInterfaceType name, e.g. Concrete):
//             the part's Application is then started in the run context (the CAD host's, as its command does)
//             with that product instead of the command's own.
// --out       folder of document.txt (CAD host report), drawing.txt (detailing program), messages.txt (errors and
//             warnings reported), analysis.txt (the analysis program's state, when the part had it) and the model
//             saved with what the run stored in it (default: out).
using System;
using System.IO;
using System.Reflection;
using Autodesk.REX.Common;
using Autodesk.Revit;

namespace Host
{
    internal static class Program
    {
        private static readonly string[] Folders =
        {
            "001_REX", "002_REX", "003_REX", "004_REX", "005_REX", "006_REX",
            "007_REX", "008_App", "009_REX", "010_Rcad", "011_REX", "012_REX"
        };

        private static readonly string[] Assemblies =
        {
            "REX.DReinfColumn", "REX.DReinfDesign", "REX.DReinfFootingCont", "REX.DReinfFootingSpread",
            "REX.DReinfParapet", "REX.DReinfPile", "REX.DReinfPileCap", "REX.DReinfRetainingWall",
            "REX.DReinfSlabCorner", "REX.DReinfSlabOpening", "REX.DReinfWall", "REX.DReinfWallCorner"
        };

        /// <summary>
        /// Parts that know the detailing program by the product type ASD (the others by AutoCAD): 001 builds its
        /// detailing pages and drawing handler only under ASD.
        /// </summary>
        private static readonly string[] DetailingAsAsd = { "REX.DReinfColumn" };

        /// <summary>The design link (002) drives the analysis program in every context.</summary>
        private const string AnalysisPart = "REX.DReinfDesign";

        [STAThread]
        private static int Main(string[] args)
        {
            string part = null, model = null, select = null, context = "Revit", script = null, outDir = "out", product = null;
            bool run = false;
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                if (a == "--run")
                    run = true;
                else if (a.StartsWith("--") && i + 1 < args.Length)
                {
                    string v = args[++i];
                    switch (a)
                    {
                        case "--model": model = v; break;
                        case "--select": select = v; break;
                        case "--context": context = v; break;
                        case "--script": script = v; break;
                        case "--out": outDir = v; break;
                        case "--product": product = v; break;
                        default: return Usage("unknown option " + a);
                    }
                }
                else if (part == null && !a.StartsWith("--"))
                    part = a;
                else
                    return Usage("unexpected argument " + a);
            }
            int index = FindPart(part);
            if (index < 0)
                return Usage("unknown part " + part);
            if (Array.IndexOf(new[] { "Revit", "RCad", "Robot", "Standalone", "Clear", "Automation" }, context) < 0)
                return Usage("unknown context " + context);

            Directory.CreateDirectory(outDir);
            string messages = Path.GetFullPath(Path.Combine(outDir, "messages.txt"));
            File.Delete(messages);
            // The shared base logs its failures (e.g. an exception in Create) to the file its logger is given.
            Type logger = Type.GetType("Logging.Logger, REX.Common");
            if (logger != null)
                logger.GetMethod("ConfigureSourceAndFile").Invoke(null, new object[] { "", messages });

            // The CAD host: the document read from the model file, and the user's selection in it.
            Document document = null;
            ExternalCommandData commandData = null;
            ElementSet selection = new ElementSet();
            if ((context == "Revit" || context == "Clear" || context == "Automation") && model == null)
                return Usage("the CAD host context needs --model");
            if (context != "Standalone" && model != null)
            {
                document = Document.Open(model);
                if (select != null)
                {
                    document.Selection.Elements.Clear();
                    foreach (string id in select.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int value;
                        ElementId elementId = new ElementId(int.TryParse(id.Trim(), out value) ? value : 0);
                        Element element = document.get_Element(ref elementId);
                        if (element == null)
                            return Usage("no element " + id + " in the model");
                        document.Selection.Elements.Insert(element);
                    }
                }
                foreach (Element element in document.Selection.Elements)
                    selection.Insert(element);
                commandData = new ExternalCommandData(new Autodesk.Revit.Application(document));
            }

            string assemblyName = Assemblies[index];
            REXEnvironment.ExtensionName = assemblyName.Substring(4); // the name the framework registers the part under
            bool ok = false;
            string message = "";
            try
            {
                Assembly assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assemblyName + ".dll"));
                Type command = assembly.GetType(assemblyName + ".DirectRevitAccess");
                if (run)
                    REXEnvironment.AutoRun = true;
                if (context == "Revit" && command != null && script == null && product == null && assemblyName != AnalysisPart)
                {
                    // The CAD host path: the command gets the command data, a message and the selection.
                    IExternalCommand.Result result = ((IExternalCommand)Activator.CreateInstance(command)).Execute(commandData, ref message, selection);
                    REXEnvironment.Messages.Add("Start: command result " + result);
                    ok = result == IExternalCommand.Result.Succeeded;
                }
                else if (context == "Automation")
                    ok = assemblyName == AnalysisPart ? RunDesignRequests(assembly.GetType(assemblyName + ".Application", true), commandData, selection, ref message)
                        : RunAutomation(assembly.GetType(assemblyName + ".Application", true), commandData, selection, ref message, script);
                else
                    ok = RunApplication(assembly.GetType(assemblyName + ".Application", true), context, commandData, selection, ref message,
                        script, assemblyName == AnalysisPart, product);
            }
            catch (Exception e)
            {
                REXEnvironment.Messages.Add("Start: " + e);
            }
            if (message != "")
                REXEnvironment.Messages.Add("Start: message " + message);

            if (document != null)
            {
                document.WriteReport(Path.Combine(outDir, "document.txt"));
                if (model != null)
                    document.SaveAs(Path.Combine(outDir, Path.GetFileName(model)));
            }
            if (Detailing.Stub.DetailingApplication.Current != null)
                Detailing.Stub.DetailingApplication.Current.WriteDrawing(Path.Combine(outDir, "drawing.txt"));
            if (AnalysisStub.AnalysisApplication.Current != null)
                AnalysisStub.AnalysisApplication.Current.WriteReport(Path.Combine(outDir, "analysis.txt"));
            // A run succeeds when the part says so, the framework got no error and the base logged no fatal failure.
            ok = ok && !REXEnvironment.Messages.Exists(m => m.StartsWith("Error") || m.StartsWith("Fatal"))
                && !(File.Exists(messages) && File.ReadAllText(messages).Contains(" - [F] - "));
            File.AppendAllLines(messages, REXEnvironment.Messages);
            Console.WriteLine((ok ? "Done" : "Failed") + ": " + Folders[index] + " in context " + context + "; output in " + Path.GetFullPath(outDir));
            return ok ? 0 : 1;
        }

        /// <summary>
        /// Creates the part's Application with the framework context of the run context (as the CAD host command does
        /// when there is a CAD host), hands in the stand-ins of the detailing and analysis programs, then Create and Show.
        /// </summary>
        /// <summary>
        /// A calling program's use of the part's automation interface: the Application created in the CAD host's own run
        /// context (the API context, no dialog), then each selected element described, the template checked against it and
        /// the element compared with the first, and the template applied to them.
        /// </summary>
        private static bool RunAutomation(Type type, ExternalCommandData commandData, ElementSet selection, ref string message, string script)
        {
            REXContext rexContext = new REXContext();
            rexContext.Control.Mode = REXMode.SERIAL;
            rexContext.Control.ControlMode = REXControlMode.SERIAL;
            new REX.Common.REXDirectRevitAccess().PresetContext(ref commandData, ref message, ref selection, ref rexContext);
            rexContext.Extension.References["REX_RunContext"] = rexContext.Product.Type.ToString();
            rexContext.Extension.References["REX_NoUI"] = true; // a calling program: the part reports, it shows no message box
            IREXApplication2 application = (IREXApplication2)Activator.CreateInstance(type);
            if (!new REXEnvironment("2010").LoadEngine(ref rexContext) || !application.Create(ref rexContext))
                return false;
            REX.API.IExtensionAPI api = ((REX.Common.REXApplication)application).GetExtension().GetAPI() as REX.API.IExtensionAPI;
            if (api == null || api.Automation == null)
            {
                REXEnvironment.Messages.Add("Error: the part offers no automation interface");
                return false;
            }
            System.Collections.Generic.List<object> elements = new System.Collections.Generic.List<object>();
            REX.API.REXElementData first = null;
            string template = script == null ? "" : Path.GetFullPath(script);
            foreach (Element element in selection)
            {
                elements.Add(element);
                REX.API.REXElementData data = api.Automation.GetElementData(element);
                first = elements.Count == 1 ? data : first;
                REXEnvironment.Messages.Add("Automation: element " + element.Id.Value + ": "
                    + (data == null ? "not handled" : (data.GetShortDescription() ?? "").Replace("\n", "; ")));
                REXEnvironment.Messages.Add("Automation: element " + element.Id.Value + ": the template " + (api.Automation.IsValidTemplate(data, template) ? "fits" : "does not fit")
                    + (elements.Count == 1 ? "" : "; compared with element " + ((Element)elements[0]).Id.Value + ": " + (api.Automation.Compare(first, data) == 0 ? "alike" : "different")));
            }
            System.Collections.Generic.List<string> errors = api.Automation.Execute(elements, template, false);
            REXEnvironment.Messages.Add("Automation: " + (errors.Count == 0 ? "template applied" : "not applied: " + string.Join("; ", errors.ToArray())));
            return errors.Count == 0;
        }

        /// <summary>
        /// The analysis program's use of the design link's interface: the RC project of the first selected element's
        /// kind open in the program, the link asked (a new Application each time, in the run context Robot) whether the
        /// element is reinforced, to export it to the project's component and to import it back.
        /// </summary>
        private static bool RunDesignRequests(Type type, ExternalCommandData commandData, ElementSet selection, ref string message)
        {
            AnalysisStub.AnalysisApplication robot = new AnalysisStub.AnalysisApplication();
            int id = 0;
            foreach (Element element in selection)
            {
                Autodesk.Revit.Elements.FamilyInstance instance = element as Autodesk.Revit.Elements.FamilyInstance;
                if (instance == null)
                    continue;
                id = element.Id.Value;
                if (instance.StructuralType == Autodesk.Revit.Structural.Enums.StructuralType.Beam)
                    robot.Project.New(RobotOM.IRobotProjectType.I_PT_CONCRETE_BEAM);
                else if (instance.StructuralType == Autodesk.Revit.Structural.Enums.StructuralType.Footing)
                    robot.Project.New(RobotOM.IRobotProjectType.I_PT_CONCRETE_SPREAD_FOOTING);
                else
                    robot.Project.New(RobotOM.IRobotProjectType.I_PT_CONCRETE_COLUMN);
                break;
            }
            object component = null;
            foreach (RobotOM.IRobotProjectComponentType kind in new[] { RobotOM.IRobotProjectComponentType.I_PCT_BEAM, RobotOM.IRobotProjectComponentType.I_PCT_COLUMN, RobotOM.IRobotProjectComponentType.I_PCT_FOOT })
                if (component == null && robot.Project.ComponentMngr.Get(kind, "1").Count > 0)
                    component = ((RobotOM.IRobotProjectComponent)robot.Project.ComponentMngr.Get(kind, "1").Get(1)).Data;
            bool ok = true;
            foreach (string request in new[] { "IsElementWithRexReinf", "ExportFromRST2RSA", "ImportFromRSA2RST" })
            {
                REXContext rexContext = new REXContext();
                rexContext.Control.Mode = REXMode.Dialog;
                rexContext.Control.ControlMode = REXControlMode.Form;
                new REX.Common.REXDirectRevitAccess().PresetContext(ref commandData, ref message, ref selection, ref rexContext);
                rexContext.Extension.References["REX_RunContext"] = "Robot";
                rexContext.Product.Objects["RobotApplication"] = robot;
                IREXApplication2 application = (IREXApplication2)Activator.CreateInstance(type);
                if (!new REXEnvironment("2010").LoadEngine(ref rexContext) || !application.Create(ref rexContext))
                    return false;
                REX.API.IExtensionAPI api = ((REX.Common.REXApplication)application).GetExtension().GetAPI() as REX.API.IExtensionAPI;
                REX.API.Interfaces.IReinforcementDesign design = api == null || api.Reinforcement == null ? null
                    : api.Reinforcement.Definition as REX.API.Interfaces.IReinforcementDesign;
                if (design == null)
                {
                    REXEnvironment.Messages.Add("Error: the part offers no design interface");
                    return false;
                }
                if (request == "IsElementWithRexReinf")
                    design.IsElementWithRexReinf(id);
                else if (request == "ExportFromRST2RSA")
                    design.ExportFromRST2RSA(id, component, false);
                else
                    design.ImportFromRSA2RST(id, component);
                REXCommand run = new REXCommand(REXCommandType.CommandRunContext, "Robot");
                application.Command(ref run);
                REXEnvironment.Messages.Add("Automation: " + request + "(" + id + "): status " + design.GetOperationStatus()
                    + (design.GetErrorMessages().Count > 0 ? "; " + string.Join("; ", design.GetErrorMessages().ToArray()) : ""));
                if (request != "IsElementWithRexReinf")
                    ok = ok && design.GetOperationStatus();
            }
            return ok;
        }

        private static bool RunApplication(Type type, string context, ExternalCommandData commandData, ElementSet selection,
            ref string message, string script, bool analysis, string product)
        {
            REXContext rexContext = new REXContext();
            rexContext.Control.Mode = REXMode.Dialog;
            rexContext.Control.ControlMode = REXControlMode.Form;
            if (commandData != null)
                new REX.Common.REXDirectRevitAccess().PresetContext(ref commandData, ref message, ref selection, ref rexContext);
            else
            {
                new REX.Common.REXDirectAccess().PresetContext(ref rexContext);
                rexContext.Product.Type = context == "RCad" ? (Array.IndexOf(DetailingAsAsd, type.Namespace) >= 0 ? REXInterfaceType.ASD : REXInterfaceType.AutoCAD)
                    : context == "Robot" ? REXInterfaceType.Robot : REXInterfaceType.REX;
            }
            if (product != null)
                rexContext.Product.Type = (REXInterfaceType)Enum.Parse(typeof(REXInterfaceType), product);
            if (context == "Clear")
                rexContext.Extension.References["REX_RunContext"] = "OperationClear";
            if (context == "RCad" || context == "Robot")
                rexContext.Extension.References["REX_RunContext"] = context;
            if (context == "RCad")
                rexContext.Product.Objects["RCadRoot"] = new Detailing.Stub.DetailingApplication();
            if (context == "Robot" || analysis)
                rexContext.Product.Objects["RobotApplication"] = new AnalysisStub.AnalysisApplication();
            if (script != null)
            {
                rexContext.Extension.References["REX_RunContext"] = "OperationEditTemplate";
                rexContext.Extension.References["REX_TemplatePath"] = Path.GetFullPath(script);
            }
            IREXApplication2 application = (IREXApplication2)Activator.CreateInstance(type);
            bool ok = new REXEnvironment("2010").LoadEngine(ref rexContext) && application.Create(ref rexContext) && application.Show();
            REXEnvironment.Messages.Add("Start: application " + (ok ? "ran" : "failed") + ", result " + rexContext.Extension.Result);
            return ok;
        }

        private static int FindPart(string name)
        {
            int number;
            for (int i = 0; name != null && i < Folders.Length; i++)
                if (name == Folders[i] || name == Folders[i].Substring(0, 3) || name == Assemblies[i] || name == Assemblies[i].Substring(4)
                    || (int.TryParse(name, out number) && number == i + 1))
                    return i;
            return -1;
        }

        private static int Usage(string error)
        {
            Console.Error.WriteLine("Host: " + error);
            Console.Error.WriteLine("usage: Host.exe <part 001..012> [--model <file>] [--select <id,id,...>] "
                + "[--context Revit|RCad|Robot|Standalone|Clear|Automation] [--run] [--script <file>] [--out <dir>] [--product <type>]");
            return 2;
        }
    }
}
