/*
 * Adapts the wall-corner reinforcement extension to Revit selections and templates, moving values
 * between its data store and the REX API geometry, horizontal-bar and longitudinal-bar objects. A
 * selection goes through IsOwner, IsSelectionValid and InitListRebar. Walls are collected once
 * each, the state is reset and WallBars is rebuilt, then each wall's parameters are loaded from
 * its host or a new record is added. OnCreate copies the store into the API objects through
 * CreateRebar and CreateCover. OnRun copies them back through StoreBar and StoreCover, validates
 * the store and runs the base generator. ExecuteCreate turns validator errors into messages when a
 * selection is not run.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit;
using Autodesk.Revit.Structural.Enums;
using REX.Common;
using REX.API;
using REX.DReinfWallCorner;
using WallCornerReinforcement;
using Measurements;

namespace WallCornerRebar
{
    //! Zarzadca danych dla rozszerzenia.
    internal class WallCornerRebarExtension : WallCornerReinforcement3.WallCornerRebarExtension, App.Validation.ITemplateValidator
    {
        //! Licznik zbrojen w biezacym kroku postepu.
        private int NowCount;
        //! Liczba wykonanych krokow postepu.
        private int OldCount;

        //! Konstruktor klasy.
        /*! Konstruktor przypisuje rozszerzenie do danej klasy.
        \param [in] Extension Rozszerzenie.*/
        public WallCornerRebarExtension(REXExtension Extension)
            : base(Extension)
        {
            // Both counters start at zero and are read by StepProgress and FinishProgress.
            OldCount = 0;
            NowCount = 0;

            // Progress stays off outside OnRun, which turns it on only around the base generator.
            ShowProgress = false;
        }


        //! Porownywanie danych
        /*! Porownywanie danych geometrii.
        /param[in] first Porownywane dane.
        /param[in] second Porownywane dane.*/
        public bool Compare(REXElementData first, REXElementData second)
        {
            DataGeometry da = first as DataGeometry;
            DataGeometry db = second as DataGeometry;

            // Decided by DataGeometry's != operator; an argument that is not a DataGeometry
            // becomes null before the comparison.
            if (da != db)
            {
                return false;
            }

            return true;
        }


        //! Odczytywanie danych
        /*! Odczytywanie danych elementu.
        /param[in] element Element Rebar.*/
        public REXElementData GetElementData(Element element)
        {
            return null;
        }


        //! Sprawdza czy element nalezy do rozszerzenia.
        /*! /param[in] element Element rebar.*/
        public bool IsOwner(Element element)
        {
            return false;
        }

        //! Sprawdza czy elementy naleza do rozszerzenia.
        /*! /param[in] elements Lista elementow rebar.*/
        public bool IsOwner(List<Object> elements)
        {
            // Checking ownership of a list is not read-only. IsSelectionValid resets the builder,
            // WallBars and rebar lists, then rebuilds WallBars from the walls in the list.
            return IsSelectionValid(elements);
        }



        //! Wywolane po wybraniu elementu(ow).
        /*! /param[in] element Element rebar.*/
        public List<string> Execute(Element element, string Index)
        {
            WallCornerExtension extension = (WallCornerExtension)ThisExtension;

            if (IsOwner(element))
            {
                ((ExtensionBase)Builder).MarkAsNewObject();
            }

            // The returned messages come from the builder's validator through ExecuteCreate.
            return ExecuteCreate(extension);
        }

        //! Wywolane po wybraniu elementu(ow).
        /*! /param[in] elements Lista rebar.*/
        public List<string> Execute(List<Object> elements, string Index, bool ResetIndexes)
        {
            WallCornerExtension extension = (WallCornerExtension)ThisExtension;

            // The walls of a joint have their stored data loaded, and the template (Index) is run
            // on them when it fits the joint; otherwise the answer is the validator's messages.
            // ResetIndexes is not used.
            if (IsOwner(elements))
            {
                ((ExtensionBase)Builder).MarkAsNewObject();
                // InitListRebar validates the selection again, which resets and rebuilds WallBars
                // once more before the stored records are loaded.
                InitListRebar(elements);
                // IsValidTemplate is evaluated first, so a template load is attempted even when
                // Index is empty. An empty Index still runs with the data loaded for the walls.
                if (IsValidTemplate(lstGeomParam, Index) || Index == "")
                {
                    // base.OnRun is called directly, not this class's OnRun. On this path the
                    // dialog values are not copied back, the store is not validated and
                    // ShowProgress stays false.
                    base.OnSetDialogs();
                    base.OnRun();
                    // An empty list signals success. Any other path ends in ExecuteCreate, which
                    // always returns at least one message.
                    return new List<string>();
                }
            }

            return ExecuteCreate(extension);
        }

        //! Weryfikacja szablonu.
        /*! Sprawdzanie czy szablon pasuje do zbrojenia
        \param [in] data Zbrojeni.
        \param [in] path Sciezka do szablonu.
        \return Informacja czy szablon pasuje.*/
        public bool IsValidTemplate(REXElementData data, string path)
        {
            WallCornerExtension extension = (WallCornerExtension)ThisExtension;

            // Status is reset to 0 so that a status left by an earlier operation cannot fail this
            // check. The load must succeed and also leave Status at its default, which is the same
            // 0.
            extension.GetDataStore().Status = 0;
            if (extension.System.LoadFromFile(path) && extension.GetDataStore().Status == default(REXExtensionData.OperationStatus))
            {
                DataGeometry dataGeo = data as DataGeometry;

                // The template's geometry is compared with the selection's by DataGeometry's !=
                // operator; a data argument that is not a DataGeometry becomes null.
                if (extension.GetDataStore().Geometry != dataGeo)
                {
                    return false;
                }

                return true;
            }

            return false;
        }

        //! Wyczyszczone danych.
        /*! Wywolane gdy dane sa czyszczone.*/
        public override bool OnClear()
        {
            return base.OnClear();
        }

        //! Wczytane danych.
        /*! Wywolane gdy dane sa wczytywane.
          /param[in] loaded Informacja czy dane sa wczytywane czy odbierane.*/
        public override bool OnDataLoaded(bool loaded)
        {
            return false;
        }

        //! Wywolane gdy rozszerzenie jest tworzone.
        /*! Wywolane gdy rozszerzenie jest tworzone.*/
        public override void OnCreate()
        {
            //Inicjalizacja kazdego rozszerzenia.
            WallCornerExtension extension = (WallCornerExtension)ThisExtension;

            // With no selected objects the store is left as it is and none of the API objects are
            // filled.
            if (extension.GetObjectList().Count > 0)
            {
                // Dodatkowa weryfikacja wybranych zbrojen.
                InitListRebar(extension.GetObjectList());

                // A joint needs at least two walls; with zero or one, creation is marked as failed
                // and nothing further is filled.
                if (WallBars.Count <= 1)
                {
                    extension.SetCreateFail();
                    return;
                }

                OnSetDialogs();

                extension.GetGeometry().HeightFirstWall = extension.GetDataStore().Geometry.Height1;
                extension.GetGeometry().HeightSecondWall = extension.GetDataStore().Geometry.Height2;
                extension.GetGeometry().ThicknessFirstWall = extension.GetDataStore().Geometry.Thickness1;
                extension.GetGeometry().ThicknessSecondWall = extension.GetDataStore().Geometry.Thickness2;
                // A joint type outside these three cases leaves the previous Type unchanged.
                switch (extension.GetDataStore().Geometry.typeJoint)
                {
                    case TypeShape.CORNER:
                        extension.GetGeometry().Type = REX.API.Reinforcement.WallCorner.JointType.Corner;
                        break;
                    case TypeShape.CROSS:
                        extension.GetGeometry().Type = REX.API.Reinforcement.WallCorner.JointType.Cross;
                        break;
                    case TypeShape.T_SHAPE:
                        extension.GetGeometry().Type = REX.API.Reinforcement.WallCorner.JointType.TShape;
                        break;
                }

                // CreateRebar gives null when the stored layout entry or bar geometry is missing,
                // so BarTypeM or BarTypeS can end up null.
                extension.GetHorizontalBars().BarTypeM = CreateRebar(extension.GetDataStore().CornerBars.WallLayout, extension.GetDataStore().CornerBars.Bar);
                extension.GetHorizontalBars().BarTypeS = CreateRebar(extension.GetDataStore().CornerBars.SecondaryWallLayout, extension.GetDataStore().CornerBars.SecondaryBar);
                // CreateCover gives null for a missing stored dimension; StoreCover later skips
                // such a cover.
                extension.GetHorizontalBars().CoverFisrtWall = CreateCover(extension.GetDataStore().CornerBars.DimensionSelection);
                extension.GetHorizontalBars().CoverSecondWall = CreateCover(extension.GetDataStore().CornerBars.SecondaryDimensionSelection);
                extension.GetHorizontalBars().LengthTypeM = extension.GetDataStore().CornerBars.StartLength;
                extension.GetHorizontalBars().LengthTypeS = extension.GetDataStore().CornerBars.EndLength;
                extension.GetHorizontalBars().SpaceTypeM = extension.GetDataStore().CornerBars.StartOffset;
                extension.GetHorizontalBars().SpaceTypeS = extension.GetDataStore().CornerBars.EndOffset;

                // WallIndex 0 to 3 maps to the four horizontal types, and OnRun applies the
                // inverse mapping, so both switches must change together. Other values leave Type
                // unchanged.
                switch (extension.GetDataStore().CornerBars.WallIndex)
                {
                    case 0:
                        extension.GetHorizontalBars().Type = REX.API.Reinforcement.WallCorner.HorizontalType.PerpendicularToFirstWall;
                        break;
                    case 1:
                        extension.GetHorizontalBars().Type = REX.API.Reinforcement.WallCorner.HorizontalType.PerpendicularToSecondWall;
                        break;
                    case 2:
                        extension.GetHorizontalBars().Type = REX.API.Reinforcement.WallCorner.HorizontalType.PerpendicularToJointBisectrixBothSides;
                        break;
                    case 3:
                        extension.GetHorizontalBars().Type = REX.API.Reinforcement.WallCorner.HorizontalType.PerpendicularToJointBisectrixOneSide;
                        break;
                }

                // The longitudinal bar is built from the Offset section: Layout is the bar entry
                // and Span is its geometry.
                extension.GetLongitudinalBars().Bar = CreateRebar(extension.GetDataStore().Offset.Layout, extension.GetDataStore().Offset.Span);
                extension.GetLongitudinalBars().Checked = extension.GetDataStore().Offset.IsEnabled;
                extension.GetLongitudinalBars().Cover = CreateCover(extension.GetDataStore().Offset.Dimension);
            }
        }

        //! Wywolane gdy rozszerzenie jest uruchamiane.
        /*! Wywolane gdy rozszerzenie jest uruchamiane. 
          Przepisuje dane z okien dialogowych do wewnetrznego
          systemu danych i uruchamia generator.*/
        public override void OnRun()
        {
            WallCornerExtension extension = (WallCornerExtension)ThisExtension;
            // Values flow the opposite way from OnCreate, from the API objects back into the
            // store.
            extension.GetDataStore().CornerBars.StartLength = extension.GetHorizontalBars().LengthTypeM;
            extension.GetDataStore().CornerBars.EndLength = extension.GetHorizontalBars().LengthTypeS;
            extension.GetDataStore().CornerBars.StartOffset = extension.GetHorizontalBars().SpaceTypeM;
            extension.GetDataStore().CornerBars.EndOffset = extension.GetHorizontalBars().SpaceTypeS;

            switch (extension.GetHorizontalBars().Type)
            {
                case REX.API.Reinforcement.WallCorner.HorizontalType.PerpendicularToFirstWall:
                    extension.GetDataStore().CornerBars.WallIndex = 0;
                    break;
                case REX.API.Reinforcement.WallCorner.HorizontalType.PerpendicularToSecondWall:
                    extension.GetDataStore().CornerBars.WallIndex = 1;
                    break;
                case REX.API.Reinforcement.WallCorner.HorizontalType.PerpendicularToJointBisectrixBothSides:
                    extension.GetDataStore().CornerBars.WallIndex = 2;
                    break;
                case REX.API.Reinforcement.WallCorner.HorizontalType.PerpendicularToJointBisectrixOneSide:
                    extension.GetDataStore().CornerBars.WallIndex = 3;
                    break;
            }

            extension.GetDataStore().Offset.IsEnabled = extension.GetLongitudinalBars().Checked;


            // StoreBar always clears the material label first. A null bar therefore leaves the bar
            // label and an empty material label, while a resolved bar with a non-empty name
            // replaces the bar label.
            StoreBar(extension.GetHorizontalBars().BarTypeM, ref extension.GetDataStore().CornerBars.WallLabel, ref extension.GetDataStore().CornerBars.BarLabel);
            StoreBar(extension.GetHorizontalBars().BarTypeS, ref extension.GetDataStore().CornerBars.MaterialLabel, ref extension.GetDataStore().CornerBars.SecondaryMaterialLabel);
            StoreBar(extension.GetLongitudinalBars().Bar, ref extension.GetDataStore().Offset.LayoutName, ref extension.GetDataStore().Offset.ElementName);


            // StoreCover leaves all four outputs unchanged when the cover is null.
            StoreCover(extension.GetHorizontalBars().CoverFisrtWall, ref extension.GetDataStore().CornerBars.DimensionSelection, 
                ref extension.GetDataStore().CornerBars.LengthA, ref extension.GetDataStore().CornerBars.DimensionLabel, ref extension.GetDataStore().CornerBars.MaterialIndex);
            StoreCover(extension.GetHorizontalBars().CoverSecondWall, ref extension.GetDataStore().CornerBars.SecondaryDimensionSelection,
                ref extension.GetDataStore().CornerBars.LengthB, ref extension.GetDataStore().CornerBars.SecondaryDimensionLabel, ref extension.GetDataStore().CornerBars.SecondaryMaterialIndex);
            StoreCover(extension.GetLongitudinalBars().Cover, ref extension.GetDataStore().Offset.Dimension,
                ref extension.GetDataStore().Offset.Offset, ref extension.GetDataStore().Offset.MaterialName, ref extension.GetDataStore().Offset.Position);

            FillSessionSpecs();
            // Validation runs only after every value has been copied in, and before the generator
            // starts.
            extension.GetDataStore().General.Validate();
            extension.GetDataStore().Offset.Validate();
            extension.GetDataStore().CornerBars.Validate();
            //odpalenie wewnetrznego generatora
            ShowProgress = true;
            // Progress is shown only while the base generator runs and is switched off again
            // afterwards.
            base.OnRun();
            ShowProgress = false;
        }


        //! Obsluga dialogow.
        /*! Tworzy interfejs uzytkownika.*/
        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
        }


        //! Dane wyslane do okna edytora danych.
        /*! Wywolane gdy dane wyslane do okna edytora danych.*/
        public override void OnDataBack()
        {
            base.OnDataBack();
        }

        /// <summary>
        /// Counts calls and advances the host progress bar once every ProgressSteps calls. With
        /// ProgressSteps 5, the fifth, tenth and fifteenth calls each call Step and add one to
        /// OldCount.
        /// </summary>
        private void StepProgress(Autodesk.Revit.Elements.Rebar rebar)
        {
            REXExtension extension = ThisExtension;

            ++NowCount;
            if (NowCount == ProgressSteps)
            {
                ++OldCount;
                NowCount = 0;
                extension.System.SystemBase.Tools.Prograss.Step();
            }
        }

        void FinishProgress()
        {
            // WallBars.Count is taken as the total number of steps. With 4 walls and OldCount 1,
            // Position grows by 3.
            if (OldCount != WallBars.Count)
            {
                int value = WallBars.Count - OldCount;
                REXExtension extension = ThisExtension;
                extension.System.SystemBase.Tools.Prograss.Position += value;
            }

            // Only OldCount is reset here; NowCount keeps its value.
            OldCount = 0;
        }

        void ResetState()
        {
            // Progress is finished before WallBars is cleared, because FinishProgress reads its
            // count.
            FinishProgress();

            Builder.Clear();


            WallBars.Clear();

            ClearRebarLists();
        }


        private bool IsSelectionValid(List<Object> elements)
        {
            // Only Wall objects are kept, and AddWallIfAbsent keeps each wall once; other element
            // types in the list are ignored.
            List<Autodesk.Revit.Elements.Wall> walls = new List<Autodesk.Revit.Elements.Wall>();
            foreach (Object element in elements)
                if (element is Autodesk.Revit.Elements.Wall)
                    AddWallIfAbsent(walls, (Autodesk.Revit.Elements.Wall)element);
            // State is reset before building, so WallBars holds only the walls of this selection.
            ResetState();
            return BuildWallBars(walls);
        }

        void InitListRebar(List<Object> elements)
        {
            WallCornerExtension ext = (WallCornerExtension)ThisExtension;

            if (IsSelectionValid(elements))
            {
                // Parameter states are captured per wall before any parameters are loaded, and are
                // reapplied together by ApplyParameterStates at the end.
                REXParameter.ParameterState[] states = new REXParameter.ParameterState[WallBars.Count];
                // idList holds every wall id in WallBars order and keys the data store records, so
                // index i below matches WallBars[i].
                List<int> idList = new List<int>();
                foreach (WallBarItem wall in WallBars)
                    idList.Add(wall.GetRevitElement().Id.Value);

                for (int i = 0; i < WallBars.Count; ++i)
                {
                    Element rebar = WallBars[i].GetRevitElement();
                    states[i] = ext.Revit.Parameters.State(rebar);

                    System.Collections.Generic.List<Element> hostElements = new System.Collections.Generic.List<Element>();
                    List<string> extensionIds = ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(rebar, ref hostElements);
                    // Parameters are loaded from the host only for bars tagged with this
                    // extension's name; others get a new record of the joint, as the dialog's
                    // start gives them.
                    if (extensionIds.Contains(ThisApplication.Context2.Extension.Name))
                    {
                        ext.Revit.Parameters.LoadFromHost(rebar);
                    }
                    else
                        ext.GetDataStore().AddRecord(idList);
                    // RestoreRecord runs for every wall, whether its data came from the host or
                    // from a newly added record.
                    ext.GetDataStore().RestoreRecord(idList, i);
                }

                ApplyParameterStates(states);

            }

        }

        //! Przygotowuje dane dzialania ekstenszen poprzedzajaccy wykonanie geometri.
        /*! Zwraca komunikaty bledow przygotowania danych.*/
        List<string> ExecuteCreate(WallCornerExtension extension)
        {
            //Pobranie listy bledow.
            List<ErrorItem> group1 = Builder.GetValidator().GetErrors();
            // group2 is processed first, then group1. Each error's message is appended, and the
            // first one for which GetErrorMessage returns true ends the list. With errors A and B
            // where only B returns true, the result is [A's message, B's message].
            List<ErrorItem> group2 = Builder.GetValidator().GetErrors();

            List<string> result = new List<string>();
            for (int i = 0; i < group2.Count; i++)
            {
                string message = "";
                bool ok = extension.GetErrorMessage(group2[i], out message);
                result.Add(message);

                if (ok)
                {
                    return result;
                }
            }


            for (int i = 0; i < group1.Count; i++)
            {
                string message = "";
                bool ok = extension.GetErrorMessage(group1[i], out message);
                result.Add(message);

                if (ok)
                {
                    return result;
                }
            }

            // "Error" is added when no validator error was reported, so the caller always gets at
            // least one message.
            if (result.Count == 0)
            {
                result.Add("Error");
            }
            return result;
        }

        private void StoreBar(REX.API.Reinforcement.Rebar bar, ref string barName, ref string materialName)
        {
            materialName = "";
            if (null != bar)
            {
                MaterialSteel REXsteel = bar.MaterialBar as MaterialSteel;
                BarTypeInfo steel = new BarTypeInfo();
                if (null != REXsteel)
                {
                    steel.DampingRatio = REXsteel.DampingRatio;
                    steel.MinimumTensileStress = REXsteel.MinimumTensilStress;
                    steel.MinimumYieldStress = REXsteel.MinimumYieldStress;
                    steel.SetName(REXsteel.Name);
                    steel.SetPoissonRatio(REXsteel.PoissonRatio);
                    steel.ReductionFactor = REXsteel.ReductionFactor;
                    steel.ShearModulus = REXsteel.ShearModulus;
                    steel.SetThermalExpansionCoeff(REXsteel.ThermalExpansionCoeff);
                    steel.SetUnitWeight(REXsteel.UnitWeight);
                    steel.YoungModulus = REXsteel.YoungModulus;
                }
                else
                {
                    // A bar material that is not MaterialSteel gives the bar geometry a null
                    // material.
                    steel = null;
                }
                // bar.BendDiameter is passed as each of the three diameter arguments of
                // BarGeometry.
                BarGeometry geometry = new BarGeometry(bar.BendDiameter,
                   bar.BendDiameter, bar.BendDiameter, steel);
                BarEntry entry = new BarEntry(bar.Name,
                    bar.Diameter, geometry);

                // The builder finds a bar type matching the entry, and UnitConverter resolves it
                // against the Revit document. Only the first geometry's material is read.
                BarEntry found = UnitConverter.ResolveBar(RevitDocument, Builder.FindBarType(entry));
                if (found.GetGeometryCount() > 0)
                {
                    BarGeometry firstGeometry = found.GetGeometry(0);
                    if (null != firstGeometry.GetMaterial())
                    {
                        materialName = firstGeometry.GetMaterial().GetName();
                    }
                }
                if (found.GetName() != "")
                    barName = found.GetName();
            }
        }

        private void StoreHook(REX.API.Reinforcement.Hook hook, ref string hookName)
        {
            // A null hook, or a resolved hook type with an empty name, leaves hookName unchanged.
            if (null != hook)
            {
                CoverOption option = new CoverOption(hook.Name, hook.Angle, hook.LengthFactory);
                CoverOption found = UnitConverter.ResolveHook(Builder.GetOrCreateHookType(option, RebarStyle.Standard));
                if (found.GetName() != "")
                    hookName = found.GetName();
            }

        }

        private void StoreObtuseHook(REX.API.Reinforcement.Hook hook, ref string hookName)
        {
            if (null != hook)
            {
                double rightAngle = System.Math.PI / 2;
                double straightAngle = System.Math.PI;
                // Accepts angles from a right angle up to a straight angle, with both ends matched
                // within 0.00001 radians. For example PI/2, 3*PI/4 and PI pass, while PI/3 does
                // not.
                if (rightAngle < hook.Angle && hook.Angle < straightAngle
                    || System.Math.Abs(rightAngle - hook.Angle) < 0.00001 || System.Math.Abs(straightAngle - hook.Angle) < 0.00001)
                {
                    CoverOption option = new CoverOption(hook.Name, hook.Angle, hook.LengthFactory);
                    CoverOption found = UnitConverter.ResolveHook(Builder.GetOrCreateHookType(option, RebarStyle.Standard));
                    if (found.GetName() != "")
                        hookName = found.GetName();
                }
            }

        }

        private void StoreCover(REX.API.Reinforcement.Cover cover, ref LabeledDistance storedCover, ref double distance, ref string coverName, ref int coverIndex)
        {
            if (null != cover)
            {
                // The cover is looked up by name among the store's dimensions, with -1 as the
                // second argument.
                LabeledDistance found = ((WallCornerExtension)ThisExtension).GetDataStore().FindDimensionByName(cover.Name, -1);
                if (null != found)
                {
                    storedCover = found;
                    distance = found.Distance;
                    coverName = found.Text;
                    coverIndex = ((WallCornerExtension)ThisExtension).GetDataStore().IndexOfDimension(found.Text);
                }
                else
                {
                    // With no stored dimension of that name, the cover's own distance is kept,
                    // with an empty name and index -1.
                    storedCover = null;
                    distance = cover.Distance;
                    coverName = "";
                    coverIndex = -1;
                }
            }
        }

        private REX.API.Reinforcement.Rebar CreateRebar(BarEntry entry, BarGeometry geometry)
        {
            REX.API.Reinforcement.Rebar rebar = null;
            if (null != entry && null != geometry)
            {
                // Material is copied only when the geometry's material is a BarTypeInfo.
                BarTypeInfo steel1 = (null != geometry.GetMaterial() ? geometry.GetMaterial() as BarTypeInfo : null);
                MaterialSteel steel = null;
                if (null != steel1)
                {
                    steel = new MaterialSteel();
                    steel.DampingRatio = steel1.DampingRatio;
                    steel.MinimumTensilStress = steel1.MinimumTensileStress;
                    steel.MinimumYieldStress = steel1.MinimumYieldStress;
                    steel.PoissonRatio = steel1.GetPoissonRatio();
                    steel.ReductionFactor = steel1.ReductionFactor;
                    steel.ShearModulus = steel1.ShearModulus;
                    steel.ThermalExpansionCoeff = steel1.GetThermalExpansionCoeff();
                    steel.UnitWeight = steel1.GetUnitWeight();
                    steel.YoungModulus = steel1.YoungModulus;
                    steel.Name = steel1.GetName();
                    // A material whose name equals the FormTypeMaterialNull text is dropped, so
                    // the rebar gets no material.
                    if (steel1.GetName() == REX.DReinfWallCorner.Resources.Strings.Texts.FormTypeMaterialNull())
                        steel = null;
                }
                rebar = new REX.API.Reinforcement.Rebar();
                rebar.Name = entry.GetName();
                rebar.Diameter = entry.GetDiameter();
                rebar.BendDiameter = geometry.GetBendDiameter();
                rebar.MaterialBar = steel;
            }
            // Null when either the entry or the geometry is missing.
            return rebar;
        }
        private REX.API.Reinforcement.Hook CreateHook(CoverOption option)
        {
            REX.API.Reinforcement.Hook hook = null;
            // A null option gives a null hook.
            if (null != option)
            {
                hook = new REX.API.Reinforcement.Hook();
                hook.Name = option.GetName();
                hook.Angle = option.GetAngle();
                hook.LengthFactory = option.GetLengthFactor();
            }
            return hook;
        }
        private REX.API.Reinforcement.Cover CreateCover(LabeledDistance distance)
        {
            REX.API.Reinforcement.Cover cover = null;
            if (null != distance)
            {
                cover = new REX.API.Reinforcement.Cover();
                // The cover carries the stored dimension's text as its name; StoreCover looks that
                // name up later to find the stored entry again.
                cover.Name = distance.Text;
                cover.Distance = distance.Distance;
            }
            return cover;
        }
    }
}
