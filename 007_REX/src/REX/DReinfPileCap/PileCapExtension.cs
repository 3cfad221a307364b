using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Common;
using OuYdF6RpIxqxZRPthDH;
using PileCapGeometry;
using REX.Common;
using REX.DReinfPileCap.Resources.Dialogs;
using REX.DReinfPileCap.Resources.Strings;
using PileCapReinforcementData = PileCapReinforcement4.PileCapReinforcementData;
using ApiGeometry = REX.API.Reinforcement.PileCap.Geometry;
using ApiCircumferendialBars = REX.API.Reinforcement.PileCap.CircumferendialBars;
using ApiDiagonalBars = REX.API.Reinforcement.PileCap.DiagonalBars;
using ApiMainBottomBars = REX.API.Reinforcement.PileCap.MainBottomBars;
using ApiMainTopBars = REX.API.Reinforcement.PileCap.MainTopBars;

namespace REX.DReinfPileCap
{
    /// <summary>
    /// The pile cap extension the Application hands to the framework: it keeps the data, makes
    /// the geometry page and hands each step to the work object chosen in OnCreate (the CAD host
    /// command, its automation form in an API run, or the empty handler outside the CAD host).
    /// The settings of the automation interface: the stirrups around the cap (first bars), the
    /// strips between the piles (second bars), the main bottom bars and the top bars (cover bars).
    /// </summary>
    internal sealed class PileCapExtension : PileCapExtensionBase
    {
        private readonly PileCapReinforcementData data;
        private readonly REXResults results;
        private IReinforcementHandler handler;
        private MainForm mainForm;
        private MainControl mainControl;
        private PileCapGeometryControl geometryPage;
        private ExtensionAPI api;
        private List<object> objects = new List<object>();
        private readonly ApiGeometry geometrySettings = new ApiGeometry();
        private readonly ApiCircumferendialBars firstBarSettings = new ApiCircumferendialBars();
        private readonly ApiDiagonalBars secondBarSettings = new ApiDiagonalBars();
        private readonly ApiMainBottomBars mainBarSettings = new ApiMainBottomBars();
        private readonly ApiMainTopBars coverBarSettings = new ApiMainTopBars();

        public PileCapExtension(REXApplication App)
            : base(App)
        {
            data = new PileCapReinforcementData(this);
            results = new REXResults(this);
        }

        /// <summary>
        /// In the CAD host an API run gets the automation object and any other run the command;
        /// other products get the empty handler outside an API run. A clear run needs the object,
        /// not its creation step.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();
            if (handler == null)
            {
                if (ThisApplication.Context2.Product.Type == REXInterfaceType.REXInterfaceRevit)
                {
                    if (ExtensionContext.Control.APIContext)
                    {
                        handler = new PileCapReinforcement3.PileCapRebarExtension(this);
                    }
                    else
                    {
                        handler = new PileCapReinforcement2.PileCapReinforcementCommand(this);
                    }
                }
                else if (!ExtensionContext.Control.APIContext)
                {
                    handler = new PileCapReinforcement.PileCapReinforcementExtension(this);
                }
            }
            if (handler != null && ExtensionContext.Control.StandardRunContext != REXExtensionContext.REXStandardRunContext.OperationClear)
            {
                handler.OnCreate();
            }
        }

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();
            geometryPage = new PileCapGeometryControl(this);
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();
            UI.HideCommand("ToolStripSeparatorBPrint");
            UI.HideCommand("ToolStripMenuItemPrint");
            UI.HideCommand("MenuItemCalculations");
            geometryPage.RegisterWithHost();
            System.SetCaption();
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
            if (handler != null)
            {
                handler.OnSetDialogs();
            }
            LoadPages();
        }

        public override void OnSetData()
        {
            base.OnSetData();
            if (geometryPage != null)
            {
                geometryPage.SaveToModel();
            }
        }

        public override bool OnCanRun()
        {
            return RunQuestion(Texts.MessageBoxCaptionQuestionText(), Texts.MessageBoxErrorQuestionText());
        }

        public override void OnRun()
        {
            base.OnRun();
            if (handler != null)
            {
                handler.OnRun();
            }
        }

        public override bool OnClear(out bool Implemented)
        {
            Implemented = true;
            if (handler == null)
            {
                handler = new PileCapReinforcement2.PileCapReinforcementCommand(this);
            }
            return handler.OnClear();
        }

        /// <summary>Keeps the current data so that a refused file can be put back.</summary>
        public override bool OnDataLoad()
        {
            return System.DataStackPush(REXSystem.DataOperationType.All, REXExtensionData.DataMode.ModeFile);
        }

        public override void OnDataLoaded(bool Result)
        {
            base.OnDataLoaded(Result);
            if (handler != null && !ExtensionContext.Control.APIContext)
            {
                if (handler.OnDataLoaded(Result))
                {
                    LoadPages();
                }
                else
                {
                    System.DataStackPop(REXSystem.DataOperationType.All, REXExtensionData.DataMode.ModeFile);
                }
            }
        }

        public override bool OnDataSave()
        {
            bool result = base.OnDataSave();
            OnSetData();
            return result;
        }

        public override string OnGetText(string Name)
        {
            if (Name == "REX_ModuleDescription")
            {
                return Texts.ModuleDescriptionText();
            }
            if (Name == "REX_VersionInfo")
            {
                return Texts.VersionInfoText();
            }
            return Texts.ResourceManager.GetString(Name);
        }

        public override REXExtensionForm GetForm()
        {
            if (mainForm == null)
            {
                mainForm = new MainForm(this);
            }
            return mainForm;
        }

        public override REXExtensionControl GetControl()
        {
            if (mainControl == null)
            {
                mainControl = new MainControl(this);
            }
            return mainControl;
        }

        public override REXResults GetResults()
        {
            return results;
        }

        public override object GetAPI()
        {
            if (api == null)
            {
                api = new ExtensionAPI(this);
            }
            return api;
        }

        public override PileCapReinforcementData GetReinforcementData()
        {
            return data;
        }

        public new PileCapReinforcementData GetData()
        {
            return data;
        }

        /// <summary>
        /// The work object of the automation interface; made here when an API run asks for it
        /// before the extension was created.
        /// </summary>
        public object GetAutomationEngine()
        {
            if (handler == null)
            {
                handler = new PileCapReinforcement3.PileCapRebarExtension(this);
            }
            return handler;
        }

        public List<object> GetObjects()
        {
            return objects;
        }

        public void SetObjects(List<object> value)
        {
            objects = value ?? new List<object>();
        }

        public ApiGeometry GetGeometrySettings()
        {
            return geometrySettings;
        }

        public ApiCircumferendialBars GetFirstBarSettings()
        {
            return firstBarSettings;
        }

        public ApiDiagonalBars GetSecondBarSettings()
        {
            return secondBarSettings;
        }

        public ApiMainBottomBars GetMainBarSettings()
        {
            return mainBarSettings;
        }

        public ApiMainTopBars GetCoverBarSettings()
        {
            return coverBarSettings;
        }

        public void SetDataLoaded(bool loaded)
        {
            data.IsLoaded = loaded;
        }

        /// <summary>
        /// The text of a finding; true for the ones that stop the run.
        /// </summary>
        public bool CheckRecord(RebarRecord record, out string message)
        {
            message = record.Message;
            return record.IsError;
        }

        /// <summary>
        /// Adds the findings to the errors list; the first one that stops the run is also shown
        /// and ends the list.
        /// </summary>
        public void AddErrors(List<RebarRecord> records)
        {
            foreach (RebarRecord record in records)
            {
                string text;
                if (CheckRecord(record, out text))
                {
                    ReportMessage(text, REXErrorLevel.Error);
                    return;
                }
                System.SystemBase.Errors.AddError("MyError", text, null, REXErrorLevel.Information);
            }
        }

        /// <summary>
        /// Records the message; an error is also shown in a message box (with a user interface),
        /// and an empty message only keeps the errors dialog closed.
        /// </summary>
        public void ReportMessage(string text, REXErrorLevel level)
        {
            System.SystemBase.Errors.AddError("MyError", text, null, level);
            if (ExtensionContext.Control.NoUI)
            {
                return;
            }
            if (level == REXErrorLevel.Error && text != "")
            {
                MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), text, Texts.ModuleDescriptionText(), MessageBoxButtons.OK);
                ExtensionContext.Control.ShowErrorsDialog = false;
            }
            else if (text == "")
            {
                ExtensionContext.Control.ShowErrorsDialog = false;
            }
        }

        /// <summary>
        /// Asked when a cap holds data that is new or damaged: true when the user cancels. Without
        /// a user interface the data is simply not taken.
        /// </summary>
        public bool HandleInvalidData()
        {
            data.IsLoaded = false;
            if (ExtensionContext.Control.NoUI)
            {
                return false;
            }
            string message = System.SystemMessage(REXSystem.SystemMesageType.NewerExtensionData);
            if (MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), message, Texts.ModuleDescriptionText(), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                System.SystemBase.Errors.AddError("MyErrorSerializable", message, null, REXErrorLevel.Warning);
                ExtensionContext.Control.ShowErrorsDialog = false;
                return true;
            }
            return false;
        }

        private void LoadPages()
        {
            if (geometryPage == null)
            {
                return;
            }
            geometryPage.LoadFromModel();
            if (Layout.GetItem("L1") != null)
            {
                Layout.SelectLayout("L1");
            }
        }
    }
}
