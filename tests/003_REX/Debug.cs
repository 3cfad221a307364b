using System;
using Xunit;
using Autodesk.Revit;
using Autodesk.REX.Common;

namespace Scientific.Tests.FootingCont
{
    public class DebugTests
    {
        [Fact]
        public void Dump()
        {
            Document doc = Document.Open("/work/h-003/stubs/Host/models/footing_cont_with_wall.xml");
            ExternalCommandData cmd = new ExternalCommandData(new Application(doc));
            REXEnvironment.AutoRun = true;
            string msg = "";
            var r = new REX.DReinfFootingCont.DirectRevitAccess().Execute(cmd, ref msg, new ElementSet());
            Console.WriteLine(r); doc.WriteReport("/work/tmp003/run/doc2.txt");
        }
    }
}
