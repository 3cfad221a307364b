/*
 * Collects reinforced-concrete beams from the Revit selection and hands them to a RebarProcessor.
 * It also holds two small helpers: a cached resource manager and a record of bend diameters with
 * their steel material. RebarSelector captures the active document and its selection when it is
 * constructed; SetSelection or the id-list constructor can swap that selection for elements looked
 * up by integer id. TrySelectRebars then walks the selection and gathers concrete beams,
 * de-duplicated by id. It loads them into the processor, appends their ids and type names for the
 * caller, runs processing and shows the processor's errors. ClearState resets the processor and
 * both rebar lists between runs.
 */
using System;
using System.Collections.Generic;

using RobotReinforcementExtension;
using Autodesk.Revit.Parameters;
using aLhRkBPcBg8KjvEHj8y;
using KFm8UgPwAWveVvNC2Au;
using ie83W2PeR2Qd344yr5l;

namespace Resources2
{
    /// <summary>
    /// Keeps a single static Manager for the whole process, created on the first LoadManager call
    /// and returned by every later call.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    class ResourceLoader
    {
        /// <summary>
        /// Получить Менеджер работы с ресурсами
        /// </summary>
        public static Autodesk.Common.AResourcesControl.Manager GetManager()
        {
            // Requests namespace "res" in language 1, but only the first call to any of these
            // methods decides what is loaded. The cached manager is returned afterwards whatever
            // is asked.
            return LoadManager("res", 1L);
        }

        /// <summary>
        /// Получить Менеджер работы с ресурсами
        /// </summary>
        public static Autodesk.Common.AResourcesControl.Manager GetManagerForLanguage(long language)
        {
            // The language takes effect only if no manager exists yet. For example,
            // GetManagerForLanguage(2) after GetManager() returns the language-1 manager already
            // cached.
            return LoadManager("res", language);
        }

        /// <summary>
        /// Получить Менеджер работы с ресурсами
        /// </summary>
        public static Autodesk.Common.AResourcesControl.Manager LoadManager(string _namespace, long language)
        {
            // Once a manager is cached, both _namespace and language are ignored on all later
            // calls.
            if (manager == null)
            {
                manager = new Autodesk.Common.AResourcesControl.Manager(GetAssembly(), language, _namespace);
                // If the requested language fails to load, the manager switches to language 1 and
                // loads again. The result of that second Load is not checked, so the manager is
                // cached either way.
                if (!manager.Loaded())
                {
                    manager.Language = 1L;
                    manager.Load();
                }
            }
            return manager;
        }

        static ResourceLoader()
        {
        }

        public ResourceLoader()
        {
        }

        /// <summary>
        /// Shared cache for LoadManager; null until the first call creates it.
        /// </summary>
        private static Autodesk.Common.AResourcesControl.Manager manager;

        /// <summary>
        /// Сборка ресурсов, с помощью которой осуществляется управление
        /// </summary>
        public static System.Reflection.Assembly GetAssembly()
        {
            // With no assembly set, resources come from the executing assembly.
            if (assembly == null)
            {
                return System.Reflection.Assembly.GetExecutingAssembly();
            }
            return assembly;
        }

        /// <summary>
        /// Сборка ресурсов, с помощью которой осуществляется управление
        /// </summary>
        public static void SetAssembly(System.Reflection.Assembly value)
        {
            // GetAssembly is read only when the manager is first created, so this must be called
            // before the first LoadManager to have any effect.
            assembly = (value);
        }



        private static System.Reflection.Assembly assembly;
    }
}

namespace RebarGeometry
{
    /// <summary>
    /// Holds the general, hook and stirrup bend diameters together with the bar's steel material,
    /// and compares them with a small tolerance.
    /// </summary>
    class BendSettings
    {
        /// <summary>Диаметр гибки [23.2]</summary>
        private double bendDiameter;
        /// <summary>Диаметр гибки крюков [23.2]</summary>
        private double bendHookDiameter;
        /// <summary>Диаметр гибки хомутов [23.2]</summary>
        private double bendStirrupDiameter;
        /// <summary>
        /// Материал стержня.
        /// </summary>
        private SteelType material;

        #region Служебные элементы

        /// <summary>
        /// Zero diameters and a plain SteelType are the starting state until the setters fill them
        /// in.
        /// </summary>
        public BendSettings()
        {
            bendDiameter = 0;
            bendHookDiameter = 0;
            bendStirrupDiameter = 0;
            material = new SteelType();
        }

        public BendSettings(BendSettings BarParam)
        {
            bendDiameter = BarParam.GetBendDiameter();
            bendHookDiameter = BarParam.GetBendHookDiameter();
            bendStirrupDiameter = BarParam.GetBendStirrupDiameter();
            // The material is rebuilt through the copy constructor of the first match in the order
            // SteelTypeD, SteelTypeB, SteelTypeI, falling back to SteelType. The copy therefore
            // gets a new material object rather than sharing the source's.
            SteelTypeI b = BarParam.GetMaterial() as SteelTypeI;
            SteelTypeB g = BarParam.GetMaterial() as SteelTypeB;
            SteelTypeD d = BarParam.GetMaterial() as SteelTypeD;
            if (null != d)
            {
                material = new SteelTypeD(d);
            }
            else if (null != g)
            {
                material = new SteelTypeB(g);
            }
            else if (null != b)
            {
                material = new SteelTypeI(b);
            }
            else
            {
                material = new SteelType(BarParam.GetMaterial());
            }
        }

        /// <summary>
        /// Unlike the copy constructor, this stores the given material reference as is, so later
        /// changes to that object show through this instance; SetMaterial behaves the same way.
        /// </summary>
        public BendSettings(double bendDiam, double bendHookDiam, double bendStirrupDiameter, SteelType material)
        {
            bendDiameter = bendDiam;
            bendHookDiameter = bendHookDiam;
            this.bendStirrupDiameter = bendStirrupDiameter;
            this.material = material;
        }

        static BendSettings()
        {
        }


        /// <summary>Стальной материал</summary>
        public SteelType GetMaterial()
        {
            return material;
        }

        /// <summary>Стальной материал</summary>
        public void SetMaterial(SteelType value)
        {
            material = (value);
        }

        /// <summary>Диаметр гибки [23.2]</summary>
        public double GetBendDiameter()
        {
            return bendDiameter;
        }

        /// <summary>Диаметр гибки [23.2]</summary>
        public void SetBendDiameter(double value)
        {
            bendDiameter = (value);
        }

        /// <summary>Диаметр гибки крюков [23.2]</summary>
        public double GetBendHookDiameter()
        {
            return bendHookDiameter;
        }

        /// <summary>Диаметр гибки крюков [23.2]</summary>
        public void SetBendHookDiameter(double value)
        {
            bendHookDiameter = (value);
        }

        /// <summary>Диаметр гибки хомутов [23.2]</summary>
        public double GetBendStirrupDiameter()
        {
            return bendStirrupDiameter;
        }

        /// <summary>Диаметр гибки хомутов [23.2]</summary>
        public void SetBendStirrupDiameter(double value)
        {
            bendStirrupDiameter = (value);
        }


        /// <summary>
        /// Each diameter must match within an absolute 1e-05. For example, 12.0 and 12.000005 are
        /// equal, but 12.0 and 12.00002 are not. Materials are then compared with the != that
        /// SteelType provides. The casts to object keep the null tests from calling back into this
        /// operator.
        /// </summary>
        public static bool operator ==(BendSettings l, BendSettings r)
        {
            if ((object)l != null && (object)r != null)
            {
                if (Math.Abs(l.GetBendDiameter() - r.GetBendDiameter()) > 1e-05)
                {
                    return false;
                }
                if (Math.Abs(l.GetBendHookDiameter() - r.GetBendHookDiameter()) > 1e-05)
                {
                    return false;
                }
                if (Math.Abs(l.GetBendStirrupDiameter() - r.GetBendStirrupDiameter()) > 1e-05)
                {
                    return false;
                }
                if (l.GetMaterial() != r.GetMaterial())
                {
                    return false;
                }
            }
            // Exactly one null operand gives false; two nulls fall through to true.
            if ((object)l == null && (object)r != null)
            {
                return false;
            }
            if ((object)l != null && (object)r == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Defined as the negation of ==, so it shares its tolerance and null rules.
        /// </summary>
        public static bool operator !=(BendSettings l, BendSettings r)
        {
            if (l == r)
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}

namespace RebarSelection
{
    /// <summary>
    /// Finds concrete beams among the selected elements and runs them through a RebarProcessor;
    /// heightRebars and widthRebars are only reset here, through ClearState.
    /// </summary>
    class RebarSelector : REX.Common.REXExtensionObject
    {
        private const double Epsilon = (0.00001);
        private const double Tolerance = (0.0001);

        /// <summary>
        /// Коллеция дискретных рабочих стрежней, направленных по высоте сечения
        /// </summary>
        private List<Autodesk.Revit.Elements.Rebar> heightRebars;

        /// <summary>
        /// Коллеция дискретных рабочих стрежней, направленных по ширине сечения
        /// </summary>
        private List<Autodesk.Revit.Elements.Rebar> widthRebars;

        /// <summary>
        /// Коллекция элементов документа
        /// </summary>
        private Autodesk.Revit.ElementIterator documentElements;

        /// <summary>
        /// Список отмеченных элементов документа
        /// </summary>
        private Autodesk.Revit.ElementSet selectedElements;

        /// <summary>
        /// Документ Revit
        /// </summary>		
        private Autodesk.Revit.Document document;

        /// <summary>
        /// Подпрограмма, определяющая дискретную арматуру.
        /// </summary>
        private RebarProcessor rebarProcessor;

        /// <summary>
        /// Объект-указатель на комманду для диалога 
        /// </summary>
        Autodesk.Revit.ExternalCommandData commandData;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="Extension">родительский класс</param>
        public RebarSelector(REX.Common.REXExtension Extension)
            : base(Extension)
        {
            // Document, element iterator and selection are captured once here. Later changes to
            // the Revit selection are not seen unless SetSelection is called.
            commandData = Extension.Revit.CommandData();
            documentElements = commandData.Application.ActiveDocument.Elements;
            selectedElements = commandData.Application.ActiveDocument.Selection.Elements;
            document = commandData.Application.ActiveDocument;

            heightRebars = new List<Autodesk.Revit.Elements.Rebar>();
            widthRebars = new List<Autodesk.Revit.Elements.Rebar>();
            // Each selector owns its own processor, built with default options.
            rebarProcessor = new RebarProcessor
                (Extension, ProcessOptions.Default);
        }

        /// <summary>
        /// Конструктор класса. 
        /// </summary>
        /// <param name="Extension">родительский класс</param>
        /// <param name="ElementIDs">список отмеченных элементов документа</param>
        public RebarSelector(REX.Common.REXExtension Extension, List<int> ElementIDs)
            : base(Extension)
        {
            commandData = Extension.Revit.CommandData();
            documentElements = commandData.Application.ActiveDocument.Elements;

            //Если определен список отмеченных элементов, то создаем список 
            //на основе заданного пользователем списка ID элементов;
            // а в противном случае создаем на основе отмеченных элементов
            //активного документа :
            selectedElements = commandData.Application.ActiveDocument.Selection.Elements;
            // An empty id list keeps the document's current selection; a non-empty one replaces it
            // with the elements whose ids match, and ids with no element are dropped.
            if (ElementIDs.Count > 0)
            {
                selectedElements = GetElementSet(ElementIDs);
            }
            document = commandData.Application.ActiveDocument;

            heightRebars = new List<Autodesk.Revit.Elements.Rebar>();
            widthRebars = new List<Autodesk.Revit.Elements.Rebar>();
            rebarProcessor = new RebarProcessor
                (Extension, ProcessOptions.Default);
        }

        static RebarSelector()
        {
        }

        /// <summary>
        /// Инициализировать список отмеченных дискретно рабочих стержней
        /// </summary>
        public void ClearState()
        {
            // Empties the processor and both rebar lists so a following run starts from nothing.
            rebarProcessor.Clear();
            heightRebars.Clear();
            widthRebars.Clear();
        }

        public void SetSelection(List<int> elementIds)
        {
            // An empty id list, or one with no matching elements, gives an empty set, so
            // HasSelection then returns false.
            selectedElements = GetElementSet(elementIds);
        }

        public bool HasSelection()
        {
            //Если ничего не выбрано 
            if (selectedElements.Size == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Определить наличие арматуры в сечении.
        /// </summary>
        /// <param name="hasRebarTypes">Признак наличия типов стержней и крюков</param>
        /// <param name="elementIds">Список ID отобранных элементов</param>
        /// <returns></returns>
        public bool TrySelectRebars(out bool hasRebarTypes, ref List<int> elementIds)
        {
            #region инициализация переменных

            //Отобранные элементы
            List<Autodesk.Revit.Elements.FamilyInstance> beams = new List<Autodesk.Revit.Elements.FamilyInstance>();
            // Assigned before the early return because an out parameter must be set on every path;
            // with nothing selected the caller sees true here.
            hasRebarTypes = true;

            //Если ничего не выбрано 
            if (selectedElements.Size == 0)
                return false;

            rebarProcessor.Clear();
            #endregion

            #region Перебор выбранных элементов документа

            // A beam can be reached three ways: selected directly, as a direct member of a
            // selected group (nested groups are not opened), or as the host of a selected rebar.
            // All routes go through AddConcreteElement, so each beam is kept once.
            foreach (var element in selectedElements) 
            {
                Autodesk.Revit.Elements.FamilyInstance instance = element as Autodesk.Revit.Elements.FamilyInstance;
                if (null != instance && instance.StructuralType == Autodesk.Revit.Structural.Enums.StructuralType.Beam) 
                {
                    AddConcreteElement(beams, instance);
                }

                Autodesk.Revit.Elements.Group group = element as Autodesk.Revit.Elements.Group;
                if (null != group)
                {
                    foreach (Autodesk.Revit.Element member in group.Members)
                    {
                        instance = member as Autodesk.Revit.Elements.FamilyInstance;
                        if (null != instance)
                        {
                            if (instance.StructuralType == Autodesk.Revit.Structural.Enums.StructuralType.Beam)
                            {
                                AddConcreteElement(beams, instance);
                            }
                        }
                    }

                }
                
                //Если выбран стержень
                Autodesk.Revit.Elements.Rebar rebar = element as Autodesk.Revit.Elements.Rebar;
                if (null != rebar)
                {
                    Autodesk.Revit.ElementId hostId = rebar.Host.Id;
                    // The host is resolved through the document by id, and kept only if it is a
                    // family instance whose structural type is Beam.
                    instance = document.get_Element(ref hostId) as Autodesk.Revit.Elements.FamilyInstance;
                    if (null != instance)
                    {
                        if (instance.StructuralType == Autodesk.Revit.Structural.Enums.StructuralType.Beam)
                        { AddConcreteElement(beams, instance); }
                    }
                }
            }
            #endregion

            if (beams.Count != 0)
            {
                rebarProcessor.Clear();
                for (int i = 0; i <= beams.Count - 1; i++)
                {
                    if (IsReinforcingMaterial(beams[i]))
                    {
                        // Each concrete beam is registered with the processor. Its id is appended
                        // to the caller's list, which is not cleared first, and its type name is
                        // added to the extension's element names when the parameter exists.
                        rebarProcessor.AddElement(beams[i]);

                        int id = beams[i].Id.Value;
                        elementIds.Add(id);
                        Autodesk.Revit.Parameter nameParameter =
                            beams[i].Symbol.get_Parameter(BuiltInParameter.SYMBOL_NAME_PARAM);
                        if (null != nameParameter)
                        {
                            
                            (ThisExtension as RobotDesignExtension).GetDataStore().RobotData.RobotSettings.ElementNames.Add(
                            nameParameter.AsString());
                        }
                    }
                }

                // Zero here means no collected beam passed the material test, and the method
                // returns false without processing.
                if (rebarProcessor.GetElementCount() != 0)
                {

                    #region Проверка наличия профилей и крюков

                    // The document must have at least one rebar bar type and at least one hook
                    // type; otherwise hasRebarTypes is false.
                    hasRebarTypes = (document.RebarBarTypes.Size > 0 &&
                          document.RebarHookTypes.Size > 0);

                    // Process is evaluated before the && test, so it runs even when the types are
                    // missing; the result is true only if both processing succeeds and the types
                    // exist.
                    bool result = rebarProcessor.Process(true, PlacementMode.Default) && hasRebarTypes;

                    #endregion //-----------------------------------

                    #region Инициализация лога

                    (ThisExtension as RobotDesignExtension).ShowErrors(rebarProcessor.GetErrors());
                    (ThisExtension as RobotDesignExtension).ShowErrors(rebarProcessor.GetErrors());

                    #endregion



                    // Errors are shown before returning, whether the result is true or false.
                    return result;
                }
                return false;


            }
            // Reached when the selection held no concrete beam by any of the three routes.
            return false;
        }
        /// <summary>
        /// Вспомогательный метод 
        /// </summary>
        /// <param name="elements">List<Autodesk.Revit.Elements.FamilyInstance></param>
        /// <param name="element">Autodesk.Revit.Elements.FamilyInstance</param>
        private void AddConcreteElement(List<Autodesk.Revit.Elements.FamilyInstance> elements, Autodesk.Revit.Elements.FamilyInstance element)
        {
            // Duplicates are found by a linear scan on Id.Value and rejected before the material
            // test. Adding n beams therefore costs about n²/2 comparisons.
            foreach (Autodesk.Revit.Elements.FamilyInstance existing in elements)
            { 
                if (existing.Id.Value==element.Id.Value)
                    return;
            }
            // Only Concrete and PrecastConcrete instances are collected; steel or other materials
            // are ignored.
            if (element.Material == Autodesk.Revit.Structural.Enums.Material.Concrete ||
                element.Material == Autodesk.Revit.Structural.Enums.Material.PrecastConcrete) 
            { elements.Add(element); }
        }

        /// <summary>
        /// Treats concrete and precast concrete as reinforceable; every other material returns
        /// false.
        /// </summary>
        protected bool IsReinforcingMaterial(Autodesk.Revit.Elements.FamilyInstance instance)
        {
            if (instance.Material == Autodesk.Revit.Structural.Enums.Material.Concrete ||
                instance.Material == Autodesk.Revit.Structural.Enums.Material.PrecastConcrete)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Получить список выбранных ключей активного документа
        /// </summary>
        /// <param name="ElementIds"></param>
        /// <returns></returns>
        private Autodesk.Revit.ElementSet GetElementSet(List<int> ElementIds)
        {
            // Returns an empty set if walking the document throws, so HasSelection reads its Size.
            Autodesk.Revit.ElementSet ElementSet = null;
            try
            {
                ElementSet = new Autodesk.Revit.ElementSet();
                Autodesk.Revit.ElementIterator ei = commandData.Application.ActiveDocument.Elements;
                // Reset puts the iterator before the first element so the whole document is
                // scanned. Each element is checked with a linear Contains on the id list, so the
                // cost grows with elements times ids.
                ei.Reset();
                while (ei.MoveNext())
                {
                    // Items that are not Elements are skipped rather than causing a failure.
                    Autodesk.Revit.Element el = ei.Current as Autodesk.Revit.Element;
                    if (el != null && ElementIds.Contains(el.Id.Value))
                    {
                        ElementSet.Insert(el);
                    }
                }
            }
            catch (Exception)
            {
                return new Autodesk.Revit.ElementSet();
            }
            return ElementSet;
        }
    }
}
