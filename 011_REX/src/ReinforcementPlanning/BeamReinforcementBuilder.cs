using System;
using System.Collections.Generic;
using System.Linq;

namespace ReinforcementPlanning {
    /// <summary>
    /// Klasa zawierająca informację o pozycji ściany oraz wymiarach przekroju
    /// </summary>
    internal class BeamReinforcementBuilder {
        public const double UnitScale = 1.0;
        // pozycja ściany
        private LinkModels.RobotPoint origin;
        private double sectionWidth;
        private double sectionHeight;
        private REX.Common.Robot.Reinforcement.eRobotRnfCode rnfCode;
        private VectorGeometry.VectorMath vectorGeometry;
        private VectorArrays.VectorArrayMath vectorArrayMath;
        /// <summary>
        /// Konstruktor klasy zawierającej informację o pozycji ściany oraz wymiarach przekroju
        /// </summary>
        /// <param name="_Code">Typ konstrukcji prętowej</param>
        /// <param name="_Start">Pkt. zaczepienia odcinka</param>
        /// <param name="_SectionB">Dokład. szer. elementu</param>
        /// <param name="_SectionH">Dokład. wysokość elementu</param>
        public BeamReinforcementBuilder(REX.Common.Robot.Reinforcement.eRobotRnfCode _Code, double[] _Start, double _SectionB, double _SectionH) {
            // UnitScale is 1, so these values stay in the caller's units. Every position and
            // length below passes through the same factor.
            sectionWidth = UnitScale * _SectionB;
            sectionHeight = UnitScale * _SectionH;
            this.origin = new LinkModels.RobotPoint(_Start[0], _Start[1], _Start[2]);
            // konstrukcja prętowa
            this.rnfCode = _Code;
            vectorGeometry = new VectorGeometry.VectorMath();
            vectorArrayMath = new VectorArrays.VectorArrayMath();
        }

        /// <summary>
        /// Określenie wymiarów prostej umieszczonej w przestrzeni 3D
        /// </summary>
        /// <param name="a">Dane układu zbrojenia</param>
        /// <param name="b">Poziom zbrojenia</param>
        /// <param name="c">Zakł. otulina podł.</param>
        /// <param name="e">Zakł. otulina poprz.</param>
        /// <param name="h">Sposób odczytywania poz. prętów</param>
        /// <param name="i">Odwrócenie kierunku na osi Y</param>
        /// <returns>Określona krzywa wzdłuż pręta stalowego w przestrzeni trójwymiarowej</returns>
        public RebarEntries.RebarGroup BuildRectangularCage(RebarLayouts.RebarLayoutData a, App.Levels.Level2 b, double c, double e, bool h, bool i) {
            // Each group starts with the world-aligned X, Y and Z axes. The position helpers later
            // negate or replace them in place.
            RebarEntries.RebarGroup m = new RebarEntries.RebarGroup(false);
            // ustalenie warunków początkowych
            m.SetDirectionXVector(new LinkModels.RobotPoint(1, 0, 0));
            m.SetDirectionYVector(new LinkModels.RobotPoint(0, 1, 0));
            m.SetDirectionZVector(new LinkModels.RobotPoint(0, 0, 1));
            RobotReinforcement.ReinforcementRules n = new RobotReinforcement.ReinforcementRules(this.rnfCode);
            ushort p;
            int r;
            int[] u;
            double[] w;
            // The rule table for rnfCode turns the hook types into a shape code, the point index
            // to anchor on, the step codes for the named dimensions, and the flip flags. The bool
            // it returns is ignored.
            n.TryGetStepPlan(a.Sections, a.Rows, b, a.IsClosed, out p, out r, out u, out w);
            this.AddLayoutAttributes(u, ref a, ref m, c, e);
            m.SetSecondaryValue(UnitScale * a.Cover);
            m.SetDiameter(UnitScale * a.Ratio);
            m.SetShapeCode(p);

            m.StartHook.SetType(a.Sections);
            m.StartHook.SetCover(e);
            m.StartHook.SetOffset(c);
            m.EndHook.SetType(a.Rows);
            m.EndHook.SetOffset(c);
            m.EndHook.SetCover(e);

            // Flipping the Y sense also turns step-plan index 2 into 1, so the reference point
            // comes from the other end of the layout. The flipped w[1] then triggers the Z/X flip
            // in AddLayoutPosition.
            if (i) {
                w[1] = -w[1];
                if (r == 2) {
                    r = 1;
                }
            }
            this.AddLayoutPosition(ref a, ref m, w, r, h);
            return m;
        }

        /// <summary>
        /// Określenie wymiarów prostej umieszczonej w przestrzeni 3D
        /// </summary>
        /// <param name="a">Dane układu zbrojenia</param>
        /// <param name="b">Poziom zbrojenia</param>
        /// <param name="c">Zakł. otulina podł.</param>
        /// <param name="e">Zakł. otulina poprz.</param>
        /// <param name="h">Sposób odczytywania poz. prętów</param>
        /// <param name="i">Odwrócenie kierunku na osi Y</param>
        /// <param name="m">Lustrzane odbicie pręta na osi X</param>
        /// <returns>Określona krzywa wzdłuż pręta stalowego w przestrzeni trójwymiarowej</returns>
        public RebarEntries.RebarGroup BuildMirroredCage(RebarLayouts.RebarLayoutData a, App.Levels.Level2 b, double c, double e, bool h, bool i, bool m) {
            RebarEntries.RebarGroup n = new RebarEntries.RebarGroup(false);
            // ustalenie warunków początkowych
            n.SetDirectionXVector(new LinkModels.RobotPoint(1, 0, 0));
            n.SetDirectionYVector(new LinkModels.RobotPoint(0, 1, 0));
            n.SetDirectionZVector(new LinkModels.RobotPoint(0, 0, 1));

            RobotReinforcement.ReinforcementRules p = new RobotReinforcement.ReinforcementRules(this.rnfCode);
            ushort r;
            int u;
            int[] w;
            double[] x;
            p.TryGetStepPlan(a.Sections, a.Rows, b, a.IsClosed, out r, out u, out w, out x);

            this.AddLayoutAttributes(w, ref a, ref n, c, e);

            n.StartHook.SetType(a.Sections);
            n.StartHook.SetOffset(c);
            n.StartHook.SetCover(e);
            n.EndHook.SetType(a.Rows);
            n.EndHook.SetOffset(c);
            n.EndHook.SetCover(e);

            n.SetSecondaryValue(UnitScale * a.Cover);
            n.SetDiameter(UnitScale * a.Ratio);
            n.SetShapeCode(r);

            if (i) {
                x[1] = -x[1];
                if (u == 2) {
                    u = 1;
                }
            }
            // Only BuildMirroredCage can set m. A -1 in x[0] makes AddLayoutPosition mirror Y and
            // X and shift the point by one diameter.
            if (m) {
                x[0] = -x[0];
            }
            this.AddLayoutPosition(ref a, ref n, x, u, h);
            return n;
        }

        /// <summary>
        /// Określenie wymiarów prostej umieszczonej w przestrzeni 3D
        /// </summary>
        /// <param name="a">Dane układu zbrojenia</param>
        /// <param name="b">Zakł. otulina podł.</param>
        /// <param name="c">Zakł. otulina poprz.</param>
        /// <param name="e">Grubość płyty</param>
        /// <param name="h">Wysokość płyty</param>
        /// <param name="i">Pozycja płyty</param>
        /// <param name="m">Przesunięcie na osi X</param>
        /// <returns>Określona krzywa wzdłuż pręta stalowego w przestrzeni trójwymiarowej</returns>
        public RebarEntries.RebarGroup BuildStirrup(RebarLayouts.RebarLayoutData a, double b, double c, double e, double h, double[] i, double m) {
            RebarEntries.RebarGroup n = new RebarEntries.RebarGroup(false);
            // ustalenie warunków początkowych
            n.SetDirectionXVector(new LinkModels.RobotPoint(1, 0, 0));
            n.SetDirectionYVector(new LinkModels.RobotPoint(0, 1, 0));
            n.SetDirectionZVector(new LinkModels.RobotPoint(0, 0, 1));
            RobotReinforcement.ReinforcementRules p = new RobotReinforcement.ReinforcementRules(this.rnfCode);
            ushort r;
            double[] u;
            // The first width argument, e minus the diameter, is the bar's centerline width. The
            // rule table returns the shape code and the named values directly, without going
            // through step indices.
            p.TryGetStepVector(a.Sections, e - UnitScale * a.Ratio, UnitScale * a.Ratio, h, out r, out u);
            AddValueAttributes(u, ref a, ref n);

            n.StartHook.SetType(a.Sections);
            n.StartHook.SetOffset(b);
            n.StartHook.SetCover(c);
            n.EndHook.SetType(a.Rows);
            n.EndHook.SetOffset(b);
            n.EndHook.SetCover(c);

            n.SetSecondaryValue(UnitScale * a.Cover);
            n.SetDiameter(UnitScale * a.Ratio);
            n.SetShapeCode(r);

            // The position mixes axes the same way as AddLayoutPosition: local X from i[2], local
            // Y from i[0] plus twice m plus e, local Z from i[1] lowered by half a bar diameter
            // and raised by half of e.
            LinkModels.RobotPoint w = new LinkModels.RobotPoint(
                UnitScale * i[2],
                UnitScale * i[0] + 2.0 * m + e,
                UnitScale * (i[1] - 0.5 * a.Ratio) + 0.5 * e
                );

            // The reordered point is shifted by the origin with the same axis permutation, as
            // AddLayoutPosition and ToLocal do.
            w.SetX(w.GetX() - UnitScale * this.origin.GetZ());
            w.SetY(w.GetY() - UnitScale * this.origin.GetX());
            w.SetZ(w.GetZ() - UnitScale * this.origin.GetY());
            n.Positions.Add(w);
            return n;
        }

        /// <summary>
        /// Określenie wymiarów prostej umieszczonej w przestrzeni 3D
        /// </summary>
        /// <param name="a">Dane układu zbrojenia</param>
        /// <param name="b">Zakł. otulina podł.</param>
        /// <param name="c">Zakł. otulina poprz.</param>
        /// <param name="e">Grubość płyty</param>
        /// <param name="h">Wysokość płyty</param>
        /// <param name="i">Pozycja płyty</param>
        /// <param name="m">Przesunięcie na osi X</param>
        /// <returns>Określona krzywa wzdłuż pręta stalowego w przestrzeni trójwymiarowej</returns>
        public RebarEntries.RebarGroup BuildClosedStirrup(RebarLayouts.RebarLayoutData a, double b, double c, double e, double h, double[] i, double m) {
            RebarEntries.RebarGroup n = new RebarEntries.RebarGroup(false);
            // ustalenie warunków początkowych
            n.SetDirectionXVector(new LinkModels.RobotPoint(1, 0, 0));
            n.SetDirectionYVector(new LinkModels.RobotPoint(0, 1, 0));
            n.SetDirectionZVector(new LinkModels.RobotPoint(0, 0, 1));

            RobotReinforcement.ReinforcementRules p = new RobotReinforcement.ReinforcementRules(this.rnfCode);
            ushort r = 0;

            // Closed stirrups always get shape code 999, whatever the rule table would give. Their
            // shape is described by two arcs instead of named lengths.
            r = 999;

            ShapeSegments.ArcSegment u = new ShapeSegments.ArcSegment();
            u.SetAngle(0.0);
            u.SetRadius(e - a.Ratio * UnitScale);
            u.SetTolerance(0.0001);
            n.Arcs.Add(u);


            u = new ShapeSegments.ArcSegment();
            // The second arc has an angle of about -2π (one full turn), with the same radius as
            // the first. The radius is e minus one diameter, which is the centerline of a bar
            // inside an outer dimension e.
            u.SetAngle(-6.2832);
            u.SetRadius(e - a.Ratio * UnitScale);
            u.SetTolerance(0.0001);
            n.Arcs.Add(u);


            n.StartHook.SetType(a.Sections);
            n.StartHook.SetOffset(b);
            n.StartHook.SetCover(c);
            n.EndHook.SetType(a.Rows);
            n.EndHook.SetOffset(b);
            n.EndHook.SetCover(c);

            n.SetSecondaryValue(UnitScale * a.Cover);
            n.SetDiameter(UnitScale * a.Ratio);
            n.SetShapeCode(r);

            LinkModels.RobotPoint f = new LinkModels.RobotPoint(
                UnitScale * i[2],
                UnitScale * i[0] + 2.0 * m + e,
                UnitScale * (i[1] - 0.5 * a.Ratio) + 0.5 * e
                );

            f.SetX(f.GetX() - UnitScale * this.origin.GetZ());
            f.SetY(f.GetY() - UnitScale * this.origin.GetX());
            f.SetZ(f.GetZ() - UnitScale * this.origin.GetY());
            n.Positions.Add(f);
            return n;
        }
        /// <summary>
        /// Określenie wymiarów prostej umieszczonej w przestrzeni 3D
        /// </summary>
        /// <param name="a">Dane układu zbrojenia</param>
        /// <param name="b">Zakł. otulina podł.</param>
        /// <param name="c">Zakł. otulina poprz.</param>
        /// <param name="e">Sposób odczytywania poz. prętów</param>
        /// <returns>Określona krzywa wzdłuż pręta stalowego w przestrzeni trójwymiarowej</returns>
        public RebarEntries.RebarGroup BuildHorizontalBars(RebarLayouts.RebarLayoutData a, double b, double c, bool e) {
            RebarEntries.RebarGroup h = new RebarEntries.RebarGroup(false);
            // ustalenie warunków początkowych
            h.SetDirectionXVector(new LinkModels.RobotPoint(1, 0, 0));
            h.SetDirectionYVector(new LinkModels.RobotPoint(0, 1, 0));
            h.SetDirectionZVector(new LinkModels.RobotPoint(0, 0, 1));

            RobotReinforcement.ReinforcementRules i = new RobotReinforcement.ReinforcementRules(this.rnfCode);
            ushort m;
            int n;
            int[] p;
            double[] r;
            i.TryGetIndices(a.Sections, a.Rows, out m, out n, out p, out r);
            this.AddLayoutAttributes(p, ref a, ref h, b, c);
            h.StartHook.SetType(a.Sections);
            h.StartHook.SetOffset(b);
            h.StartHook.SetCover(c);
            h.EndHook.SetType(a.Rows);
            h.EndHook.SetOffset(b);
            h.EndHook.SetCover(c);
            h.SetSecondaryValue(UnitScale * a.Cover);
            h.SetDiameter(UnitScale * a.Ratio);
            h.SetShapeCode(m);
            // Horizontal bars always take the Z/X flip in AddLayoutPosition, whatever the rule
            // table returned in r[1].
            r[1] = -1;
            this.AddLayoutPosition(ref a, ref h, r, n, e);
            return h;
        }

        /// <summary>
        /// Określenie wymiarów prostej umieszczonej w przestrzeni 3D
        /// </summary>
        /// <param name="a">Dane kształtu pręta</param>
        /// <param name="b">Przesunięcie na osi X</param>
        /// <param name="c">Przesunięcie na osi Y</param>
        /// <param name="e">Zakł. otulina poprz.</param>
        /// <param name="h">Odwrócenie kierunku na osi Y</param>
        /// <returns>Określona krzywa wzdłuż pręta stalowego w przestrzeni trójwymiarowej</returns>
        public RebarEntries.RebarGroup BuildSlabCage(BarShapes.TrajectoryState a, double b, double c, double e, bool h) {
            RebarEntries.RebarGroup i = new RebarEntries.RebarGroup(true);
            RobotReinforcement.ReinforcementRules m = new RobotReinforcement.ReinforcementRules(this.rnfCode);
            ushort n = 0;
            int p = 0;
            int[] r;
            double[] u;
            m.TryGetIndices(a.Revision, a.EndHookType, out n, out p, out r, out u);
            this.AddShapeAttributes(r, ref a, ref i, b, c, e, false);

            i.StartHook.SetType(a.Revision);
            i.StartHook.SetOffset(b);
            i.StartHook.SetCover(e);
            i.EndHook.SetType(a.EndHookType);
            i.EndHook.SetOffset(c);
            i.EndHook.SetCover(e);

            i.SetSecondaryValue(UnitScale * a.Scale);
            i.SetDiameter(UnitScale * a.Magnitude);
            i.SetShapeCode(n);
            if (h) {
                u[1] = -u[1];
            }
            this.AddShapePosition(ref a, ref i, u, p);
            return i;
        }

        public RebarEntries.RebarGroup BuildMirroredSlabCage(BarShapes.TrajectoryState a, double b, double c, double e, bool h, double[] i) {
            RebarEntries.RebarGroup m = new RebarEntries.RebarGroup(true);
            RobotReinforcement.ReinforcementRules n = new RobotReinforcement.ReinforcementRules(this.rnfCode);
            ushort p = 0;
            int r = 0;
            int[] u;
            double[] w;
            n.TryGetIndices(a.Revision, a.EndHookType, out p, out r, out u, out w);
            this.AddShapeAttributes(u, ref a, ref m, b, c, e, false);

            m.StartHook.SetType(a.Revision);
            m.StartHook.SetOffset(b);
            m.StartHook.SetCover(e);
            m.EndHook.SetType(a.EndHookType);
            m.EndHook.SetOffset(c);
            m.EndHook.SetCover(e);

            m.SetSecondaryValue(UnitScale * a.Scale);
            m.SetDiameter(UnitScale * a.Magnitude);
            m.SetShapeCode(p);
            if (h) {
                w[1] = -w[1];
            }
            this.AddRotatedShapePosition(ref a, ref m, w, r, i);
            return m;
        }

        /// <summary>
        /// Określenie wymiarów prostej umieszczonej w przestrzeni 3D
        /// </summary>
        /// <param name="a">Dane kształtu pręta</param>
        /// <param name="b">Przesunięcie na osi Y</param>
        /// <param name="c">Zakł. otulina poprz.</param>
        /// <returns>Określona krzywa wzdłuż pręta stalowego w przestrzeni trójwymiarowej</returns>
        public RebarEntries.RebarGroup BuildSlabEnd(BarShapes.TrajectoryState a, double b, double c) {
            RebarEntries.RebarGroup e = new RebarEntries.RebarGroup(true);
            RobotReinforcement.ReinforcementRules h = new RobotReinforcement.ReinforcementRules(this.rnfCode);
            ushort i = 0;
            int m = 0;
            int[] n;
            double[] p;
            h.TryGetDirectionalIndices(a.Revision, a.EndHookType, out i, out m, out n, out p);
            this.AddShapeAttributes(n, ref a, ref e, b, b, c, false);

            e.StartHook.SetType(a.Revision);
            e.StartHook.SetOffset(b);
            e.StartHook.SetCover(c);
            e.EndHook.SetType(a.EndHookType);
            e.EndHook.SetOffset(b);
            e.EndHook.SetCover(c);

            e.SetSecondaryValue(UnitScale * a.Scale);
            e.SetDiameter(UnitScale * a.Magnitude);
            e.SetShapeCode(i);
            this.AddEndShapePosition(ref a, ref e, p, m);
            return e;
        }

        /// <summary>
        /// Określenie wymiarów prostej umieszczonej w przestrzeni 3D
        /// </summary>
        /// <param name="a">Dane kształtu pręta</param>
        /// <param name="b">Przesunięcie na osi Y</param>
        /// <param name="c">Zakł. otulina poprz.</param>
        /// <param name="e">Lustrzane odbicie pręta na osi X</param>
        /// <param name="h">If false wire correct to wall</param>
        /// <returns>Określona krzywa wzdłuż pręta stalowego w przestrzeni trójwymiarowej</returns>
        public RebarEntries.RebarGroup BuildSlabSpan(BarShapes.TrajectoryState a, double b, double c, double e, bool h) {
            RebarEntries.RebarGroup i = new RebarEntries.RebarGroup(true);
            RobotReinforcement.ReinforcementRules m = new RobotReinforcement.ReinforcementRules(this.rnfCode);
            ushort n = 0;
            int p = 0;
            int[] r;
            double[] u;
            m.TryGetOrientedIndices(a.Revision, a.EndHookType, h, out n, out p, out r, out u);

            this.AddShapeAttributes(r, ref a, ref i, b, c, e, h);

            // With h set, the start and end hook types and offsets swap, matching the reversed
            // segment order that AddShapeAttributes and AddSpanShapePosition use for the same
            // flag.
            if (!h) {
                i.StartHook.SetType(a.Revision);
                i.StartHook.SetOffset(b);
                i.EndHook.SetType(a.EndHookType);
                i.EndHook.SetOffset(c);
            } else {
                i.StartHook.SetType(a.EndHookType);
                i.StartHook.SetOffset(c);
                i.EndHook.SetType(a.Revision);
                i.EndHook.SetOffset(b);
            }

            i.StartHook.SetCover(e);
            i.EndHook.SetCover(e);

            i.SetSecondaryValue(UnitScale * a.Scale);
            i.SetDiameter(UnitScale * a.Magnitude);
            i.SetShapeCode(n);

            this.AddSpanShapePosition(ref a, ref i, u, p, h);
            return i;
        }

        /// <summary>
        /// Określenie wymiarów prostej umieszczonej w przestrzeni 3D
        /// </summary>
        /// <param name="a">Pręt rozpatrywany</param>
        /// <param name="b">Dane rozstawu zbrojenia ściany</param>
        /// <returns>True - krzywa została określona prawidłowo; False - krzywa nie została określona prawidłowo</returns>
        public bool AddSpacedPoints(RebarEntries.RebarGroup a, App.Geometry2.Dimensions[][][] b) {
            double tmpPos = 0;
            double _px = 0;
            double _py = 0;
            // rozpięta pręta dla wszystkich zbiorów rozstawu zbrojenia płyty
            for (int i = 0; i < b.GetLength(0); i++) {
                for (int k = 0; k < b[i].GetLength(0); k++) {
                    if (b[i][k] != null) {
                        for (int n = 0; n < b[i][k].GetLength(0); n++) {
                            tmpPos = UnitScale * b[i][k][n].Width;
                            for (int j = 0; j < b[i][k][n].Index; j++) {
                                // A group holding only its seed position has that point rewritten
                                // in place with the first spacing coordinate. Its Y and Z are
                                // reused for every later bar. Example: Width 0.1, Depth 0.2, Index
                                // 3 gives X = 0.1, 0.3, 0.5.
                                if (a.GetPositions().Count == 1 && j == 0) {
                                    _py = a.Positions[0].GetY();
                                    _px = a.Positions[0].GetZ();
                                    a.Positions[0] = new LinkModels.RobotPoint(tmpPos, _py, _px);
                                } else {
                                    // _py and _px are only set from the seed point. If the group
                                    // already has more than one position, new bars get Y = Z = 0.
                                    a.Positions.Add(new LinkModels.RobotPoint(tmpPos, _py, _px));
                                }
                                tmpPos += UnitScale * b[i][k][n].Depth;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Określenie wymiarów prostej umieszczonej w przestrzeni 3D
        /// </summary>
        /// <param name="a">Pręt rozpatrywany</param>
        /// <param name="b">Rozstaw zbrojenia podłużnego</param>
        /// <param name="c">Przesunięcie względem początku ściany</param>
        /// <returns>True - krzywa została określona prawidłowo; False - krzywa nie została określona prawidłowo</returns>
        public bool AddRowPoints(RebarEntries.RebarGroup a, App.Geometry2.Dimensions[][] b, bool c) {
            double tmpPos = 0;
            double _py = 0;
            double _px = 0;
            // rozpięta pręta dla wszystkich zbiorów rozstawu zbrojenia płyty
            for (int i = 0; i < b.GetLength(0); i++) {
                if (b[i] != null) {
                    for (int k = 0; k < b[i].GetLength(0); k++) {
                        if (c) {
                            // With c set, spacing is measured from the element start, so origin Z
                            // is subtracted to match the local X used by the position builders.
                            tmpPos = -UnitScale * this.origin.GetZ() + UnitScale * b[i][k].Width;
                        } else {
                            tmpPos = UnitScale * b[i][k].Width;
                        }
                        for (int j = 0; j < b[i][k].Index; j++) {
                            if (a.GetPositions().Count == 1 && j == 0) {
                                _py = a.Positions[0].GetY();
                                _px = a.Positions[0].GetZ();
                                a.Positions[0] = new LinkModels.RobotPoint(tmpPos, _py, _px);
                            } else {
                                a.Positions.Add(new LinkModels.RobotPoint(tmpPos, _py, _px));
                            }
                            tmpPos += UnitScale * b[i][k].Depth;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Określenie wymiarów prostej umieszczonej w przestrzeni 3D
        /// </summary>
        /// <param name="a">Pręt rozpatrywany</param>
        /// <param name="b">Rozstaw zbrojenia cz. podstawowego</param>
        /// <param name="c">Przesunięcie względem początku ściany</param>
        /// <returns>True - krzywa została określona prawidłowo; False - krzywa nie została określona prawidłowo</returns>
        public bool AddListPoints(RebarEntries.RebarGroup a, App.Geometry2.Dimensions[] b, bool c) {
            double tmpPos = 0;
            double _py = 0;
            double _px = 0;
            // rozpięta pręta dla wszystkich zbiorów rozstawu zbrojenia płyty
            if (b != null) {
                for (int j = 0; j < b.GetLength(0); j++) {
                    if (c) {
                        tmpPos = -UnitScale * this.origin.GetZ() + UnitScale * b[j].Width;
                    } else {
                        tmpPos = UnitScale * b[j].Width;
                    }
                    for (int k = 0; k < b[j].Index; k++) {
                        if (a.GetPositions().Count == 1 && k == 0) {
                            _py = a.Positions[0].GetY();
                            _px = a.Positions[0].GetZ();
                            a.Positions[0] = new LinkModels.RobotPoint(tmpPos, _py, _px);
                        } else {
                            a.Positions.Add(new LinkModels.RobotPoint(tmpPos, _py, _px));
                        }
                        tmpPos += UnitScale * b[j].Depth;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Określenie odległości brzegów wewnętrznych do środka zbrojenia
        /// </summary>
        /// <param name="a">Ilość połączonych punktów</param>
        /// <param name="b">Tablica z określonym wektorem dla danego odcinka</param>
        /// <param name="c">Pozycja x punktów</param>
        /// <param name="e">Pozycja y punktów</param>
        /// <param name="h">Pozycja punktu do wyliczeń</param>
        /// <param name="i">Pozycja punktu do wyliczeń</param>
        /// <param name="m">Obrzeże górne</param>
        /// <param name="n">Obrzeże dolne</param>
        /// <param name="p">Pozycja z na przeciwległych punktach do wyznaczenia długości</param>
        /// <param name="r">Pozycja y na przeciwległych punktach do wyznaczenia długości</param>
        /// <returns>True - określono odległości obrzeży brzegów od środka zbrojenia</returns>
        public bool ComputeSectionLengths(int a, double[] b, double[] c, double[] e, int h, int i, out double m, out double n, out System.Collections.Generic.List<double> p, out System.Collections.Generic.List<double> r) {
            p = new System.Collections.Generic.List<double>();
            r = new System.Collections.Generic.List<double>();
            m = 0;
            n = 0;
            if (a > 0) {
                double[] u;
                // Pozycja X
                for (int j = 0; j < a; j++) {
                    // Segment widths are the differences between neighbouring x values, so c needs
                    // at least a + 1 entries. e is also read for a + 1 entries.
                    p.Add(UnitScale * (c[j + 1] - c[j]));
                }
                // Pozycja Y
                for (int j = 0; j < a + 1; j++) {
                    r.Add(UnitScale * e[j]);
                }

                // The two lengths come from the segments that follow the lower of the two indices.
                // n is the length from point min to min+1, and m is the length from min+1 to
                // min+2, so b must hold at least min + 3 points.
                int min = Math.Min(h, i);
                u = vectorGeometry.Subtract(
                    vectorArrayMath.GetPoint(b, min),
                    vectorArrayMath.GetPoint(b, min + 1)
                    );
                n = UnitScale * vectorGeometry.Magnitude(u);

                u = vectorGeometry.Subtract(
                    vectorArrayMath.GetPoint(b, min + 1),
                    vectorArrayMath.GetPoint(b, min + 2)
                );
                m = UnitScale * vectorGeometry.Magnitude(u);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 	Określenie algorytmu pozwalającego na ustalenie wymiarów prostej
        /// </summary>
        /// <param name="a">Pozycja x punktu na odcinku</param>
        /// <param name="b">Pozycja y punktu na odcinku</param>
        /// <param name="c">Pozycja y pkt. prostokąta wiązego w górnym rogu bryły</param>
        /// <param name="e">Dł. równoległoboku</param>
        /// <param name="h">Szer. równoległoboku</param>
        /// <param name="i">Wyskokość równoległoboku</param>
        /// <param name="m">Pozycja y i z pkt. prostokąta wiązego w górnym rogu bryły</param>
        /// <param name="n">Czy pojedyncze zbrojenie</param>
        /// <param name="p">Grubaość brył. zbrojenia</param>
        /// <param name="r">Ilość zbrojeń</param>
        /// <param name="u">out Pozycja y od góry płyty do wierzchu prostej rozgraniczającej zbrojenie 1</param>
        /// <param name="w">out Pozycja y od góry płyty do wierzchu prostej rozgraniczającej zbrojenie 2</param>
        /// <param name="x">out Pozycja y od góry płyty do wierzchu prostej rozgraniczającej całe zbrojenie</param>
        /// <param name="y">out Szer. prostokąta rozwarcia wiązań 1</param>
        /// <param name="z">out Szer. prostokąta rozwarcia wiązań 2</param>
        /// <param name="as">out Szer. prostokąta rozwarcia wiązań 3</param>
        /// <param name="bf">out Wys. prostokąta rozwarcia wiązań 2</param>
        /// <param name="by">out Wys. prostokąta rozwarcia wiązań 3</param>
        /// <returns>True - wymiary prostej zostały wyznaczone</returns>
        public bool ComputeSectionProperties(double a, double b, double c, double e, double h, double i, double[] m, bool n, double p, double r, out double u, out double w, out double x, out double y, out double z, out double @as, out double bf, out double by) {
            x = UnitScale * c;
            u = UnitScale * a;
            w = (UnitScale * a) + (UnitScale * e);
            by = UnitScale * r;
            // A single layer uses only the thickness and count. Width y is twice p, height bf is y
            // less twice the count-based value by. Otherwise the widths come from the distances
            // between points 1, 2 and 3 of m.
            if (n) {
                y = 2.0 * p;
                bf = y - (2.0 * by);

                @as = 0;
                z = 0;
            } else {
                double[] a2 = new double[3];
                double[] a3 = new double[3];
                double[] a4 = new double[3];
                vectorArrayMath.CopyPoint(a3, 1, m, 1);
                vectorArrayMath.CopyPoint(a4, 1, m, 2);
                a2 = vectorGeometry.Subtract(a3, a4);
                z = UnitScale * vectorGeometry.Magnitude(a2);

                vectorArrayMath.CopyPoint(a3, 1, m, 3);
                a2 = vectorGeometry.Subtract(a4, a3);
                @as = UnitScale * vectorGeometry.Magnitude(a2);

                y = 0;
                bf = 0;
            }
            return true;
        }

        /// <summary>
        /// Określenie dłgości dla zbrojenia piętrowego
        /// </summary>
        /// <param name="a">Zbiór połączonych punktów - ilość kroków</param>
        /// <param name="b">Zbrojenie</param>
        /// <param name="c">Krzywa zbrojenia</param>
        /// <param name="e">Otulina cz. podłużna</param>
        /// <param name="h">Otulina cz. poprzeczna</param>
        /// <param name="i">Wymiar pręta</param>
        /// <param name="m">Odwrócona kolejność odcinków</param>
        /// <returns>Zbiór połączonych punktów</returns>
        private bool AddShapeAttributes(int[] a, ref BarShapes.TrajectoryState b, ref RebarEntries.RebarGroup c, double e, double h, double i, bool m) {
            if (a.GetLength(0) > 0) {
                // Attributes are named A, B, C… in step order. Past 26 steps the char increment
                // runs beyond Z into punctuation characters.
                char n = 'A';
                for (int j = 0; j < a.GetLength(0); j++) {
                    BarAttributes.BarAttribute k = new BarAttributes.BarAttribute();
                    k.SetUnit("m");
                    k.SetName(n.ToString());
                    // Step codes below 100 are segment indices into the trajectory. 100 and 101
                    // stand for hook legs, worth half of (cover i + diameter) plus an offset. A
                    // code above 101 adds an attribute that was never given a value.
                    if (a[j] < 100) {
                        if (m == false) {
                            k.SetValue(UnitScale * this.GetShapeSegmentLength(ref b, a[j]));
                        } else {
                            // With m set the segments are read in reverse. Step j maps to
                            // Iterations - j - 2, so step 0 takes the last segment of a trajectory
                            // with Iterations points.
                            k.SetValue(UnitScale * this.GetShapeSegmentLength(ref b, b.Iterations - a[j] - 2));
                        }
                    } else if (a[j] == 100) {
                        // When reversed, codes 100 and 101 swap the start offset e and the end
                        // offset h, so each hook keeps its own end of the bar.
                        if (m == false) {
                            k.SetValue(0.5 * (i + b.Magnitude) + e);
                        } else {
                            k.SetValue(0.5 * (i + b.Magnitude) + h);
                        }
                    } else if (a[j] == 101) {
                        if (m == false) {
                            k.SetValue(0.5 * (i + b.Magnitude) + h);
                        } else {
                            k.SetValue(0.5 * (i + b.Magnitude) + e);
                        }
                    }
                    c.Attributes.Add(k);
                    n++;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Określenie dłgości dla zbrojenia piętrowego
        /// </summary>
        /// <param name="a">Zbiór połączonych punktów - ilość kroków</param>
        /// <param name="b">Zbrojenie</param>
        /// <param name="c">Krzywa zbrojenia</param>
        /// <param name="e">Otulina cz. podłużna</param>
        /// <param name="h">Otulina cz. poprzeczna</param>
        /// <returns>Zbiór połączonych punktów</returns>
        private bool AddLayoutAttributes(int[] a, ref RebarLayouts.RebarLayoutData b, ref RebarEntries.RebarGroup c, double e, double h) {
            if (a.GetLength(0) > 0) {
                char i = 'A';
                for (int m = 0; m < a.GetLength(0); m++) {
                    BarAttributes.BarAttribute n = new BarAttributes.BarAttribute();
                    n.SetUnit("m");
                    n.SetName(i.ToString());
                    if (a[m] < 100) {
                        n.SetValue(UnitScale * this.GetLayoutSegmentLength(ref b, a[m]));
                    } else if (a[m] == 100 || a[m] == 101) {
                        // Codes 100 and 101 get the same value here, because the layout path uses
                        // one offset e for both hooks.
                        n.SetValue(0.5 * (h + b.Ratio) + e);
                    }
                    c.Attributes.Add(n);
                    i++;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Określenie dłgości dla zbrojenia piętrowego
        /// </summary>
        /// <param name="a">Zbiór połączonych punktów - ilość kroków</param>
        /// <param name="b">Zbrojenie</param>
        /// <param name="c">Krzywa zbrojenia</param>
        /// <returns>Zbiór połączonych punktów</returns>
        private bool AddValueAttributes(double[] a, ref RebarLayouts.RebarLayoutData b, ref RebarEntries.RebarGroup c) {
            if (a.GetLength(0) > 0) {
                char d = 'A';
                for (int i = 0; i < a.GetLength(0); i++) {
                    BarAttributes.BarAttribute j = new BarAttributes.BarAttribute();
                    j.SetUnit("m");
                    j.SetName(d.ToString());
                    j.SetValue(a[i]);
                    c.Attributes.Add(j);
                    d++;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Określenie długości odcinka dla danego kroku krzywej
        /// </summary>
        /// <param name="a">Dane kształtu pręta</param>
        /// <param name="b">Nr kroku odcinka</param>
        /// <returns>Długość odcinka krzywej w przestrzeni 3D</returns>
        private double GetShapeSegmentLength(ref BarShapes.TrajectoryState a, int b) {
            double[] c = new double[3];
            double[] e = new double[3];
            vectorArrayMath.CopyPoint(c, 1, a.Origin, b + 1);
            vectorArrayMath.CopyPoint(e, 1, a.Origin, b + 2);
            double[] h = vectorGeometry.Subtract(c, e);
            return vectorGeometry.Magnitude(h);
        }

        /// <summary>
        /// Określenie długości odcinka dla danego kroku krzywej
        /// </summary>
        /// <param name="a">Dane układu zbrojenia</param>
        /// <param name="b">Nr kroku odcinka</param>
        /// <returns>Długość odcinka krzywej w przestrzeni 3D powiększona o wymiar pręta</returns>
        private double GetLayoutSegmentLength(ref RebarLayouts.RebarLayoutData a, int b) {
            double[] c = new double[3];
            double[] e = new double[3];
            // A layout with exactly 6 values holds two points, so its only segment is measured
            // whatever step b asks for. The returned length is the point distance plus one bar
            // diameter.
            if (a.Positions.GetLength(0) == 6) {
                vectorArrayMath.CopyPoint(c, 1, a.Positions, 1);
                vectorArrayMath.CopyPoint(e, 1, a.Positions, 2);
            } else {
                vectorArrayMath.CopyPoint(c, 1, a.Positions, b + 1);
                vectorArrayMath.CopyPoint(e, 1, a.Positions, b + 2);
            }
            double[] h = vectorGeometry.Subtract(c, e);
            return vectorGeometry.Magnitude(h) + (UnitScale * a.Ratio);
        }

        /// <summary>
        /// Określenie wymiarów prostej umieszczonej w przestrzeni 3D
        /// </summary>
        /// <param name="a">Wymiary zbrojenia</param>
        /// <param name="b">Grupa prętów</param>
        /// <param name="c">Kierunki odbicia (-1 - odwrócenie osi)</param>
        /// <param name="e">Nr pozycji wymiaru wewnątrz tablicy</param>
        /// <param name="h">Przesunięcie o połowę wymiaru pręta</param>
        /// <returns>Określone wymiary krzywej w przestrzeni 3D</returns>
        private bool AddLayoutPosition(ref RebarLayouts.RebarLayoutData a, ref RebarEntries.RebarGroup b, double[] c, int e, bool h) {
            // Positions is a flat array of triples (x, y, z) per point, so point e starts at e *
            // 3. The new point is reordered to (z, x, y): local X takes the source Z, local Y the
            // source X and local Z the source Y. The origin is subtracted in that same permuted
            // order below.
            LinkModels.RobotPoint i = new LinkModels.RobotPoint(UnitScale * a.Positions[e * 3 + 2], UnitScale * a.Positions[e * 3 + 0], UnitScale * a.Positions[e * 3 + 1]);
            if (h) {
                i.SetX(i.GetX() - UnitScale * this.origin.GetZ());
                // With h set, the point also moves back by half the bar diameter (a.Ratio) along Y
                // and Z, so the stored point lies on the bar axis instead of the bar face.
                // Example: with a.Ratio = 0.02, Y and Z each drop by 0.01 more than in the else
                // branch.
                i.SetY(i.GetY() - UnitScale * (this.origin.GetX() + 0.5 * a.Ratio));
                i.SetZ(i.GetZ() - UnitScale * (this.origin.GetY() + 0.5 * a.Ratio));
            } else {
                i.SetX(i.GetX() - UnitScale * this.origin.GetZ());
                i.SetY(i.GetY() - UnitScale * this.origin.GetX());
                i.SetZ(i.GetZ() - UnitScale * this.origin.GetY());
            }

            // A -1 in c[0] mirrors the group: Y and X are negated together, so the X-Y-Z triple
            // keeps its handedness. The point then moves one full diameter along Y so the bar
            // stays on the same face after the flip.
            if (c[0] == -1) {
                b.GetDirectionYVector().SetX(-b.GetDirectionYVector().GetX());
                b.GetDirectionYVector().SetY(-b.GetDirectionYVector().GetY());
                b.GetDirectionYVector().SetZ(-b.GetDirectionYVector().GetZ());

                b.GetDirectionXVector().SetX(-b.GetDirectionXVector().GetX());
                b.GetDirectionXVector().SetY(-b.GetDirectionXVector().GetY());
                b.GetDirectionXVector().SetZ(-b.GetDirectionXVector().GetZ());

                i.SetY(i.GetY() + (UnitScale * a.Ratio));
            }

            // A -1 in c[1] negates Z together with X, for the same handedness reason. This check
            // is separate from the c[0] check, so both flips can apply. The shape-position methods
            // use else-if and apply only one.
            if (c[1] == -1) {
                b.GetDirectionZVector().SetX(-b.GetDirectionZVector().GetX());
                b.GetDirectionZVector().SetY(-b.GetDirectionZVector().GetY());
                b.GetDirectionZVector().SetZ(-b.GetDirectionZVector().GetZ());

                b.GetDirectionXVector().SetX(-b.GetDirectionXVector().GetX());
                b.GetDirectionXVector().SetY(-b.GetDirectionXVector().GetY());
                b.GetDirectionXVector().SetZ(-b.GetDirectionXVector().GetZ());

                i.SetZ(i.GetZ() + (UnitScale * a.Ratio));
            }
            b.Positions.Add(i);
            return true;
        }

        /// <summary>
        /// Określenie wymiarów prostej umieszczonej w przestrzeni 3D
        /// </summary>
        /// <param name="a">Wymiary zbrojenia</param>
        /// <param name="b">Grupa prętów</param>
        /// <param name="c">Kierunki odbicia (-1 - odwrócenie osi)</param>
        /// <param name="e">Nr pozycji wymiaru wewnątrz tablicy</param>
        /// <returns>Określone wymiary krzywej w przestrzeni 3D</returns>
        private bool AddShapePosition(ref BarShapes.TrajectoryState a, ref RebarEntries.RebarGroup b, double[] c, int e) {
            LinkModels.RobotPoint h = new LinkModels.RobotPoint(UnitScale * a.Origin[e * 3 + 2], UnitScale * a.Origin[e * 3 + 0], UnitScale * a.Origin[e * 3 + 1]);
            h.SetX(h.GetX() - UnitScale * this.origin.GetZ());
            h.SetY(h.GetY() - UnitScale * this.origin.GetX());
            h.SetZ(h.GetZ() - UnitScale * this.origin.GetY());
            b.Positions.Add(h);

            double[] i = new double[3];
            double[] m = new double[3];
            // The direction segment for position 0 runs forward from point 1 to point 2. For every
            // other position it runs backward from point e+2 to e+1, so the axis points away from
            // the bar end that was chosen.
            if (e == 0) {
                vectorArrayMath.CopyPoint(i, 1, a.Origin, e + 1);
                vectorArrayMath.CopyPoint(m, 1, a.Origin, e + 2);
            } else {
                vectorArrayMath.CopyPoint(i, 1, a.Origin, e + 2);
                vectorArrayMath.CopyPoint(m, 1, a.Origin, e + 1);
            }

            double[] n = vectorGeometry.Subtract(i, m);
            n = vectorGeometry.Normalize(n);
            // The normalized segment direction is permuted to (z, -x, y) to match the local frame.
            // X is then set to ±Y of the world, the sign chosen from the sign of the new Y
            // direction.
            b.SetDirectionYVector(new LinkModels.RobotPoint(n[2], -n[0], n[1]));
            if (b.GetDirectionYVector().GetX() < 0) {
                b.SetDirectionXVector(new LinkModels.RobotPoint(0, 1, 0));
            } else {
                b.SetDirectionXVector(new LinkModels.RobotPoint(0, -1, 0));
            }
            if (c[0] == -1) {
                b.GetDirectionYVector().SetX(-b.GetDirectionYVector().GetX());
                b.GetDirectionYVector().SetY(-b.GetDirectionYVector().GetY());
                b.GetDirectionYVector().SetZ(-b.GetDirectionYVector().GetZ());

                b.GetDirectionXVector().SetX(-b.GetDirectionXVector().GetX());
                b.GetDirectionXVector().SetY(-b.GetDirectionXVector().GetY());
                b.GetDirectionXVector().SetZ(-b.GetDirectionXVector().GetZ());

            } else if (c[1] == -1) {
                b.GetDirectionZVector().SetX(-b.GetDirectionZVector().GetX());
                b.GetDirectionZVector().SetY(-b.GetDirectionZVector().GetY());
                b.GetDirectionZVector().SetZ(-b.GetDirectionZVector().GetZ());

                b.GetDirectionXVector().SetX(-b.GetDirectionXVector().GetX());
                b.GetDirectionXVector().SetY(-b.GetDirectionXVector().GetY());
                b.GetDirectionXVector().SetZ(-b.GetDirectionXVector().GetZ());
            }
            return true;
        }

        /// <summary>
        /// Określenie wymiarów prostej umieszczonej w przestrzeni 3D
        /// </summary>
        /// <param name="a">Wymiary zbrojenia</param>
        /// <param name="b">Grupa prętów</param>
        /// <param name="c">Kierunki odbicia (-1 - odwrócenie osi)</param>
        /// <param name="e">Nr pozycji wymiaru wewnątrz tablicy</param>
        /// <param name="h">Kierunek osi Z</param>
        /// <returns>Określone wymiary krzywej w przestrzeni 3D</returns>
        private bool AddRotatedShapePosition(ref BarShapes.TrajectoryState a, ref RebarEntries.RebarGroup b, double[] c, int e, double[] h) {
            LinkModels.RobotPoint i;
            // With c[0] = -1 the group starts at the next trajectory point, the other end of the
            // mirrored segment.
            if (c[0] == -1) {
                i = new LinkModels.RobotPoint(UnitScale * a.Origin[(e + 1) * 3 + 2], UnitScale * a.Origin[(e + 1) * 3 + 0], UnitScale * a.Origin[(e + 1) * 3 + 1]);
            } else {
                i = new LinkModels.RobotPoint(UnitScale * a.Origin[e * 3 + 2], UnitScale * a.Origin[e * 3 + 0], UnitScale * a.Origin[e * 3 + 1]);
            }
            i.SetX(i.GetX() - UnitScale * this.origin.GetZ());
            i.SetY(i.GetY() - UnitScale * this.origin.GetX());
            i.SetZ(i.GetZ() - UnitScale * this.origin.GetY());
            b.Positions.Add(i);

            double[] m = new double[3];
            double[] n = new double[3];
            if (e == 0) {
                vectorArrayMath.CopyPoint(m, 1, a.Origin, e + 1);
                vectorArrayMath.CopyPoint(n, 1, a.Origin, e + 2);
            } else {
                vectorArrayMath.CopyPoint(m, 1, a.Origin, e + 2);
                vectorArrayMath.CopyPoint(n, 1, a.Origin, e + 1);
            }

            double[] p = vectorGeometry.Subtract(m, n);
            p = vectorGeometry.Normalize(p);
            b.SetDirectionYVector(new LinkModels.RobotPoint(p[2], -p[0], p[1]));
            if (b.GetDirectionYVector().GetX() < 0) {
                b.SetDirectionXVector(new LinkModels.RobotPoint(0, 1, 0));
            } else {
                b.SetDirectionXVector(new LinkModels.RobotPoint(0, -1, 0));
            }
            // Z comes from the caller's vector h in the permuted (z, -x, -y) order. X is then
            // recomputed as Z cross Y, which overwrites the ±Y choice made just above. The array w
            // built from the old X is thrown away.
            b.SetDirectionZVector(new LinkModels.RobotPoint(h[2], -h[0], -h[1]));
            double[] r;
            double[] u;
            double[] w;
            r = new double[3] { b.GetDirectionYVector().GetX(), b.GetDirectionYVector().GetY(), b.GetDirectionYVector().GetZ() };
            u = new double[3] { b.GetDirectionZVector().GetX(), b.GetDirectionZVector().GetY(), b.GetDirectionZVector().GetZ() };
            w = new double[3] { b.GetDirectionXVector().GetX(), b.GetDirectionXVector().GetY(), b.GetDirectionXVector().GetZ() };
            w = vectorGeometry.Cross(u, r);
            b.SetDirectionXVector(new LinkModels.RobotPoint(w[0], w[1], w[2]));

            if (c[0] == -1) {
                b.GetDirectionYVector().SetX(-b.GetDirectionYVector().GetX());
                b.GetDirectionYVector().SetY(-b.GetDirectionYVector().GetY());
                b.GetDirectionYVector().SetZ(-b.GetDirectionYVector().GetZ());

                b.GetDirectionXVector().SetX(-b.GetDirectionXVector().GetX());
                b.GetDirectionXVector().SetY(-b.GetDirectionXVector().GetY());
                b.GetDirectionXVector().SetZ(-b.GetDirectionXVector().GetZ());
            } else if (c[1] == -1) {
                b.GetDirectionZVector().SetX(-b.GetDirectionZVector().GetX());
                b.GetDirectionZVector().SetY(-b.GetDirectionZVector().GetY());
                b.GetDirectionZVector().SetZ(-b.GetDirectionZVector().GetZ());

                b.GetDirectionXVector().SetX(-b.GetDirectionXVector().GetX());
                b.GetDirectionXVector().SetY(-b.GetDirectionXVector().GetY());
                b.GetDirectionXVector().SetZ(-b.GetDirectionXVector().GetZ());
            }
            return true;
        }

        /// <summary>
        /// Określenie wymiarów prostej umieszczonej w przestrzeni 3D
        /// </summary>
        /// <param name="a">Wymiary zbrojenia</param>
        /// <param name="b">Grupa prętów</param>
        /// <param name="c">Kierunki odbicia (-1 - odwrócenie osi)</param>
        /// <param name="e">Nr pozycji wymiaru wewnątrz tablicy</param>
        /// <returns>Określone wymiary krzywej w przestrzeni 3D</returns>
        private bool AddEndShapePosition(ref BarShapes.TrajectoryState a, ref RebarEntries.RebarGroup b, double[] c, int e) {
            LinkModels.RobotPoint h = new LinkModels.RobotPoint(UnitScale * a.Origin[e * 3 + 2], UnitScale * a.Origin[e * 3 + 0], UnitScale * a.Origin[e * 3 + 1]);
            h.SetX(h.GetX() - UnitScale * this.origin.GetZ());
            h.SetY(h.GetY() - UnitScale * this.origin.GetX());
            h.SetZ(h.GetZ() - UnitScale * this.origin.GetY());
            b.Positions.Add(h);

            double[] i = new double[3];
            double[] m = new double[3];
            // Positions 0 and 1 use the forward segment from point e+1 to e+2. Later positions use
            // the segment back from e+1 to e, so the final point never reads past the trajectory.
            if (e == 0 || e == 1) {
                vectorArrayMath.CopyPoint(i, 1, a.Origin, e + 1);
                vectorArrayMath.CopyPoint(m, 1, a.Origin, e + 2);
            } else {
                vectorArrayMath.CopyPoint(i, 1, a.Origin, e + 1);
                vectorArrayMath.CopyPoint(m, 1, a.Origin, e);
            }
            double[] n = vectorGeometry.Subtract(i, m);
            n = vectorGeometry.Normalize(n);
            b.SetDirectionYVector(new LinkModels.RobotPoint(n[2], -n[0], n[1]));
            if (b.GetDirectionYVector().GetX() < 0) {
                b.SetDirectionXVector(new LinkModels.RobotPoint(0, 1, 0));
            } else {
                b.SetDirectionXVector(new LinkModels.RobotPoint(0, -1, 0));
            }
            if (c[0] == -1) {
                b.GetDirectionYVector().SetX(-b.GetDirectionYVector().GetX());
                b.GetDirectionYVector().SetY(-b.GetDirectionYVector().GetY());
                b.GetDirectionYVector().SetZ(-b.GetDirectionYVector().GetZ());

                b.GetDirectionXVector().SetX(-b.GetDirectionXVector().GetX());
                b.GetDirectionXVector().SetY(-b.GetDirectionXVector().GetY());
                b.GetDirectionXVector().SetZ(-b.GetDirectionXVector().GetZ());
            } else if (c[1] == -1) {
                b.GetDirectionZVector().SetX(-b.GetDirectionZVector().GetX());
                b.GetDirectionZVector().SetY(-b.GetDirectionZVector().GetY());
                b.GetDirectionZVector().SetZ(-b.GetDirectionZVector().GetZ());

                b.GetDirectionXVector().SetX(-b.GetDirectionXVector().GetX());
                b.GetDirectionXVector().SetY(-b.GetDirectionXVector().GetY());
                b.GetDirectionXVector().SetZ(-b.GetDirectionXVector().GetZ());
            }
            return true;
        }

        /// <summary>
        /// Określenie wymiarów prostej umieszczonej w przestrzeni 3D
        /// </summary>
        /// <param name="a">Wymiary zbrojenia</param>
        /// <param name="b">Grupa prętów</param>
        /// <param name="c">Kierunki odbicia (-1 - odwrócenie osi)</param>
        /// <param name="e">nr pozycji wymiaru wewnątrz tablicy</param>
        /// <param name="h">Obrócenie punktów bocznych</param>
        /// <returns>Określone wymiary krzywej w przestrzeni 3D</returns>
        private bool AddSpanShapePosition(ref BarShapes.TrajectoryState a, ref RebarEntries.RebarGroup b, double[] c, int e, bool h) {
            double[] i = new double[3];
            vectorArrayMath.CopyPoint(i, 1, a.Origin, e + 1);
            i = this.ToLocal(i);
            // pkt obrysu podst. pręta
            LinkModels.RobotPoint m = new LinkModels.RobotPoint(i[0], i[1], i[2]);
            b.Positions.Add(m);

            double[] n = new double[3];
            double[] p = new double[3];
            double[] r = new double[3];
            // h also swaps the first and third trajectory points, so the direction vectors below
            // follow the reversed bar. The middle point 2 stays as the pivot.
            vectorArrayMath.CopyPoint(n, 1, a.Origin, h ? 3 : 1);
            vectorArrayMath.CopyPoint(p, 1, a.Origin, 2);
            vectorArrayMath.CopyPoint(r, 1, a.Origin, h ? 1 : 3);
            n = this.ToLocal(n);
            p = this.ToLocal(p);
            r = this.ToLocal(r);

            // oblicznie indykatora płaszczyzny normalnej
            double[] u = vectorGeometry.Subtract(p, r);
            u = vectorGeometry.Normalize(u);
            b.SetDirectionYVector(new LinkModels.RobotPoint(u[0], u[1], u[2]));

            // obl. wektora kierunkowego
            double[] w = vectorGeometry.Subtract(p, n);
            w = vectorGeometry.Normalize(w);
            double[] x = vectorGeometry.Cross(w, u);
            b.SetDirectionXVector(new LinkModels.RobotPoint(x[0], x[1], x[2]));

            double[] y = vectorGeometry.Cross(x, u);
            // Z is X cross Y with its Y component negated. Keep this sign change together with the
            // axis permutation in ToLocal.
            b.SetDirectionZVector(new LinkModels.RobotPoint(y[0], -y[1], y[2]));
            if (c[0] == -1) {
                b.GetDirectionYVector().SetX(-b.GetDirectionYVector().GetX());
                b.GetDirectionYVector().SetY(-b.GetDirectionYVector().GetY());
                b.GetDirectionYVector().SetZ(-b.GetDirectionYVector().GetZ());

                b.GetDirectionXVector().SetX(-b.GetDirectionXVector().GetX());
                b.GetDirectionXVector().SetY(-b.GetDirectionXVector().GetY());
                b.GetDirectionXVector().SetZ(-b.GetDirectionXVector().GetZ());
            } else if (c[1] == -1) {
                b.GetDirectionZVector().SetX(-b.GetDirectionZVector().GetX());
                b.GetDirectionZVector().SetY(-b.GetDirectionZVector().GetY());
                b.GetDirectionZVector().SetZ(-b.GetDirectionZVector().GetZ());

                b.GetDirectionXVector().SetX(-b.GetDirectionXVector().GetX());
                b.GetDirectionXVector().SetY(-b.GetDirectionXVector().GetY());
                b.GetDirectionXVector().SetZ(-b.GetDirectionXVector().GetZ());
            }
            return true;
        }

        /// <summary>
        /// Określenie wymiarów prostej umieszczonej w przestrzeni 3D
        /// </summary>
        /// <param name="a">Punkt pozycyjny krzywej</param>
        /// <returns>Określone wymiary krzywej w przestrzeni 3D</returns>
        private double[] ToLocal(double[] a) {
            double[] b = new double[3];
            // Same axis permutation as the position builders: local X = source Z, local Y = source
            // X, local Z = source Y, each taken relative to the element origin. Example: origin
            // (1, 2, 3) and point (4, 6, 5) give (2, 3, 4).
            b[0] = UnitScale * (a[2] - this.origin.GetZ());
            b[1] = UnitScale * (a[0] - this.origin.GetX());
            b[2] = UnitScale * (a[1] - this.origin.GetY());
            return b;
        }
    }
}
