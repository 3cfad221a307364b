using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Common;
using REX.Common;
using REX.DReinfFootingCont;
using REX.DReinfFootingCont.Resources.Dialogs;
using REX.DReinfFootingCont.Resources.Strings;
using ReinforcedDowel.Controls;
using ReinforcementBars;
using ReinforcementFooting.Ui;
using SectionGeometry.Ui;
using ApiGeometry = REX.API.Reinforcement.FootingCont.Geometry;
using ApiGeometryArc = REX.API.Reinforcement.FootingCont.GeometryArc;
using ApiDowelBars = REX.API.Reinforcement.FootingCont.DowelBars;
using ApiLongitudinalBars = REX.API.Reinforcement.FootingCont.LongitudinalBars;
using ApiMainBars = REX.API.Reinforcement.FootingCont.MainBars;

namespace FootingReinforcement
{
    /// <summary>
    /// The continuous footing extension the Application hands to the framework: it keeps the
    /// data, makes the pages and forwards each step to the work object chosen in OnCreate.
    /// </summary>
    internal sealed class ExtensionHost : ExtensionHostBase
    {
        private FootingReinforcementData data;
        private ExtensionResults results;
        private IFootingRebarHost calculation;
        private MainForm mainForm;
        private MainControl mainControl;
        private GeometryPanel geometryPage;
        private ReinfFootingControl mainBarsPage;
        private ReinforcementBarsControl barsPage;
        private DowelSettingsControl dowelsPage;
        private ExtensionAPI api;
        private bool rebarPageEnabled = true;
        private List<object> objects = new List<object>();
        private ApiGeometry geometry = new ApiGeometry();
        private ApiDowelBars dowels = new ApiDowelBars();
        private ApiLongitudinalBars stirrups = new ApiLongitudinalBars();
        private ApiMainBars mainBars = new ApiMainBars();

        public ExtensionHost(REXApplication App)
            : base(App)
        {
            data = new FootingReinforcementData(this);
            results = new ExtensionResults(this);
        }

        /// <summary>
        /// An API run gets the automation object, any other run the dialog one. A clear run only
        /// needs the object, not its creation step.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();
            if (calculation == null)
            {
                if (ExtensionContext.Control.APIContext)
                    calculation = new FootingRebarExtension.FootingRebarExtension2(this);
                else
                    calculation = new FootingRebar.FootingRebarExtension2(this);
            }
            if (ExtensionContext.Control.StandardRunContext != REXExtensionContext.REXStandardRunContext.OperationClear)
                calculation.OnCreate();
        }

        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();
            geometryPage = new GeometryPanel(this);
            mainBarsPage = new ReinfFootingControl(this);
            barsPage = new ReinforcementBarsControl(this);
            dowelsPage = new DowelSettingsControl(this);
        }

        public override void OnCreateLayout()
        {
            base.OnCreateLayout();
            Layout.ConstOptions = 2049L;
            Layout.ConstOptions |= 49216L;
            geometryPage.OpenPanel();
            mainBarsPage.OpenEditor();
            barsPage.RegisterControl();
            dowelsPage.RegisterControl();
            System.SetCaption();
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
            if (calculation != null)
                calculation.OnSetDialogs();
            LoadPages();
        }

        /// <summary>Writes every page back into the data; pages not made yet are passed over.</summary>
        public override void OnSetData()
        {
            base.OnSetData();
            if (geometryPage != null)
                geometryPage.SaveSettings();
            if (mainBarsPage != null)
                mainBarsPage.StoreValues();
            if (barsPage != null)
                barsPage.SaveData();
            if (dowelsPage != null)
                dowelsPage.SaveSettings();
        }

        public override void OnRun()
        {
            base.OnRun();
            if (calculation != null)
                calculation.OnRun();
        }

        public override bool OnClear(out bool handled)
        {
            handled = true;
            if (calculation == null)
                calculation = new FootingRebar.FootingRebarExtension2(this);
            return calculation.OnClear();
        }

        /// <summary>Keeps the current data so that a refused file can be put back.</summary>
        public override bool OnDataLoad()
        {
            return System.DataStackPush(REXSystem.DataOperationType.All, REXExtensionData.DataMode.ModeFile);
        }

        public override void OnDataLoaded(bool IsExtensionData)
        {
            base.OnDataLoaded(IsExtensionData);
            if (calculation != null && !ExtensionContext.Control.APIContext)
            {
                if (!calculation.OnDataLoaded(IsExtensionData))
                    System.DataStackPop(REXSystem.DataOperationType.All, REXExtensionData.DataMode.ModeFile);
                else
                    LoadPages();
            }
        }

        public override bool OnDataSave()
        {
            bool result = base.OnDataSave();
            OnSetData();
            return result;
        }

        public override string OnGetText(string Text)
        {
            if (Text == "REX_ModuleDescription")
                return Texts.RexModuleDescription();
            return Texts.ResourceManager.GetString(Text);
        }

        public override REXExtensionForm GetForm()
        {
            if (mainForm == null)
                mainForm = new MainForm(this);
            return mainForm;
        }

        public override REXExtensionControl GetControl()
        {
            if (mainControl == null)
                mainControl = new MainControl(this);
            return mainControl;
        }

        public override REXResults GetResults()
        {
            return results;
        }

        public override object GetAPI()
        {
            if (api == null)
                api = new ExtensionAPI(this);
            return api;
        }

        public override FootingReinforcementData GetReinforcementData()
        {
            return data;
        }

        public new FootingReinforcementData GetData()
        {
            return data;
        }

        public object GetUserInterface()
        {
            return calculation;
        }

        public ReinforcementBarsControl GetBarsControl()
        {
            return barsPage;
        }

        /// <summary>The kind of the selected footing; NotReinforced before one is read.</summary>
        public FootingKind GetFootingKind()
        {
            return calculation == null ? FootingKind.NotReinforced : calculation.OnTypeFooting;
        }

        public void EnableRebarPage(bool enabled)
        {
            rebarPageEnabled = enabled;
        }

        public bool IsRebarPageEnabled()
        {
            return rebarPageEnabled;
        }

        public List<object> OnGetObjects()
        {
            return objects;
        }

        public void OnSetObjects(List<object> value)
        {
            objects = value ?? new List<object>();
        }

        public ApiGeometry GetGeometry()
        {
            return geometry;
        }

        public void SetArcGeometry(ApiGeometryArc arc)
        {
            geometry = arc;
        }

        public ApiDowelBars GetDowels()
        {
            return dowels;
        }

        public ApiLongitudinalBars GetStirrups()
        {
            return stirrups;
        }

        public ApiMainBars GetMainBars()
        {
            return mainBars;
        }

        /// <summary>
        /// The text of a problem; true for the ones that stop the run (bar and hook types the
        /// document lacks), false for those reported for information.
        /// </summary>
        public bool GetErrorMessage(ErrorRecord error, out string message)
        {
            switch (error.Code)
            {
                case ErrorCode.NoBarTypes:
                case ErrorCode.InvalidHookType:
                    message = Texts.ErrorTypeReinfHook() + error.Name;
                    return true;
                case ErrorCode.InvalidShapeType:
                    message = Texts.ErrorTypeReinfShape() + error.Name;
                    return true;
                case ErrorCode.GeometryCheckFailed:
                    message = Texts.ErrorElementGeom() + error.Name;
                    return false;
                case ErrorCode.SectionIncomplete:
                    message = Texts.ErrorSectionInComplete() + error.Name;
                    return false;
                case ErrorCode.RebarNotCreated:
                    message = Texts.ErrorReinforcementFooting() + error.Name;
                    return false;
                default:
                    message = Texts.ErrorElement() + error.Name;
                    return false;
            }
        }

        /// <summary>
        /// Adds the problems to the errors list; the first one that stops the run is also shown and
        /// ends the list.
        /// </summary>
        public void AddMessages(List<ErrorRecord> errors)
        {
            foreach (ErrorRecord error in errors)
            {
                string text;
                if (GetErrorMessage(error, out text))
                {
                    ShowMessage(text, REXErrorLevel.Error);
                    return;
                }
                System.SystemBase.Errors.AddError("MyError", text, null, REXErrorLevel.Information);
            }
        }

        /// <summary>
        /// Records the message; an error is also shown in a message box (with a user interface),
        /// and an empty message only keeps the errors dialog closed.
        /// </summary>
        public void ShowMessage(string text, REXErrorLevel level)
        {
            System.SystemBase.Errors.AddError("MyError", text, null, level);
            if (ExtensionContext.Control.NoUI)
                return;
            if (level == REXErrorLevel.Error && text != "")
            {
                MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), text, Texts.RexModuleDescription(), MessageBoxButtons.OK);
                ExtensionContext.Control.ShowErrorsDialog = false;
            }
            else if (text == "")
            {
                ExtensionContext.Control.ShowErrorsDialog = false;
            }
        }

        /// <summary>
        /// Asked when a footing holds data of a newer version: true when the user cancels.
        /// Without a user interface the data is simply not taken.
        /// </summary>
        public bool HandleNewExtension()
        {
            data.IsLoaded = false;
            if (ExtensionContext.Control.NoUI)
                return false;
            string message = System.SystemMessage(REXSystem.SystemMesageType.NewerExtensionData);
            if (MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), message, Texts.RexModuleDescription(), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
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
                return;
            geometryPage.LoadSection();
            mainBarsPage.LoadData();
            barsPage.LoadData();
            dowelsPage.LoadSettings();
            REXLayoutItem first = Layout.GetItem("L1");
            if (first != null)
                Layout.SelectLayout("L1");
        }
    }
}
