// Stand-in for the analysis program (not the real program): the printout page setup, whose named
// text variables the parts use to remember which host elements a project was built from.
using System;
using System.Collections.Generic;
using RobotOM;

namespace AnalysisStub
{
    public class PrintEngine : IRobotPrintEngine
    {
        readonly PageSetup pageSetup = new PageSetup();

        public RobotPageSetup PageSetup { get { return pageSetup; } }

        internal void Clear()
        {
            pageSetup.Clear();
        }
    }

    /// <summary>The page setup. Only its variables are used by the parts; templates are not part of the stand-in.</summary>
    public class PageSetup : RobotPageSetup
    {
        readonly Variables variables = new Variables();

        public RobotVariableMngr Variables { get { return variables; } }

        public bool SaveAs(string _template_name) { throw NotSupported(); }

        public bool Load(string _template_name) { throw NotSupported(); }

        public bool Save() { throw NotSupported(); }

        public bool LoadCurrent() { throw NotSupported(); }

        public string GetTemplateName(int _idx) { throw NotSupported(); }

        internal void Clear()
        {
            variables.Values.Clear();
        }

        static NotSupportedException NotSupported()
        {
            return new NotSupportedException("The analysis program stand-in has no printout templates.");
        }
    }

    /// <summary>Named text variables; reading one that was never set gives an empty text.</summary>
    public class Variables : RobotVariableMngr
    {
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public void SetValue(string _name, string _value)
        {
            Values[_name] = _value;
        }

        public string GetValue(string _name)
        {
            string value;
            return Values.TryGetValue(_name, out value) ? value : "";
        }
    }
}
