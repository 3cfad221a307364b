/*
 * Runs the column reinforcement module as a Revit external command. It builds an Application and a
 * non-silent DRA context, fills the context from the command data, loads the REX engine, and
 * creates and shows the application. It then maps the extension result to a Revit command result,
 * and any exception counts as failure.
 */
using System;

using Autodesk.Revit;

using REX.Common;
using REX.DReinfColumn.Resources.Strings;

using RSC = REX.DReinfColumn.Properties.Resources;
using Autodesk.REX.Framework.Revit;

namespace REX.DReinfColumn
{
    /// <summary>
    /// Direct Revit Access class
    /// </summary>
    public class DirectRevitAccess : REXDirectRevitAccess, Autodesk.Revit.IExternalCommand
    {
        Application m_Application;

        /// <summary>
        /// Direct Revit Access class constructor 
        /// </summary>
        public DirectRevitAccess()
            : base() 
        { }

        public Autodesk.Revit.IExternalCommand.Result Execute(Autodesk.Revit.ExternalCommandData commandData, ref string message, Autodesk.Revit.ElementSet elements)
        {
            try
            {

                m_Application = new Application();

                Autodesk.REX.Common.REXContext context = new Autodesk.REX.Common.REXContext();
                context.Control.Mode = Autodesk.REX.Common.REXMode.NotSilent;
                context.Control.ControlMode = Autodesk.REX.Common.REXControlMode.DRA;

                PresetContext(ref commandData, ref message, ref elements, ref context);

                Autodesk.REX.Common.REXEnvironment rexEnv = new Autodesk.REX.Common.REXEnvironment("2010");
                // Create and Show run only when the engine loads. Even when they are skipped, the
                // result check below still reads context.Extension.Result.
                if (rexEnv.LoadEngine(ref context) == true)
                {
                    if (m_Application.Create(ref context) == true)
                    {
                        m_Application.Show();
                    }
                }
                // OK and Exit both count as success, Cancel maps to cancelled, and any other
                // result maps to failure.
                if (context.Extension.Result == Autodesk.REX.Common.REXResultType.OK || context.Extension.Result == Autodesk.REX.Common.REXResultType.Exit)
                {
                    return Autodesk.Revit.IExternalCommand.Result.Succeeded;
                }
                else if (context.Extension.Result == Autodesk.REX.Common.REXResultType.Cancel)
                {
                    return Autodesk.Revit.IExternalCommand.Result.Cancelled;
                }
                else
                {
                    return Autodesk.Revit.IExternalCommand.Result.Failed;
                }
            }
            catch (Exception e)
            {
                // The exception text goes back to Revit through the ref message parameter.
                message = e.Message;
                return Autodesk.Revit.IExternalCommand.Result.Failed;
            }
        }
    }
}
