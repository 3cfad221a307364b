using System;
using Xunit;
using Autodesk.Revit;
using Autodesk.REX.Common;

namespace Scientific.Tests.FootingCont
{
    public class Debug2Tests : REX.Common.REXDirectRevitAccess
    {
        [Fact]
        public void Params()
        {
            Document doc = Document.Open("/work/h-003/stubs/Host/models/footing_cont_with_wall.xml");
            ExternalCommandData cmd = new ExternalCommandData(new Application(doc));
            string msg = ""; ElementSet set = new ElementSet();
            var a = new REX.DReinfFootingCont.Application();
            REXContext ctx = new REXContext();
            ctx.Control.Mode = REXMode.DIRECT; ctx.Control.ControlMode = REXControlMode.DLL;
            PresetContext(ref cmd, ref msg, ref set, ref ctx);
            new REXEnvironment("2010").LoadEngine(ref ctx);
            Console.WriteLine("create " + a.Create(ref ctx));
            var ext = (FootingReinforcement.ExtensionHost)a.GetExtension();
            Console.WriteLine("using " + ext.Revit.UsingParameters);
            ElementId id = new ElementId(301); var f = doc.get_Element(ref id);
            try { Console.WriteLine("save " + ext.Revit.Parameters.SaveToHost(f)); } catch (Exception e) { Console.WriteLine(e); }
            foreach (Parameter p in f.Parameters) Console.WriteLine("P " + p.Definition.Name + " = " + p.AsString());
        }
    }
}
