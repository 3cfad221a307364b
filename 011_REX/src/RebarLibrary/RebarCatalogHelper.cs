/*
 * Moves rebar catalog data between Revit elements and the library's own data objects, in both
 * directions. The read methods take built-in parameter values from a bar type, a hook type or a
 * material and put them into RebarSpec, RebarHook and Material2 objects. When their input is null
 * they return an empty object or null. The create methods duplicate a base type, or add a new
 * material to the document, and write the catalog values back through the private
 * SetElementParameter overloads. All parameter access goes through the BuiltInParameter constants
 * at the top, so the reader and the writer of one value must use the same constant. A further set
 * of wrappers converts values between interface and base units through a context's REX units
 * service.
 */
using System;
using Autodesk.Revit;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Parameters;
using Autodesk.Revit.Structural.Enums;
using Autodesk.REX.Common;

namespace RebarLibrary
{
    using Material = Autodesk.Revit.Elements.Material;
    /// <summary>
    /// Every member is static and the constants below are the only shared data, so the methods can
    /// be called in any order. The create methods change the Revit document directly, and no
    /// transaction is opened here.
    /// </summary>
    internal static class RebarCatalogHelper
    {
        /// <summary>
        /// These cover parameters are written only by SetCoverTypeIds, through the ElementId
        /// overload, so each one receives the element id of a RebarCoverType.
        /// </summary>
        private const BuiltInParameter CoverExteriorFaceParameter = (BuiltInParameter)(-1013440);
        private const BuiltInParameter CoverInteriorFaceParameter = (BuiltInParameter)(-1013437);
        private const BuiltInParameter CoverOtherFaceParameter = (BuiltInParameter)(-1013439);
        private const BuiltInParameter CoverSlabBottomFaceParameter = (BuiltInParameter)(-1013438);
        private const BuiltInParameter CoverStirrupSideFaceParameter = (BuiltInParameter)(-1013435);
        private const BuiltInParameter CoverStirrupEndFaceParameter = (BuiltInParameter)(-1013436);

        /// <summary>
        /// The material parameters are read through GetDoubleParam in ReadMaterialData and
        /// ExtractMaterialData and written back by CreateMaterial. The concrete branches read the
        /// first seven constants. The steel branches read every constant except
        /// ConcreteCompressionParameter.
        /// </summary>
        private const BuiltInParameter ConcreteCompressionParameter = (BuiltInParameter)(-1140314);
        private const BuiltInParameter UnitWeightParameter = (BuiltInParameter)(-1140401);
        private const BuiltInParameter DampingRatioParameter = (BuiltInParameter)(-1140309);
        private const BuiltInParameter YoungModulusParameter = (BuiltInParameter)(-1140413);
        private const BuiltInParameter ShearModulusParameter = (BuiltInParameter)(-1140313);
        private const BuiltInParameter PoissonRatioParameter = (BuiltInParameter)(-1140412);
        private const BuiltInParameter ThermalExpansionParameter = (BuiltInParameter)(-1140415);
        private const BuiltInParameter MinimumYieldStressParameter = (BuiltInParameter)(-1140319);
        private const BuiltInParameter MinimumTensileStrengthParameter = (BuiltInParameter)(-1140318);

        /// <summary>
        /// Bar diameter and the bend diameters are read and written as doubles. The bar style
        /// parameter is compared as an element id value, and the hook style is written as an int.
        /// </summary>
        private const BuiltInParameter BarDiameterParameter = (BuiltInParameter)(-1017000);
        private const BuiltInParameter BarStyleParameter = (BuiltInParameter)(-1017002);
        private const BuiltInParameter BendDiameterParameter = (BuiltInParameter)(-1017010);
        private const BuiltInParameter HookBendDiameterParameter = (BuiltInParameter)(-1017019);
        private const BuiltInParameter HookAngleParameter = (BuiltInParameter)(-1017003);
        private const BuiltInParameter HookLengthParameter = (BuiltInParameter)(-1017004);
        private const BuiltInParameter HookStyleParameter = (BuiltInParameter)(-1017017);

        /// <summary>
        /// A bar type counts as Standard only when its bar style parameter holds this element id
        /// value. Any other value leaves the style at StirrupTie.
        /// </summary>
        private const int StandardStyleIdValue = -2009000;

        /// <summary>
        /// This interface type is passed to every units conversion call at the end of the class.
        /// </summary>
        private const Autodesk.REX.Common.REXInterfaceType UnitsInterfaceType = (Autodesk.REX.Common.REXInterfaceType)1;

        /// <summary>
        /// Writes the given cover types onto the element's cover parameters. A null cover leaves
        /// its parameters as they are instead of clearing them. The exterior cover is written to
        /// both the exterior and the interior face parameters. The result is always true, even when
        /// no parameter was found or writable.
        /// </summary>
        public static bool SetCoverTypeIds(Autodesk.Revit.Element element, Autodesk.Revit.Symbols.RebarCoverType exteriorCover, Autodesk.Revit.Symbols.RebarCoverType bottomCover, Autodesk.Revit.Symbols.RebarCoverType otherCover, Autodesk.Revit.Symbols.RebarCoverType sideCover, Autodesk.Revit.Symbols.RebarCoverType endCover)
        {
            // The ids start as default-constructed ElementIds and are replaced only for non-null
            // covers. Because every write below is guarded by the same null test, the default ids
            // are never written.
            Autodesk.Revit.ElementId exteriorId = new Autodesk.Revit.ElementId();
            Autodesk.Revit.ElementId bottomId = new Autodesk.Revit.ElementId();
            Autodesk.Revit.ElementId otherId = new Autodesk.Revit.ElementId();
            Autodesk.Revit.ElementId sideId = new Autodesk.Revit.ElementId();
            Autodesk.Revit.ElementId endId = new Autodesk.Revit.ElementId();

            if (exteriorCover != null) exteriorId = exteriorCover.Id;
            if (bottomCover != null) bottomId = bottomCover.Id;
            if (otherCover != null) otherId = otherCover.Id;
            if (sideCover != null) sideId = sideCover.Id;
            if (endCover != null) endId = endCover.Id;

            if (exteriorCover != null)
            {
                RebarCatalogHelper.SetElementParameter(element, CoverExteriorFaceParameter, exteriorId);
            }

            if (exteriorCover != null)
            {
                RebarCatalogHelper.SetElementParameter(element, CoverInteriorFaceParameter, exteriorId);
            }

            if (otherCover != null)
            {
                RebarCatalogHelper.SetElementParameter(element, CoverOtherFaceParameter, otherId);
            }

            if (bottomCover != null)
            {
                RebarCatalogHelper.SetElementParameter(element, CoverSlabBottomFaceParameter, bottomId);
            }

            if (sideCover != null)
            {
                RebarCatalogHelper.SetElementParameter(element, CoverStirrupSideFaceParameter, sideId);
            }

            if (endCover != null)
            {
                RebarCatalogHelper.SetElementParameter(element, CoverStirrupEndFaceParameter, endId);
            }
            return true;
        }

        /// <summary>
        /// Finds the element's first parameter that is of Material type and stored as an ElementId,
        /// writes the material's id into it and returns true at once. Any later material parameters
        /// stay unchanged. It returns false for a null element, for a null material, or when no
        /// such parameter exists.
        /// </summary>
        public static bool SetElementMaterial(Autodesk.Revit.Element element, Material material)
        {
            if (element != null)
            {
                foreach (Autodesk.Revit.Parameter param in element.Parameters)
                {
                    if (param.Definition.ParameterType == Autodesk.Revit.Parameters.ParameterType.Material &&
                        param.StorageType == StorageType.ElementId && material != null)
                    {
                        Autodesk.Revit.ElementId materialid = material.Id;
                        param.Set(ref materialid);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Scans the parameters for the first one that is of Material type and stored as an
        /// ElementId, looks that id up in the document and casts the result to Material. The result
        /// is null for a null element, when no parameter matches, or when the element found is not
        /// a Material.
        /// </summary>
        public static Material GetElementMaterial(Autodesk.Revit.Document document, Autodesk.Revit.Element element)
        {
            if (element != null)
            {
                foreach (Autodesk.Revit.Parameter param in element.Parameters)
                {
                    if (param.Definition.ParameterType == Autodesk.Revit.Parameters.ParameterType.Material &&
                        param.StorageType == StorageType.ElementId)
                    {
                        // Only the first matching parameter is used. The return inside the loop
                        // ends the search even when the cast gives null.
                        Autodesk.Revit.ElementId material_id = param.AsElementId();
                        Autodesk.Revit.Element material_elem = document.get_Element(ref material_id);
                        return material_elem as Autodesk.Revit.Elements.Material;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a catalog material from the material assigned to the element. Concrete gives a
        /// Materials2.MaterialState and steel gives a Materials.MaterialData2, both returned as
        /// MaterialData.Material2. A null element, or a material of neither kind, gives null. Any
        /// parameter missing on the material comes through as 0 from GetDoubleParam.
        /// </summary>
        public static MaterialData.Material2 ReadMaterialData(Autodesk.Revit.Document document, Autodesk.Revit.Element element)
        {
            if (null != element)
            {
                // GetElementMaterial is called here and again for the steel test. When the
                // material is not concrete, the parameter scan and the document lookup therefore
                // run twice.
                Autodesk.Revit.Elements.MaterialConcrete concrete = RebarCatalogHelper.GetElementMaterial(document, element) as
                  Autodesk.Revit.Elements.MaterialConcrete;

                if (null != concrete)
                {
                    // The concrete values go into Width, Weight, Height and Thickness plus the
                    // setter-backed fields. CreateMaterial reads those same fields back into the
                    // same parameters, so a change to this mapping must be made on both sides.
                    Materials2.MaterialState concreteData = new Materials2.MaterialState();

                    concreteData.Width = RebarCatalogHelper.GetDoubleParam(concrete,
                                                        ConcreteCompressionParameter);
                    concreteData.Weight = RebarCatalogHelper.GetDoubleParam(concrete,
                                                        UnitWeightParameter);
                    concreteData.SetDampingRatio(RebarCatalogHelper.GetDoubleParam(concrete,
                                                        DampingRatioParameter));
                    concreteData.Height = RebarCatalogHelper.GetDoubleParam(concrete,
                                                      YoungModulusParameter);
                    concreteData.Thickness = RebarCatalogHelper.GetDoubleParam(concrete,
                                                      ShearModulusParameter);
                    concreteData.SetPoissonRatio(RebarCatalogHelper.GetDoubleParam(concrete,
                                                      PoissonRatioParameter));
                    concreteData.SetThermalExpansion(RebarCatalogHelper.GetDoubleParam(concrete,
                                                    ThermalExpansionParameter));
                    // The name is taken from the concrete element itself, and CreateMaterial later
                    // requires it to be non-empty before it will add a material.
                    concreteData.SetName(concrete.Name);

                    return concreteData;
                }

                Autodesk.Revit.Elements.MaterialSteel steel = RebarCatalogHelper.GetElementMaterial(document, element) as
                   Autodesk.Revit.Elements.MaterialSteel;
                if (null != steel)
                {
                    // Poisson ratio and thermal expansion are first taken from the steel's X
                    // properties and then overwritten by the parameter values read further down,
                    // so the parameter values are the ones that stay. Density holds
                    // ReductionFactor.
                    Materials.MaterialData2 steelData = new Materials.MaterialData2();
                    steelData.SetPoissonRatio(steel.PoissonModulusX);
                    steelData.SetThermalExpansion(steel.ThermalExpansionCoefficientX);
                    steelData.Density = steel.ReductionFactor;

                    // Ambient, Diffuse, Roughness, Shininess and Specular receive unit weight,
                    // Young modulus, shear modulus and the two stress limits. The steel branch of
                    // CreateMaterial reads them back from these same fields.
                    steelData.Ambient = RebarCatalogHelper.GetDoubleParam(steel,
                                                   UnitWeightParameter);
                    steelData.SetDampingRatio(RebarCatalogHelper.GetDoubleParam(steel,
                                                   DampingRatioParameter));
                    steelData.Diffuse = RebarCatalogHelper.GetDoubleParam(steel,
                                                   YoungModulusParameter);
                    steelData.Roughness = RebarCatalogHelper.GetDoubleParam(steel,
                                                   ShearModulusParameter);
                    steelData.SetPoissonRatio(RebarCatalogHelper.GetDoubleParam(steel,
                                                   PoissonRatioParameter));
                    steelData.SetThermalExpansion(RebarCatalogHelper.GetDoubleParam(steel,
                                                   ThermalExpansionParameter));
                    steelData.Shininess = RebarCatalogHelper.GetDoubleParam(steel,
                                                    MinimumYieldStressParameter);
                    steelData.Specular = RebarCatalogHelper.GetDoubleParam(steel,
                                                    MinimumTensileStrengthParameter);
                    steelData.SetName(steel.Name);

                    return steelData;
                }
            }
            return null;
        }

        /// <summary>
        /// Does the same conversion as ReadMaterialData but starts from a Material already in hand,
        /// so there is no document lookup. The name comes from material.Name. For a null or
        /// unsupported material it returns a new empty Material2 instead of null, so the result is
        /// never null.
        /// </summary>
        public static MaterialData.Material2 ExtractMaterialData(Autodesk.Revit.Elements.Material material)
        {
            if (null != material)
            {
                Autodesk.Revit.Elements.MaterialConcrete concrete =
                   material as Autodesk.Revit.Elements.MaterialConcrete;

                if (null != concrete)
                {
                    // The field mapping matches the concrete branch of ReadMaterialData field for
                    // field, so the two methods yield equal data for the same concrete.
                    Materials2.MaterialState concreteData = new Materials2.MaterialState();

                    concreteData.Width = RebarCatalogHelper.GetDoubleParam(concrete,
                                                   ConcreteCompressionParameter);
                    concreteData.Weight = RebarCatalogHelper.GetDoubleParam(concrete,
                                                   UnitWeightParameter);
                    concreteData.SetDampingRatio(RebarCatalogHelper.GetDoubleParam(concrete,
                                                   DampingRatioParameter));
                    concreteData.Height = RebarCatalogHelper.GetDoubleParam(concrete,
                                                  YoungModulusParameter);
                    concreteData.Thickness = RebarCatalogHelper.GetDoubleParam(concrete,
                                                  ShearModulusParameter);
                    concreteData.SetPoissonRatio(RebarCatalogHelper.GetDoubleParam(concrete,
                                                 PoissonRatioParameter));
                    concreteData.SetThermalExpansion(RebarCatalogHelper.GetDoubleParam(concrete,
                                                 ThermalExpansionParameter));
                    concreteData.SetName(material.Name);

                    return concreteData;
                }
                Autodesk.Revit.Elements.MaterialSteel steel =
                    material as Autodesk.Revit.Elements.MaterialSteel;

                if (null != steel)
                {
                    // This mirrors the steel branch of ReadMaterialData, including the X property
                    // values that the parameter reads below then replace. Keep both methods in
                    // step when the mapping changes.
                    Materials.MaterialData2 steelData = new Materials.MaterialData2();
                    steelData.SetPoissonRatio(steel.PoissonModulusX);
                    steelData.SetThermalExpansion(steel.ThermalExpansionCoefficientX);
                    steelData.Density = steel.ReductionFactor;

                    steelData.Ambient = RebarCatalogHelper.GetDoubleParam(steel,
                                                    UnitWeightParameter);
                    steelData.SetDampingRatio(RebarCatalogHelper.GetDoubleParam(steel,
                                                    DampingRatioParameter));
                    steelData.Diffuse = RebarCatalogHelper.GetDoubleParam(steel,
                                                    YoungModulusParameter);
                    steelData.Roughness = RebarCatalogHelper.GetDoubleParam(steel,
                                                    ShearModulusParameter);
                    steelData.SetPoissonRatio(RebarCatalogHelper.GetDoubleParam(steel,
                                                    PoissonRatioParameter));
                    steelData.SetThermalExpansion(RebarCatalogHelper.GetDoubleParam(steel,
                                                    ThermalExpansionParameter));
                    steelData.Shininess = RebarCatalogHelper.GetDoubleParam(steel,
                                                     MinimumYieldStressParameter);
                    steelData.Specular = RebarCatalogHelper.GetDoubleParam(steel,
                                                     MinimumTensileStrengthParameter);
                    steelData.SetName(material.Name);

                    return steelData;
                }
            }
            return new MaterialData.Material2();
        }

        /// <summary>
        /// Turns a bar type into a RebarSpec that holds its name, its diameter and one
        /// BarParameters item carrying the bend diameter. No material is attached to the item. A
        /// null bar type gives an empty RebarSpec.
        /// </summary>
        public static RebarSpecs.RebarSpec ReadRebarBarData(Autodesk.Revit.Symbols.RebarBarType barType)
        {
            if (barType != null)
            {
                RebarSpecs.RebarSpec rebarSpec = new RebarSpecs.RebarSpec();
                RebarData2.BarParameters barParameters = new RebarData2.BarParameters();
                rebarSpec.SetFamilyName(barType.Name);

                // A missing diameter parameter leaves the spec's diameter at its default.
                // CreateRebarBarType refuses a spec whose diameter is 0.
                Autodesk.Revit.Parameter parameter = barType.get_Parameter(BarDiameterParameter);
                if (parameter != null) rebarSpec.SetDiameter(parameter.AsDouble());

                // The style starts as StirrupTie and becomes Standard only when the style
                // parameter's id value equals StandardStyleIdValue.
                Autodesk.Revit.Structural.Enums.RebarStyle style = Autodesk.Revit.Structural.Enums.RebarStyle.StirrupTie;
                parameter = barType.get_Parameter(BarStyleParameter);
                if (parameter.AsElementId().Value == StandardStyleIdValue)
                    style = Autodesk.Revit.Structural.Enums.RebarStyle.Standard;

                // For StirrupTie bars the bend diameter is read from the hook bend parameter, and
                // for Standard bars from the bend parameter. If the chosen parameter is absent,
                // BendDiameter keeps its default.
                if (style == Autodesk.Revit.Structural.Enums.RebarStyle.StirrupTie)
                    parameter = barType.get_Parameter(HookBendDiameterParameter);
                else parameter = barType.get_Parameter(BendDiameterParameter);

                if (parameter != null) barParameters.BendDiameter = parameter.AsDouble();

                // BendHookDiameter is copied from BendDiameter, so the item carries a single value
                // for both. CreateRebarBarType still writes the two to separate parameters.
                barParameters.BendHookDiameter = barParameters.BendDiameter;
                rebarSpec.AddItem(barParameters);
                return rebarSpec;
            }
            return new RebarSpecs.RebarSpec();
        }

        /// <summary>
        /// Works like ReadRebarBarData and also attaches the bar type's material, read through
        /// ReadMaterialData. That material is null when the bar type has no concrete or steel
        /// material.
        /// </summary>
        public static RebarSpecs.RebarSpec ReadRebarBarDataFromDocument(Autodesk.Revit.Document document, Autodesk.Revit.Symbols.RebarBarType barType)
        {
            if (barType != null)
            {
                RebarSpecs.RebarSpec rebarSpec = new RebarSpecs.RebarSpec();
                RebarData2.BarParameters barParameters = new RebarData2.BarParameters();
                // The material is read before the name and the diameters, so it is set whatever
                // the bar parameters below turn out to hold.
                barParameters.Material = RebarCatalogHelper.ReadMaterialData(document, barType);
                rebarSpec.SetFamilyName(barType.Name);

                Autodesk.Revit.Parameter parameter = barType.get_Parameter(BarDiameterParameter);
                if (parameter != null) rebarSpec.SetDiameter(parameter.AsDouble());

                Autodesk.Revit.Structural.Enums.RebarStyle style = Autodesk.Revit.Structural.Enums.RebarStyle.StirrupTie;
                parameter = barType.get_Parameter(BarStyleParameter);
                if (parameter.AsElementId().Value == StandardStyleIdValue)
                    style = Autodesk.Revit.Structural.Enums.RebarStyle.Standard;

                if (style == Autodesk.Revit.Structural.Enums.RebarStyle.StirrupTie)
                    parameter = barType.get_Parameter(HookBendDiameterParameter);
                else parameter = barType.get_Parameter(BendDiameterParameter);

                if (parameter != null) barParameters.BendDiameter = parameter.AsDouble();

                barParameters.BendHookDiameter = barParameters.BendDiameter;
                rebarSpec.AddItem(barParameters);
                return rebarSpec;
            }
            return new RebarSpecs.RebarSpec();
        }

        /// <summary>
        /// Turns a hook type into a RebarHook with its name, angle and length. A missing parameter
        /// leaves that field at its default. A null hook type gives an empty RebarHook.
        /// </summary>
        public static RebarHooks.RebarHook ReadRebarHookData(Autodesk.Revit.Symbols.RebarHookType hookType)
        {
            if (hookType != null)
            {
                RebarHooks.RebarHook hook = new RebarHooks.RebarHook();
                Autodesk.Revit.Parameter parameter = hookType.get_Parameter(HookAngleParameter);
                hook.SetFamilyName(hookType.Name);
                // An angle or length left at 0 here will make CreateRebarHookType skip this hook,
                // because it requires both to be non-zero.
                if (parameter != null) hook.SetAngle(parameter.AsDouble());

                parameter = hookType.get_Parameter(HookLengthParameter);
                if (parameter != null) hook.SetLength(parameter.AsDouble());
                return hook;
            }
            return new RebarHooks.RebarHook();
        }

        /// <summary>
        /// Duplicates the base cover type under the catalog name and sets its cover distance on the
        /// copy. When the name is empty or the distance is 0, it returns null without touching the
        /// document.
        /// </summary>
        public static Autodesk.Revit.Symbols.RebarCoverType CreateCoverType(Autodesk.Revit.Symbols.RebarCoverType baseCoverType, CoverDistances.CoverDistance coverDistance)
        {
            Autodesk.Revit.Symbols.RebarCoverType newRebarCover = null;
            if (coverDistance.GetFamilyName() != "" && coverDistance.Distance != 0)
            {
                // Any exception from the duplication or the assignment is replaced by a generic
                // exception whose message suggests a name clash. The original exception is not
                // passed on as the inner exception.
                try
                {
                    Autodesk.Revit.Symbol duplicate =
                      baseCoverType.Duplicate(coverDistance.GetFamilyName());

                    newRebarCover =
                      duplicate as Autodesk.Revit.Symbols.RebarCoverType;

                    newRebarCover.CoverDistance = coverDistance.Distance;
                }
                catch
                {
                    throw new System.Exception("Probably the name of cover already exist.");
                }
            }
            return newRebarCover;
        }

        /// <summary>
        /// Adds a concrete or a steel material to the document's material settings, chosen by
        /// MaterialType(): 0 selects concrete and the second tested value selects steel. It returns
        /// null for null data, a null or empty name, any other type, or when the add call returns
        /// null.
        /// </summary>
        public static Autodesk.Revit.Elements.Material CreateMaterial(Autodesk.Revit.Document document, MaterialData.Material2 materialData)
        {
            if (null != materialData && null != materialData.Name() && "" != materialData.Name())
            {
                // Exceptions from the add calls and the writes are rethrown as a generic exception
                // about an existing name, and the original error is dropped.
                try
                {
                    if (materialData.MaterialType() == 0)
                    {
                        Autodesk.Revit.Elements.MaterialConcrete concrete =
                          document.Settings.Materials.AddConcrete(materialData.Name());

                        if (concrete != null)
                        {
                            // The display settings are fixed: light grey, transparency 0,
                            // smoothness 50 and shininess 128. Only the structural values come
                            // from the catalog data.
                            concrete.Behavior = Autodesk.Revit.Enums.MaterialBehaviourType.Isotropic;
                            concrete.Color = new Autodesk.Revit.Color(192, 192, 192);
                            concrete.Transparency = 0;
                            concrete.Smoothness = 50;
                            concrete.Shininess = 128;

                            // The data is cast to the concrete data type to reach Width, Weight,
                            // Height and Thickness. The writes below reverse the concrete branch
                            // of ReadMaterialData.
                            Materials2.MaterialState concreteData =
                                  materialData as Materials2.MaterialState;
                            // Poisson ratio and thermal expansion are set through properties, so
                            // only the five parameters below go through SetElementParameter. A
                            // missing or read-only parameter is skipped without an error.
                            concrete.PoissonModulusX = concreteData.PoissonRatio();
                            concrete.ThermalExpansionCoefficientX = concreteData.ThermalExpansion();

                            SetElementParameter(concrete, ConcreteCompressionParameter,
                                concreteData.Width);

                            SetElementParameter(concrete, UnitWeightParameter,
                                 concreteData.Weight);

                            SetElementParameter(concrete, DampingRatioParameter,
                                 concreteData.DampingRatio());

                            SetElementParameter(concrete, YoungModulusParameter,
                                 concreteData.Height);

                            SetElementParameter(concrete, ShearModulusParameter,
                                 concreteData.Thickness);

                            return concrete;
                        }
                    }
                    else if (materialData.MaterialType() == dM1e3vLYhKV4dYvN6C0.MaterialField.Diameter)
                    {
                        Autodesk.Revit.Elements.MaterialSteel steel =
                                document.Settings.Materials.AddSteel(materialData.Name());

                        if (steel != null)
                        {
                            // The steel settings are the same as concrete except for the colour,
                            // which is white.
                            steel.Behavior = Autodesk.Revit.Enums.MaterialBehaviourType.Isotropic;
                            steel.Color = new Autodesk.Revit.Color(255, 255, 255);
                            steel.Transparency = 0;
                            steel.Smoothness = 50;
                            steel.Shininess = 128;

                            // ReductionFactor receives Density. This is the reverse of the read
                            // side, which stores ReductionFactor into Density.
                            Materials.MaterialData2 steelData =
                                materialData as Materials.MaterialData2;
                            steel.PoissonModulusX = steelData.PoissonRatio();
                            steel.ThermalExpansionCoefficientX = steelData.ThermalExpansion();
                            steel.ReductionFactor = steelData.Density;

                            // Six parameters are written for steel, reversing the field mapping
                            // used when reading. ConcreteCompressionParameter is not touched.
                            SetElementParameter(steel, UnitWeightParameter,
                                steelData.Ambient);

                            SetElementParameter(steel, MinimumYieldStressParameter,
                                steelData.Shininess);

                            SetElementParameter(steel, MinimumTensileStrengthParameter,
                                steelData.Specular);

                            SetElementParameter(steel, DampingRatioParameter,
                                steelData.DampingRatio());

                            SetElementParameter(steel, YoungModulusParameter,
                                steelData.Diffuse);

                            SetElementParameter(steel, ShearModulusParameter,
                                 steelData.Roughness);
                            return steel;
                        }
                    }
                }
                catch
                {
                    throw new System.Exception("Probably the name of material already exist.");
                }
            }
            return null;
        }

        /// <summary>
        /// Duplicates the base bar type under the spec's family name, then writes the bar diameter
        /// and both bend diameters. It returns null when any argument is null, the name is empty or
        /// the diameter is 0. Other failures are rethrown as a generic name-clash exception.
        /// barParameters is changed in place whenever one of its bend values is raised.
        /// </summary>
        public static Autodesk.Revit.Symbols.RebarBarType CreateRebarBarType(Autodesk.Revit.Symbols.RebarBarType baseBarType, RebarSpecs.RebarSpec rebarSpec,
            RebarData2.BarParameters barParameters)
        {
            if (baseBarType != null && rebarSpec != null && barParameters != null && rebarSpec.GetFamilyName() != "" && rebarSpec.GetDiameter() != 0)
            {
                try
                {
                    Autodesk.Revit.Symbol duplicate = baseBarType.Duplicate(rebarSpec.GetFamilyName());
                    Autodesk.Revit.Symbols.RebarBarType newRebarBar = duplicate as Autodesk.Revit.Symbols.RebarBarType;

                    // Despite its name, oldBendDiam holds the duplicate's bar diameter inherited
                    // from the base type, and that value decides the write order below.
                    double oldBendDiam = 0;
                    Autodesk.Revit.Parameter parameter = newRebarBar.get_Parameter(BarDiameterParameter);
                    if (parameter != null) oldBendDiam = parameter.AsDouble();

                    // A bend diameter smaller than the bar diameter is replaced by 1.5 times the
                    // bar diameter. For example, a 20 bar with bend 12 gets BendDiameter 30, while
                    // a bend of 25 is kept. After these two lines, both bend values are at least
                    // the new bar diameter.
                    if (barParameters.BendDiameter < rebarSpec.GetDiameter()) barParameters.BendDiameter = rebarSpec.GetDiameter() * 1.5;
                    if (barParameters.BendHookDiameter < rebarSpec.GetDiameter()) barParameters.BendHookDiameter = rebarSpec.GetDiameter() * 1.5;
                    // When the bar grows, the bend diameters are written first and the bar
                    // diameter last. When it shrinks or stays the same, the bar diameter goes
                    // first. For example, with base 10 and new 20, the bends are set to 30 before
                    // the diameter becomes 20, so the larger bends are already in place when the
                    // diameter rises.
                    if (oldBendDiam < rebarSpec.GetDiameter())
                    {
                        RebarCatalogHelper.SetElementParameter(newRebarBar, BendDiameterParameter, barParameters.BendDiameter);
                        RebarCatalogHelper.SetElementParameter(newRebarBar, HookBendDiameterParameter, barParameters.BendHookDiameter);
                        RebarCatalogHelper.SetElementParameter(newRebarBar, BarDiameterParameter, rebarSpec.GetDiameter());
                    }
                    else
                    {
                        RebarCatalogHelper.SetElementParameter(newRebarBar, BarDiameterParameter, rebarSpec.GetDiameter());
                        RebarCatalogHelper.SetElementParameter(newRebarBar, BendDiameterParameter, barParameters.BendDiameter);
                        RebarCatalogHelper.SetElementParameter(newRebarBar, HookBendDiameterParameter, barParameters.BendHookDiameter);
                    }

                    return newRebarBar;
                }
                catch
                {
                    throw new System.Exception("Probably the name of rebar already exist.");
                }
            }
            return null;
        }

        /// <summary>
        /// Duplicates the base hook type under the hook's name and writes the angle and the length.
        /// The hook style is set to Standard only when style is Standard, and to StirrupTie for any
        /// other value. It returns null when the base type or the hook is null, the name is empty,
        /// or the angle or length is 0. Other failures are rethrown as a name-clash exception.
        /// </summary>
        public static Autodesk.Revit.Symbols.RebarHookType CreateRebarHookType(Autodesk.Revit.Symbols.RebarHookType baseHookType, RebarHooks.RebarHook hook, RebarStyle style)
        {
            Autodesk.Revit.Symbols.RebarHookType newRebarHook = null;
            if (baseHookType != null && hook != null && hook.GetFamilyName() != "" &&
               hook.GetAngle() != 0 && hook.GetLength() != 0)
            {
                try
                {
                    Autodesk.Revit.Symbol duplicate =
                      baseHookType.Duplicate(hook.GetFamilyName());

                    newRebarHook =
                      duplicate as Autodesk.Revit.Symbols.RebarHookType;

                    RebarCatalogHelper.SetElementParameter(newRebarHook, HookAngleParameter,
                                                hook.GetAngle());
                    RebarCatalogHelper.SetElementParameter(newRebarHook, HookLengthParameter,
                                                hook.GetLength());

                    // The style is stored as the enum's integer value through
                    // SetElementParameterInt, which is the only caller of that method.
                    if (style == Autodesk.Revit.Structural.Enums.RebarStyle.Standard)
                    {
                        RebarCatalogHelper.SetElementParameterInt(newRebarHook, HookStyleParameter,
                                                    (int)Autodesk.Revit.Structural.Enums.RebarStyle.Standard);
                    }
                    else
                    {
                        RebarCatalogHelper.SetElementParameterInt(newRebarHook, HookStyleParameter,
                                               (int)Autodesk.Revit.Structural.Enums.RebarStyle.StirrupTie);
                    }
                }
                catch
                {
                    throw new System.Exception("Probably the name of hook already exist.");
                }
            }
            return newRebarHook;
        }

        /// <summary>
        /// Converts a value through the units service's Interface call using the category
        /// UC_SectionChar. Each Interface method here has a Base counterpart with the same category
        /// string and third argument, so keep them matched when a category is added or changed.
        /// </summary>
        public static double InterfaceSectionCharacteristic(Autodesk.REX.Common.REXContext context, double value)
        {
            // The units object is fetched from the context's preferences on every call and is not
            // cached.
            Autodesk.REX.Common.IREXUnits units = context.Engine.Preferences.Units();
            return units.Interface(value, "UC_SectionChar", 1, UnitsInterfaceType);
        }

        public static double InterfaceSectionDiameter(Autodesk.REX.Common.REXContext context, double value)
        {
            Autodesk.REX.Common.IREXUnits units = context.Engine.Preferences.Units();
            return units.Interface(value, "UC_SectionDiam", 1, UnitsInterfaceType);
        }

        public static double InterfaceStress(Autodesk.REX.Common.REXContext context, double value)
        {
            Autodesk.REX.Common.IREXUnits units = context.Engine.Preferences.Units();
            return units.Interface(value, "UC_Stress", 1, UnitsInterfaceType);
        }

        public static double InterfaceForceDistVolume(Autodesk.REX.Common.REXContext context, double value)
        {
            Autodesk.REX.Common.IREXUnits units = context.Engine.Preferences.Units();
            return units.Interface(value, "UC_ForceDistVol", 1, UnitsInterfaceType);
        }

        /// <summary>
        /// Temperature is the only category that passes -1 instead of 1 as the third argument.
        /// BaseTemperature uses the same value.
        /// </summary>
        public static double InterfaceTemperature(Autodesk.REX.Common.REXContext context, double value)
        {
            Autodesk.REX.Common.IREXUnits units = context.Engine.Preferences.Units();
            return units.Interface(value, "UC_Temp", -1, UnitsInterfaceType);
        }

        public static double InterfaceAngle(Autodesk.REX.Common.REXContext context, double value)
        {
            Autodesk.REX.Common.IREXUnits units = context.Engine.Preferences.Units();
            return units.Interface(value, "UC_Angle", 1, UnitsInterfaceType);
        }

        /// <summary>
        /// This is the Base counterpart of InterfaceSectionCharacteristic: it uses the same
        /// category and arguments but goes through the units service's Base call.
        /// </summary>
        public static double BaseSectionCharacteristic(Autodesk.REX.Common.REXContext context, double value)
        {
            Autodesk.REX.Common.IREXUnits units = context.Engine.Preferences.Units();
            return units.Base(value, "UC_SectionChar", 1, UnitsInterfaceType);
        }

        public static double BaseSectionDiameter(Autodesk.REX.Common.REXContext context, double value)
        {
            Autodesk.REX.Common.IREXUnits units = context.Engine.Preferences.Units();
            return units.Base(value, "UC_SectionDiam", 1, UnitsInterfaceType);
        }

        public static double BaseStress(Autodesk.REX.Common.REXContext context, double value)
        {
            Autodesk.REX.Common.IREXUnits units = context.Engine.Preferences.Units();
            return units.Base(value, "UC_Stress", 1, UnitsInterfaceType);
        }

        public static double BaseForceDistVolume(Autodesk.REX.Common.REXContext context, double value)
        {
            Autodesk.REX.Common.IREXUnits units = context.Engine.Preferences.Units();
            return units.Base(value, "UC_ForceDistVol", 1, UnitsInterfaceType);
        }

        /// <summary>
        /// Matches InterfaceTemperature, including the -1 third argument.
        /// </summary>
        public static double BaseTemperature(Autodesk.REX.Common.REXContext context, double value)
        {
            Autodesk.REX.Common.IREXUnits units = context.Engine.Preferences.Units();
            return units.Base(value, "UC_Temp", -1, UnitsInterfaceType);
        }

        public static double BaseAngle(Autodesk.REX.Common.REXContext context, double value)
        {
            Autodesk.REX.Common.IREXUnits units = context.Engine.Preferences.Units();
            return units.Base(value, "UC_Angle", 1, UnitsInterfaceType);
        }

        /// <summary>
        /// Writes an ElementId into a built-in parameter. It returns false and changes nothing when
        /// the element is null, the parameter is absent or the parameter is read-only. Every caller
        /// in this class ignores the result, so failed writes pass silently.
        /// </summary>
        static private bool SetElementParameter(Autodesk.Revit.Element element, Autodesk.Revit.Parameters.BuiltInParameter builtInParameter, Autodesk.Revit.ElementId value)
        {
            if (element != null)
            {
                Autodesk.Revit.Parameter parameter = element.get_Parameter(builtInParameter);
                if (parameter != null && !parameter.IsReadOnly)
                {
                    parameter.Set(ref value);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The double overload. The compiler chooses between this and the ElementId overload by the
        /// static type of the value, so the doubles passed by the create methods land here.
        /// </summary>
        static private bool SetElementParameter(Autodesk.Revit.Element element, Autodesk.Revit.Parameters.BuiltInParameter builtInParameter, double value)
        {
            if (element != null)
            {
                Autodesk.Revit.Parameter parameter = element.get_Parameter(builtInParameter);
                if (parameter != null && !parameter.IsReadOnly)
                {
                    parameter.Set(value);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes an int into a built-in parameter under the same null and read-only checks as the
        /// other setters. It is used only for the hook style.
        /// </summary>
        static private bool SetElementParameterInt(Autodesk.Revit.Element element, Autodesk.Revit.Parameters.BuiltInParameter builtInParameter, int value)
        {
            if (element != null)
            {
                Autodesk.Revit.Parameter parameter = element.get_Parameter(builtInParameter);
                if (parameter != null && !parameter.IsReadOnly)
                {
                    parameter.Set(value);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads a built-in parameter as a double. It returns 0 for a null element or a missing
        /// parameter, so callers cannot tell a missing value from a stored 0.
        /// </summary>
        static private double GetDoubleParam(Autodesk.Revit.Element element, Autodesk.Revit.Parameters.BuiltInParameter builtInParameter)
        {
            if (element != null)
            {
                Autodesk.Revit.Parameter parameter = element.get_Parameter(builtInParameter);
                if (parameter != null)
                {
                    return parameter.AsDouble();
                }
            }
            return 0;
        }
    }
}
