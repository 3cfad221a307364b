/*
 * Collects structural family instances (beams, columns, braces), checks each one's Revit geometry
 * and analytical frame, and works out its cross-section parameters, axis end points and an aligned
 * local transform. Callers fill the list with AddElement and then call Validate. For each entry
 * Validate runs CheckGeometry and AnalyseGeometry, which read the swept profile through
 * GetProfilePoints and ToLocalContour, find end points through GetEdgePoints or GetLinePoints, and
 * store the results in the entry's SectionData. The index-based getters read those stored results,
 * so transforms, end points and section parameters exist only for entries that Validate has
 * analysed. Failure text is built up in the shared message field and sent once through the
 * ErrorReported event.
 */
using System;
using System.Collections.Generic;
using Autodesk.REX.Common;
using Autodesk.Revit.Geometry;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Structural;
using Autodesk.Revit.Structural.Enums;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Revit.Geometry;
using CoordinateConverter = App.Geometry.GeometryMath;
using MemberKind = StructuralMembers.MemberKind;

namespace FrameSectionExtraction
{
    internal partial class SectionGeometryExtension : REX.Common.REXExtensionObject
    {
        #region ============= Переменные приватные поля ======================================================

        /// <summary>
        /// Receives the combined failure text at the end of Validate; nothing is reported when no
        /// handler is attached.
        /// </summary>
        private MessageHandler logHandler = null; //Сообщения в лог.
        /// <summary>
        /// Text that Validate puts before each failing element's name.
        /// </summary>
        private string prefix = ""; 
        /// <summary>
        /// AnalyseGeometry copies this into message when an element lacks a line, a non-zero-volume
        /// solid, an instance transform or an analytical profile.
        /// </summary>
        private string failureMessage = "";
        /// <summary>
        /// Builds up failure text during one Validate run.
        /// </summary>
        private string message = "";
        private SectionEntry currentEntry = null; //Класс хранения данных
        /// <summary>
        /// Entries keep the order of the AddElement calls, and that order defines the index used by
        /// every getter.
        /// </summary>
        private List<SectionEntry> entries = new List<SectionEntry>(); //List (массив) объекта хранения данных
        
        #region "Опции для получения инф-ии по элементу"
        private Autodesk.Revit.Geometry.Options geometryOptions = null; //-Опция Geometry.Options
        private Autodesk.REX.Common.IREXSystemErrors systemErrors = null; //-Ошибки при System

        private Autodesk.Revit.ExternalCommandData commandData = null;    //Данные внешней команды Revit.
        #endregion ---------------------------------------------------------------------------------------

        #endregion

        #region ============= Методы открытые =================================================================

        /// <summary>Конструктор.</summary>
        public SectionGeometryExtension(REX.Common.REXExtension Extension) : base(Extension)
        {
            // GetFaces needs the command data again to create fresh geometry options, so it is
            // kept in a field.
            commandData = Extension.Revit.CommandData();
            systemErrors = Extension.System.SystemBase.Errors;
            geometryOptions = commandData.Application.Create.NewGeometryOptions();
            // Geometry is read with references computed; GetFaces builds its own options with the
            // same setting.
            geometryOptions.ComputeReferences = true;
        }

        //Настройки.
        //***********
        /// <summary>Cобытие лога.</summary>
        public event MessageHandler ErrorReported
        {
            // Handlers are chained on the private delegate, so every subscriber receives the same
            // combined message.
            add{ logHandler += value;}
            remove{ logHandler -= value;}
        }
        /// <summary>Заголовок команды.</summary>
        public void SetPrefix(string value){ prefix=value;}
        /// <summary>Сообщение об неудаче чего-либо....детальное.</summary>
        public void SetFailureMessage(string value){ failureMessage=value;}

        //Parapets. Входные параметры.
        //****************************
        /// <summary>Очистка объектов хранения элементов.</summary>
        public void ClearEntries()
        { 
            // Only the stored entries are dropped; the prefix and failure text keep their values.
            if (null!=entries) entries.Clear();  
        }
        /// <summary>Кол-во элементов.</summary>
        public int GetCount() 
        {  
            if (null!=entries) return entries.Count; 
            return 0;
        }
        /// <summary>Добавление данных в список. </summary>
        /// <param name="instance">Element FamilyInstance</param>
        /// <param name="kind">Тип элемента.</param>
        public bool AddElement(Autodesk.Revit.Elements.FamilyInstance instance, MemberKind kind)
        {
            // A null instance is rejected without adding an entry, so GetCount does not change.
            if (null==instance) return false;
            // Transform and base line start empty and are filled only when Validate analyses the
            // element successfully.
            SectionData oData = new SectionData();
             oData.Transform = null;	
             oData.BaseLine = null;	
              oData.Element = instance;	
               oData.Kind =kind;	

            SectionEntry vData = new SectionEntry();
             vData.Data =oData;
             vData.Elements = new Autodesk.Revit.ElementSet();
            
             entries.Add(vData);

            return true;
        }

        //Parapets. Забор и оформление полученной информации.
        //***************************************************
        /// <summary>Проверка. </summary>
        public bool Validate()
        {
            // Set when any entry fails its geometry check; the method returns its inverse.
            bool bRetVal=false;
            // Entries are checked in list order; the message is reset once before the loop, so a
            // passing entry does not clear the failure text of an earlier one.
            message = "";
            // Entries are processed in index order, so failure text appears in the same order as
            // the AddElement calls.
            for (int j = 0; j <= entries.Count - 1; j++)
            {
                //Структура данных.
                SectionData sData = entries[j].Data; 

                Autodesk.Revit.Element FIns = sData.Element;
                //===========
                Autodesk.Revit.Geometry.Element TempPara = FIns.get_Geometry(this.geometryOptions);

                // Elements with no geometry or an empty object list are skipped and do not count
                // as failures.
                if (null != TempPara && TempPara.Objects.Size > 0)
                {
                    //Определение НЕ геометрии.
                    if (!CheckGeometry(sData, TempPara))
                    {
                        // A failing element appends the prefix and its name after the text already
                        // in message, which AnalyseGeometry may have just set to failureMessage.
                        message = CoordinateConverter.ConcatAll(message, prefix, FIns.Name);
                        bRetVal =true;
                    }
                }
            }

            // All failures go out as one logged message at Error level rather than one event per
            // element.
            if (message.Length>0)
                if (null!=logHandler) logHandler(message,Autodesk.REX.Common.REXErrorLevel.Error);

            // True means no entry failed, and that includes an empty list.
            return (bRetVal==false ? true : false);
        }
        
        //Parapets. Выходные параметры на получение.
        //******************************************
        /// <summary>Геометрия(габариты).</summary>
        public bool TryGetDimens(int index, ref REX.Common.Geometry.REXSectionDimens dimens)
        {
            // Dimensions exist only after Validate has analysed this entry; dimens is left
            // unchanged for an index out of range.
            if(true==IsIndexValid(index))
            {
                dimens = entries[index].Data.Params.Dimens;
                return true;
            }
            return false;
        }

        /// <summary>Геометрия(контур).</summary>
        public bool TryGetContour(int index, ref List<REXxyz> contour)
        {
            if(true==IsIndexValid(index))
            {
                contour = entries[index].Data.Params.Contour;
                return true;
            }
            return false;
        }

        /// <summary>Категория.</summary>
        public string GetCategoryName(int index)
        {
            if (true == IsIndexValid(index))
                return entries[index].Data.Element.Category.Name;
            return "";
        }

        /// <summary>Тип Элемента + Имя Элемента.</summary>
        public string GetDescription(int index)
        {
            // Joins family name and element name with " : " between them, using the same index
            // checks as the two getters.
            return CoordinateConverter.ConcatAll(GetFamilyName(index)," : ",GetElementName(index));
        }

        /// <summary>Тип Элемента.</summary>
        public string GetFamilyName(int index)
        {
            if (true == IsIndexValid(index))
            {
                Autodesk.Revit.Element Ele = entries[index].Data.Element;
                // The explicit cast throws if the element's type object is not a FamilySymbol.
                Autodesk.Revit.Symbols.FamilySymbol _Sym = (Autodesk.Revit.Symbols.FamilySymbol)Ele.ObjectType;
                Autodesk.Revit.Elements.FamilyBase _Fam = _Sym.Family;
                return _Fam.Name;
            }
            return "";
        }

        /// <summary>Имя Элемента.</summary>
        public string GetElementName(int index)
        {
            if (true == IsIndexValid(index))
            {
                Autodesk.Revit.Element Ele = entries[index].Data.Element;
                return Ele.Name;
            } 
            return "";
        }

        /// <summary>Угол сечения.</summary>
        public double GetAngle(int index)
        {
            // The angle comes from the section analysis stored in Params by AnalyseGeometry.
            if (true == IsIndexValid(index))
                return entries[index].Data.Params.angle;
            return 0.0;
        }

        /// <summary>Имя Материала.</summary>
        public string GetMaterialName(int index)
        {
            if (true == IsIndexValid(index))
            {
                Autodesk.Revit.Element Ele = entries[index].Data.Element;
                // An element whose category has no material gives an empty string, the same as an
                // index out of range.
                if(null!=Ele.Category.Material)
                    return Ele.Category.Material.Name.ToString();
            }
            return "";
        }

        /// <summary>Элемент.</summary>
        public Autodesk.Revit.Element GetElement(int index)
        {
            if (true == IsIndexValid(index))
                return entries[index].Data.Element;
            return null;
        }

        /// <summary>ВЫЧИСЛЯЕТСЯ.</summary>
        public XYZ GetOrigin(int index)
        {
            if (true == IsIndexValid(index))
                return entries[index].Data.StartPoint;  
            return new XYZ(0, 0, 0);
        }

        /// <summary>ВЫЧИСЛЯЕТСЯ.</summary>
        public XYZ GetEndPoint(int index)
        {
            if (true == IsIndexValid(index))
                return entries[index].Data.EndPoint;
            return new XYZ(0, 0, 0);
        }

        /// <summary>Основная ось.</summary>
        public XYZ GetPrimaryAxis(int index)
        {
            if (true == IsIndexValid(index))
            {
                // Transform stays null until AnalyseGeometry stores it, so axis queries need a
                // successful Validate for this entry.
                TransformRvt T = entries[index].Data.Transform;
                // Beams use local X as primary and Z as secondary, and columns use local Z as
                // primary and X as secondary. Braces and any other kind return local Y for both.
                switch (entries[index].Data.Kind)
                {
                    case MemberKind.Beam: return T.BasisX;
                    case MemberKind.Column: return T.BasisZ;
                    default: return T.BasisY;
                }
            }
            return new XYZ(0, 0, 0);
        }   

        /// <summary>Вторичная ось.</summary>
        public XYZ GetSecondaryAxis(int index)
        {
            if (true == IsIndexValid(index))
            {
                // Mirrors GetPrimaryAxis with the beam and column bases swapped.
                TransformRvt T = entries[index].Data.Transform;
                switch (entries[index].Data.Kind)
                {
                    case MemberKind.Beam: return T.BasisZ;
                    case MemberKind.Column: return T.BasisX;
                    default: return T.BasisY;
                }
            }
            return new XYZ(0, 0, 0);
        }

        /// <summary>Возвращает объект.</summary>
        public FaceArray GetFaces(int index)
        {
            // New options are created here instead of reusing geometryOptions, with the same
            // reference setting.
            Autodesk.Revit.Geometry.Options geomoptions = commandData.Application.Create.NewGeometryOptions();
            geomoptions.ComputeReferences = true;
            Autodesk.Revit.Geometry.Element oGeom = entries[index].Data.Element.get_Geometry(geomoptions); 
            GeometryObjectArray GeomArray = oGeom.Objects;

            Autodesk.Revit.Geometry.Solid Solid_of_Geom;
            FaceArray oFaceArray = new FaceArray();
            
            // Faces come from non-zero-volume solids at the top level and from solids inside each
            // instance's symbol geometry, in the order they are met; zero-volume solids add
            // nothing.
            foreach (Autodesk.Revit.Geometry.GeometryObject Obj in GeomArray)
            {
                 Solid_of_Geom = Obj as Autodesk.Revit.Geometry.Solid;
                if (null != Solid_of_Geom && 0.0 != Solid_of_Geom.Volume)
                    foreach (Autodesk.Revit.Geometry.Face face in Solid_of_Geom.Faces)
                        oFaceArray.Append(face);

                Autodesk.Revit.Geometry.Instance Instance_of_Geom = Obj as Autodesk.Revit.Geometry.Instance;
                if (null != Instance_of_Geom)
                {
                    foreach (Autodesk.Revit.Geometry.GeometryObject ObjInstance in Instance_of_Geom.SymbolGeometry.Objects)
                    {
                        Solid_of_Geom = ObjInstance as Autodesk.Revit.Geometry.Solid;
                        if (null != Solid_of_Geom && 0.0 != Solid_of_Geom.Volume)
                            foreach (Autodesk.Revit.Geometry.Face face in Solid_of_Geom.Faces)
                                oFaceArray.Append(face);
                    }
                }
            }
            return oFaceArray;
        }

        /// <summary>Проверка выхода за границы.</summary>
        private bool IsIndexValid(int index)
        {
            // Valid indices run from 0 to Count-1; with an empty list every index is out of range.
            if (index < 0 || index > entries.Count-1) 
                return false;
            else 
                return true;
        }
        
        /// <summary>StructuralType => MemberKind</summary>
        private MemberKind ToMemberKind(StructuralType type)
        {
            switch (type)
            {
                case StructuralType.Beam: return MemberKind.Beam;
                case StructuralType.Column: return MemberKind.Column;
                // Brace and any other structural type both map to Brace.
                case StructuralType.Brace:
                default: return MemberKind.Brace;
            }
        }

        //Обработка внутренних данных.
        //****************************
        /// <summary>Первоначальная проверка на соблюдение граничных условий геометрии. (!=null) .</summary>
        /// <param name="data">Данные элемента.</param>
        /// <param name="geometry">Геометрия элемента.</param>
        private bool CheckGeometry(SectionData data, Autodesk.Revit.Geometry.Element geometry)
        {
            // Elements that are not family instances, or whose analytical model is not a frame,
            // fail here without changing message.
            Autodesk.Revit.Elements.FamilyInstance _ffn = data.Element as Autodesk.Revit.Elements.FamilyInstance;
            if (null != _ffn)
            {
                Autodesk.Revit.Structural.AnalyticalModelFrame _g = _ffn.AnalyticalModel as Autodesk.Revit.Structural.AnalyticalModelFrame;
                if (null != _g)
                    return AnalyseGeometry(data, geometry, _ffn, _g, true);
            }
            return false;
        }

        /// <summary>Палка геометрии. (!=null) </summary>
        private bool AnalyseGeometry(SectionData data, Autodesk.Revit.Geometry.Element geometry, Autodesk.Revit.Elements.FamilyInstance instance, AnalyticalModelFrame frame, bool computeEdges)
        {
            // The last Line found is used, and the transform comes from the last Instance found.
            // Non-zero-volume solids are gathered from both levels.
            Autodesk.Revit.Geometry.Line oLine = null;
            List<Solid>oSolids = new List<Solid>();
            TransformRvt oTransform = null;

            foreach (Autodesk.Revit.Geometry.GeometryObject Obj in geometry.Objects){
                Autodesk.Revit.Geometry.Line Temp_Line = Obj as Autodesk.Revit.Geometry.Line;
                if(null!=Temp_Line) oLine = Temp_Line;

                Autodesk.Revit.Geometry.Solid Temp_Solid = Obj as Autodesk.Revit.Geometry.Solid;
                if(null!=Temp_Solid && 0!=Temp_Solid.Volume) oSolids.Add(Temp_Solid);

                Autodesk.Revit.Geometry.Instance Temp_Instance = Obj as Autodesk.Revit.Geometry.Instance;
                if(null!= Temp_Instance){
                    foreach (Autodesk.Revit.Geometry.GeometryObject INObj in Temp_Instance.SymbolGeometry.Objects)
                    {
                        Temp_Solid = INObj as Autodesk.Revit.Geometry.Solid;
                        if (null != Temp_Solid && 0 != Temp_Solid.Volume) oSolids.Add(Temp_Solid);
                    }
                    // The instance transform's basis and origin are copied into the module's own
                    // TransformRvt type.
                    oTransform = new TransformRvt();
                    oTransform.BasisX = Temp_Instance.Transform.BasisX;
                    oTransform.BasisY = Temp_Instance.Transform.BasisY;
                    oTransform.BasisZ = Temp_Instance.Transform.BasisZ;
                    oTransform.Origin = Temp_Instance.Transform.Origin;
                }
            }

            // All three pieces are required; if any is missing, control falls through to the
            // failureMessage path below.
            if (null != oTransform && null != oLine && oSolids.Count > 0)
            {
                Autodesk.Revit.Structural.AnalyticalModelProfile _AMP = frame.Profile;
                if (null != _AMP)
                {
                    Autodesk.Revit.Geometry.Profile oProfileFromAMP = _AMP.SweptProfile;
                    if(null!=oProfileFromAMP)
                    {
                        // The contour is built from the analytical model's swept profile, not from
                        // the solid geometry.
                        List<REXxyz> arrCurve = GetProfilePoints(oProfileFromAMP, data.Kind);
                        if (null != arrCurve)
                        {
                            REXSectionGeometry sGeom = new REXSectionGeometry();
                            // The contour is analysed as a polyline. If that analysis fails, the
                            // method returns false without touching message or the stored results.
                            if (sGeom.Analyse(arrCurve, REXAnalizeType.atPolyline))
                            {
                                // Results are written before the section-type check below, so a
                                // rejected entry still holds parameters, points and transform.
                                data.Params = sGeom.Params;

                                XYZArray oArrRes = new XYZArray();
                                // Validate always passes true, so end points are fitted to the
                                // solids; GetLinePoints would keep the raw line ends.
                                if (computeEdges) oArrRes = GetEdgePoints(oLine, oSolids, oTransform, data.Kind, data.Params.Dimens); 
                                else oArrRes = GetLinePoints(oLine);

                                TransformRvt oTransformRes = oTransform;

                                data.IsValid =  true;
                                data.BaseLine = oLine;
                                data.StartPoint = oArrRes[0];
                                data.EndPoint = oArrRes[1];
                                // AlignTransform receives the instance transform found above, so
                                // its basis and origin follow the element's placement.
                                data.Transform = AlignTransform(oTransformRes, oArrRes);

                                // With edge computation on, only rectangular and circular sections
                                // pass; all other types return false after their data is stored.
                                if (true == computeEdges && REXSectionType.Rectangular != data.Params.type && REXSectionType.Circular != data.Params.type)
                                    return false;

                                return true;
                            }
                            return false;
                        }
                    }
                } 
            }  
            // This replaces whatever message held, including text added for earlier entries in the
            // same Validate run.
            if (true==computeEdges)   
                message = failureMessage; 
            return false;
        }

        /// <summary>Получение контура сечения: List<REXxyz></summary>
        private List<REXxyz> GetProfilePoints(Autodesk.Revit.Geometry.Profile profile, MemberKind kind)
        {
            // Points are collected in profile order and flattened to Z = 0 so the contour lies in
            // the X–Y plane.
            XYZArray oArray = new XYZArray();

            foreach (Autodesk.Revit.Geometry.Curve Curve in profile.Curves)
            {
                Autodesk.Revit.Geometry.Arc temp = Curve as Autodesk.Revit.Geometry.Arc;
                if (null == temp)
                {
                    Autodesk.Revit.Geometry.XYZ EndPoint_0 = Curve.get_EndPoint(0);
                    Autodesk.Revit.Geometry.XYZ EndPoint_1 = Curve.get_EndPoint(1);
                    EndPoint_0.Z = 0.0; EndPoint_1.Z = 0.0;

                    // Shared ends of consecutive segments are stored once: the four lines of a
                    // closed rectangle give eight ends but four points.
                    AddUnique(ref oArray, EndPoint_0);
                    AddUnique(ref oArray, EndPoint_1);
                }
                else
                //Доп. кол-во точек в случае арки.
                if (null != temp && profile.Curves.Size <= 2)
                {
                    // An arc in a profile of at most two curves is treated as a full circle of 36
                    // points placed every 10 degrees, from 10 up to 360 degrees, around its centre
                    // at its radius. Arcs in longer profiles add no points.
                    double fCorner = 0;
                    double fStep = 10.0 * Math.PI / 180;
                    for (int i = 1; i <= 36; i++)
                    {
                        fCorner = fCorner + fStep;
                        Autodesk.Revit.Geometry.XYZ nn = new XYZ(temp.Center.X + temp.Radius * Math.Cos(fCorner), temp.Center.Y + temp.Radius * Math.Sin(fCorner), 0.0);
                        oArray.Append(nn);
                    }
                    // Stops reading curves once the circle has been generated.
                    break;
                }
            }
            // The points are then recentred for beams and reduced to 2D.
            return ToLocalContour(oArray, kind);
        }

        /// <summary>Добавление по уникальному значению, в XYZArray -> Начало и Конец сегмента геометрии.</summary>
        private void AddUnique(ref XYZArray points, Autodesk.Revit.Geometry.XYZ point)
        {
            // Compares the new point with every stored point through PointsEqual, newest first,
            // and skips it on the first match.
            for (int i = points.Size - 1; i >= 0; i--)
                if (true == CoordinateConverter.PointsEqual(points[i], point)) 
                    return;
            points.Append(point);
        }

        /// <summary>Краевые линии.</summary>
        private XYZArray GetEdgePoints(Autodesk.Revit.Geometry.Line line, List<Solid>solids, TransformRvt transform, MemberKind kind, REXSectionDimens dimens)
        {
            // Braces go through neither branch below and keep the raw line end points.
            Autodesk.Revit.Geometry.XYZ pp_0 = line.get_EndPoint(0);
            Autodesk.Revit.Geometry.XYZ pp_1 = line.get_EndPoint(1);
            
            //Забор новой точки, выдавливание по оси Z:
            //*************************************************
            if (kind == MemberKind.Column)
            {
                double MaxZ = 0;
                double MinZ = 0;
                // For columns the ends span the lowest and highest Z found on the solids, while X
                // and Y come from the line.
                GetZRange(solids, out MinZ, out MaxZ);

                pp_0.Z = MinZ;
                pp_1.Z = MaxZ;
            }

            //Забор новой точки, выдавливание по оси X и Y:
            //**********************************************
            if (kind == MemberKind.Beam)
            {
                // The end points are moved into the instance's local frame so that section offsets
                // can be tested along local Z.
                XYZ pp_01 = CoordinateConverter.InverseTransformPoint(pp_0, transform); XYZ pp_11 = CoordinateConverter.InverseTransformPoint(pp_1, transform);
                double h = dimens.b / 2.0; double w = dimens.h / 2.0;

                // If both ends sit at half of either section dimension (within 1e-5), their local
                // Z is kept; otherwise both are set to 0, which puts them on the local axis.
                if ((Math.Abs(pp_01.Z - h) < 0.00001 && Math.Abs(pp_11.Z - h) < 0.00001) ||
                    (Math.Abs(pp_01.Z - w) < 0.00001 && Math.Abs(pp_11.Z - w) < 0.00001)) { pp_01.Z = pp_01.Z; pp_11.Z = pp_11.Z; }
                else { pp_01.Z = 0.0; pp_11.Z = 0.0; }
                // Local Y is set to 0 before the intersections with the helper lines.
                pp_01.Y = 0; pp_11.Y = 0;

                Autodesk.Revit.Geometry.XYZ pp_02 = pp_01; pp_02.Y = pp_02.Y - 1.0;
                Autodesk.Revit.Geometry.XYZ pp_12 = pp_11; pp_12.Y = pp_12.Y - 1.0;
                Autodesk.Revit.Geometry.XYZ oHelperZ_01 = pp_01, oHelperZ_11 = pp_11;

                // Each end is found where the local axis line meets a helper line through that end
                // shifted one unit in Y.
                CoordinateConverter.IntersectLines(pp_01, pp_11, pp_02, oHelperZ_01, false, out pp_01);
                CoordinateConverter.IntersectLines(pp_01, pp_11, pp_12, oHelperZ_11, false, out pp_11);

                // The points return to model coordinates through the instance transform.
                pp_01 = CoordinateConverter.TransformPoint(pp_01, transform);
                pp_11 = CoordinateConverter.TransformPoint(pp_11, transform);				

                TransformRvt revTransform = new TransformRvt();

                // Z of the new points is replaced by the original line's end Z, so the direction
                // below follows the line's slope.
                XYZ xyz_Z_0 = pp_01; xyz_Z_0.Z = line.get_EndPoint(0).Z;
                XYZ xyz_Z_1 = pp_11; xyz_Z_1.Z = line.get_EndPoint(1).Z;
                revTransform.BasisX = CoordinateConverter.Subtract(xyz_Z_1, xyz_Z_0);
                // BasisY is BasisX turned 90 degrees in plan. For example, BasisX (3,4,0) gives
                // BasisY (-4,3,0); after Normalize they are (0.6,0.8,0) and (-0.8,0.6,0), and
                // their cross product BasisZ is (0,0,1).
                revTransform.BasisY = new XYZ(-revTransform.BasisX.Y, revTransform.BasisX.X, 0);

                revTransform.BasisX = Normalize(revTransform.BasisX);
                revTransform.BasisY = Normalize(revTransform.BasisY);
                revTransform.BasisZ = CoordinateConverter.CrossProduct(revTransform.BasisX, revTransform.BasisY);

                XYZ xyzOriginNull = new XYZ(0, 0, 0);
                // A zero origin makes this frame a pure rotation.
                revTransform.Origin = xyzOriginNull;

                pp_01 = CoordinateConverter.InverseTransformPoint(pp_01, revTransform);
                pp_11 = CoordinateConverter.InverseTransformPoint(pp_11, revTransform);
                // The original line ends, expressed in the rotated frame, anchor vertical helper
                // lines that end one unit below them.
                oHelperZ_01 = CoordinateConverter.InverseTransformPoint(line.get_EndPoint(0), revTransform);
                oHelperZ_11 = CoordinateConverter.InverseTransformPoint(line.get_EndPoint(1), revTransform);
                xyz_Z_0 = oHelperZ_01; xyz_Z_1 = oHelperZ_11;
                xyz_Z_0.Z = xyz_Z_0.Z - 1.0f; xyz_Z_1.Z = xyz_Z_1.Z - 1.0f;

                // The final ends are where the computed axis meets the vertical lines through the
                // original line ends; they are then mapped back to model coordinates.
                CoordinateConverter.IntersectLines(pp_01, pp_11, xyz_Z_0, oHelperZ_01, false, out pp_0);
                CoordinateConverter.IntersectLines(pp_01, pp_11, xyz_Z_1, oHelperZ_11, false, out pp_1);

                pp_0 = CoordinateConverter.TransformPoint(pp_0, revTransform);
                pp_1 = CoordinateConverter.TransformPoint(pp_1, revTransform);
            }
			
			// The result holds exactly two points: the start at index 0 and the end at index 1.
			XYZArray arrXYZ = new XYZArray();
			
			arrXYZ.Append(pp_0);
			arrXYZ.Append(pp_1);			
			
			return arrXYZ;
		}
		
        /// <summary>Линия => Linka.</summary>
        private XYZArray GetLinePoints(Autodesk.Revit.Geometry.Line line)
        {			
			Autodesk.Revit.Geometry.XYZ pp_0 = line.get_EndPoint(0);
			Autodesk.Revit.Geometry.XYZ pp_1 = line.get_EndPoint(1);
			
			XYZArray arrXYZ = new XYZArray();
			
			arrXYZ.Append(pp_0);
			arrXYZ.Append(pp_1);			
			
			return arrXYZ;
		}

		/// <summary>Мин. и макс. Z по Solid.</summary>
        private void GetZRange(List<Solid> solids, out double minZ, out double maxZ)
        {	
            // The flag lets the first face set the starting min and max before any comparison.
            bool re = false;
			minZ = 0;
			maxZ = 0;
            Mesh m;
            XYZArray varArr;
            double varZ;
            double varZ2;

            foreach (Solid oSol in solids)
            {
                foreach (Face oFace in oSol.Faces)
                {
                    // Each face is triangulated and the Z values of its first two mesh vertices
                    // are compared. With no solids or no faces, both bounds stay 0.
                    m = oFace.Triangulate();
                    varArr = m.Vertices;

                    varZ = varArr[0].Z;
                    varZ2 = varArr[1].Z;

                    if (!re)
                    {
                        minZ = varZ;
                        maxZ = varZ2;
                        re = true;
                    }

                    if (minZ > varZ) minZ = varZ;
                    if (minZ > varZ2) minZ = varZ2;

                    if (maxZ < varZ) maxZ = varZ;
                    if (maxZ < varZ2) maxZ = varZ2;
                }
            }
		}
		
        /// <summary>Новая ориентация для Link contourXYZ.</summary>
        private TransformRvt AlignTransform(TransformRvt transform, XYZArray points)
        {												
			// Both points are moved into the local frame of the given transform to see which axis
			// separates them.
			XYZ newXYZ_1 = points[0];
			XYZ newXYZ_2 = points[1];

			XYZ xyzOrigin = transform.Origin;
			
			newXYZ_1 = CoordinateConverter.InverseTransformPoint(newXYZ_1, transform);			
			newXYZ_2 = CoordinateConverter.InverseTransformPoint(newXYZ_2, transform);

            int re = CoordinateConverter.DominantAxis(newXYZ_1, newXYZ_2); 
            // When DominantAxis returns 2, the origin keeps its X and Y and takes the start
            // point's Z. Otherwise the start point is projected to local Z = 0, mapped back, and
            // becomes the whole origin.
            if (re == 2)
			{				
				newXYZ_1 = points[0];
				xyzOrigin.Z = newXYZ_1.Z;
			}
            else
			{
				newXYZ_1.Z = 0;
				newXYZ_1 = CoordinateConverter.TransformPoint(newXYZ_1, transform);
				
				xyzOrigin.X = newXYZ_1.X;
				xyzOrigin.Y = newXYZ_1.Y;
				xyzOrigin.Z = newXYZ_1.Z;
			}
			// The basis vectors are passed through unchanged; only the origin is recomputed.
			transform.Origin = xyzOrigin;
            return transform;	
		}

        /// <summary>Габариты XYZ (мин. и макс. точки).</summary>
		private XYZArray GetBounds(XYZArray points)
		{
			// Null or empty input gives an empty array; otherwise index 0 holds the minimum corner
			// and index 1 the maximum.
			XYZArray arrXYZ = new XYZArray();
			
			if(null!=points)
			{	
				double[] var = new double[6];
				
				if (points.Size > 0)
				{				
					var[0] = points[0].X; 
			        var[1] = points[0].Y; 
			        var[2] = points[0].Z; 
				    var[3] = var[0]; var[4] = var[1]; var[5] = var[2];

				    // For example, points (0,2,0) and (3,-1,0) give the corners (0,-1,0) and
				    // (3,2,0).
				    foreach (XYZ v in points) 
				    { 
				        var[0] = (var[0] > v.X ? v.X : var[0]); 
				        var[1] = (var[1] > v.Y ? v.Y : var[1]); 
				        var[2] = (var[2] > v.Z ? v.Z : var[2]); 
				        var[3] = (var[3] < v.X ? v.X : var[3]); 
				        var[4] = (var[4] < v.Y ? v.Y : var[4]); 
				        var[5] = (var[5] < v.Z ? v.Z : var[5]); 
				    }
				    XYZ xyz_1 = new XYZ(var[0], var[1], var[2]); 
				    XYZ xyz_2 = new XYZ(var[3], var[4], var[5]);

					arrXYZ.Append(xyz_1);	
					arrXYZ.Append(xyz_2);	
			    }
			}
			return arrXYZ;			
		}
		
		/// <summary>Общее получение координат Link в Local coordinates </summary>
		private List<REXxyz> ToLocalContour(XYZArray points, MemberKind kind)
		{
		    List<REXxyz> re = new List<REXxyz>();
			
			XYZArray arrXYZ = GetBounds(points);
			
            double fdx=0;
			// Half of the Y extent; fdx stays 0, so only Y is shifted.
			double fdz=(arrXYZ[1].Y - arrXYZ[0].Y) / 2; //Так как передвижение за серединой геометрии. 			
			
			for (int i = 0; i < points.Size; i++)
			{
				XYZ nXYZ = points[i];
				// For beams every point moves up by half the Y extent, so Y from -0.5 to 0.5
				// becomes 0 to 1. Other kinds keep their coordinates, and Z is dropped when the
				// REXxyz is built.
				if (kind == MemberKind.Beam)
				{
					nXYZ.X = nXYZ.X + fdx;
					nXYZ.Y = nXYZ.Y + fdz;
				}
			    re.Add(new REXxyz(nXYZ.X, nXYZ.Y));				
			}
			return re;
		}

        /// <summary>Получить Normal.</summary>
        public static Autodesk.Revit.Geometry.XYZ Normalize(Autodesk.Revit.Geometry.XYZ vector)
        {
            //скоординированное к абсолюту.            
            double fHelHLen = CoordinateConverter.Length(vector); //Модуль.
            
            // A zero-length input returns the zero vector instead of dividing; otherwise each
            // component is divided by Length(vector).
            if (0!=fHelHLen)
            {
                double fX= vector.X / fHelHLen;
                double fY= vector.Y / fHelHLen;
                double fZ= vector.Z / fHelHLen;
                return new Autodesk.Revit.Geometry.XYZ(fX,fY,fZ);
            }
            return new Autodesk.Revit.Geometry.XYZ(0,0,0);
        }
        #endregion

        #region ============= Приватные поля. ==================================================================
		/// <summary>Хранение данных элемента Revit. </summary>
        private class SectionEntry
        {
            public SectionData Data; //Данные элемента и действия с ними
            public Autodesk.Revit.ElementSet Elements; //Revit -> сохранение исходных данных.
        }
		
		/// <summary>Обобщенный класс данных элемента Revit. </summary>
        private class SectionData
        {
            /// <summary>
            /// Set only when the profile analysis succeeded, and it stays true even if the section
            /// type is then rejected.
            /// </summary>
            public bool IsValid; //Статус рассчетных данных: true - имеются; false - нет.
            public XYZ StartPoint; //Рассчетные данные: contourXYZ[0].
            public XYZ EndPoint; //Рассчетные данные: contourXYZ[1].
            public Autodesk.Revit.Geometry.Line BaseLine; //Исходная линия, полученная из Revit.
            /// <summary>
            /// AlignTransform moves the origin to the computed start point or to its height.
            /// </summary>
            public TransformRvt Transform; //Рассчетные данные: Coordinate. ..Align.. выравнивание ..Revit.Geometry.Point по местоположению.
            public Autodesk.Revit.Element Element; 
            public REXSectionParams Params; 
            /// <summary>
            /// Selects which transform basis GetPrimaryAxis and GetSecondaryAxis return, and how
            /// GetEdgePoints and ToLocalContour treat the element.
            /// </summary>
            public MemberKind Kind; //Перечисление ориентации элемента.
        }
		#endregion
    }
}
