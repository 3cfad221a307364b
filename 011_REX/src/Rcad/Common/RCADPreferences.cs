using System;
using System.Windows.Forms;
using DrasaRex;

namespace Rcad.Common
{

    /// <summary>
    /// Klasa zawierająca ustawienia z RCADa (obecnie eksportuje ustawienia z zakładek: Jednostki, Precyzja w RCADzie, 
    /// oraz ustawienia rysunku).
    /// </summary>
    public class RCADPreferences
    {
        /// <summary>
        /// Obiekt zawierajacy ustawienia RCADa
        /// </summary>
        public RCADPrefRBCR RBCR;
        /// <summary>
        /// ustawienia jednostek
        /// </summary>
        public RCADPrefJobUnits Unit;
        /// <summary>
        /// ustawienia dokladnosci
        /// </summary>
        public RCADPrefJobPrecision Prec;
        /// <summary>
        /// ustawienia materialowe
        /// </summary>
        public RCADPrefMaterial Material;
        /// <summary>
        /// style opisow ksztaltu pret, strzemion prostych i strzemion o zmiennym skoku
        /// </summary>
        public RCADPrefStyleShape Shape;
        /// <summary>
        /// style opisow rozkladu
        /// </summary>
        public RCADPrefStyleDistribution Distr;
        /// <summary>
        /// style opisow pretow wyrzuconych
        /// </summary>
        public RCADPrefStylePulledBar Pull;
        /// <summary>
        /// ustawienia wymiarow
        /// </summary>
        public RCADPrefDimensions Dim;

        /// <summary>
        /// ustawienia polacen symboli przekrojow
        /// </summary>
        public RCADPrefSymbol Symbol;

        /// <summary>
        /// Kept for the unit-string helpers below, which call the unit utility of the RCAD
        /// application on every call.
        /// </summary>
        private SelrozoRcad m_rcad;

        /// <summary>
        /// Konstruktor ustawien z RCADa
        /// </summary>
        /// <param name="_Rcad">Interfejs RCAD</param>
        /// <param name="_Acad">Interfejs AutoCad</param>
        public RCADPreferences(SelrozoRcad _Rcad, SelrozoAutoCAD _Acad) : this(_Rcad, _Acad, false)
        {
        }

        /// <summary>
        /// Konstruktor ustawien z RCADa
        /// </summary>
        /// <param name="_Rcad">Interfejs RCAD</param>
        /// <param name="_Acad">Interfejs AutoCad</param>
        /// <param name="bDebug">truue w trybie debug</param>
        public RCADPreferences(SelrozoRcad _Rcad, SelrozoAutoCAD _Acad, bool bDebug)
        {
            //przypisanie referencji obiektu rcad
            m_rcad = _Rcad;

            //jednostki
            if (bDebug == true)
            {
                // Debug mode shows a modal box before each step, so the step named last is the one
                // that failed when construction throws.
                MessageBox.Show("Inicjalizacja jednostek...");
            }
            Unit = new RCADPrefJobUnits(_Rcad);

            //precyzja
            if (bDebug == true)
            {
                MessageBox.Show("Inicjalizacja precyzji...");
            }
            Prec = new RCADPrefJobPrecision(_Rcad, Unit);

            //materialy
            if (bDebug == true)
            {
                MessageBox.Show("Inicjalizacja materialow...");
            }
            // Material calls this.Convert while it is being built, and Convert reads this.Unit, so
            // the Unit field has to be assigned first.
            Material = new RCADPrefMaterial(_Rcad, this, Unit);

            //style opisow: ksztalty
            if (bDebug == true)
            {
                MessageBox.Show("Inicjalizacja styli opisu...");
            }
            // The style objects store only raw values here. They convert to work units on each
            // property read, so they always use the current Unit settings.
            Shape = new RCADPrefStyleShape(_Rcad, this);

            //style opisow: rozklady
            if (bDebug == true)
            {
                MessageBox.Show("Inicjalizacja styli rozkladu...");
            }
            Distr = new RCADPrefStyleDistribution(_Rcad, this);

            //style opisow: pretow wyrzuconych
            if (bDebug == true)
            {
                MessageBox.Show("Inicjalizacja styli pretow wyrzucanych...");
            }
            Pull = new RCADPrefStylePulledBar(_Rcad, this);

            //wymiary
            if (bDebug == true)
            {
                MessageBox.Show("Inicjalizacja wymiarow...");
            }
            // Dim reads m_Preferences.Unit.Imperial and calls Convert inside its constructor, so
            // Unit must already be assigned.
            Dim = new RCADPrefDimensions(_Acad, this);

            //ogolne ustawienia rysunku
            if (bDebug == true)
            {
                MessageBox.Show("Inicjalizacja preferencji RCADa...");
            }
            // RBCR is built after Material because it decides BarPull and DrawDimensions from
            // Material.BarDB and Material.RnfNorm.
            RBCR = new RCADPrefRBCR(_Rcad, Unit, Material, bDebug);

            //ustawienia polacen symboli przekrojow
            Symbol = new RCADPrefSymbol(_Rcad, this);
        }

        /// <summary>
        /// Ustawia ustawienia polaczen symboli przekrojow
        /// </summary>
        public void SetSymbolStyle(SelrozoRcad _Rcad)
        {
            // Rebuilds only the section symbol sizes. The other preference groups keep the values
            // read when this object was constructed.
            Symbol = new RCADPrefSymbol(_Rcad, this);
        }

        /// <summary>
        /// Przelicza tablicę wartości [_value] w jednostkach użytkownika na jednostki robocze
        /// </summary>
        /// <param name="_value">tablica z danymi w jednostkach użytkownika</param>
        /// <returns>tablica danych w jednostkach roboczych</returns>
        public double[] Convert(double[] _value)
        {
            //wykonanie konwersji
            return Convert(_value, this.Unit.User, this.Unit.Work);
        }

        /// <summary>
        /// Przelicza tablicę wartości [_value] z jednostek [srcUnit] na jednostki [destUnit]
        /// </summary>
        /// <param name="_value">tablica z danymi w jednostkach [srcUnit]</param>
        /// <param name="srcUnit">oryginalne jednostki</param>
        /// <param name="destUnit">wymagane jednostki</param>
        /// <returns>tablica danych w jednostkach [destUnit]</returns>
        public double[] Convert(double[] _value, EUnit srcUnit, EUnit destUnit)
        {
            //jeżeli nie trzeba konwertować
            if (srcUnit == destUnit)
            {
                //wyjście z konwersji
                return _value;
            }

            /** (1) Zmiana jednostek źródłowych na mm **/
            double srcMultBy = 0; //współczynnik zamiany na mm
            //sprawdzenie czy dane dotyczą wagi
            if (srcUnit == EUnit.KG || srcUnit == EUnit.T || srcUnit == EUnit.LB || srcUnit == EUnit.USTONS)
            {
                //współczynnik dla jednostek wagi
                srcMultBy = (Unit.Imperial == true) ? 1 / 0.4536 : 1;

            }
            else
            {
                //współczynnik dla jednostek długości
                srcMultBy = (Unit.Imperial == true) ? 1 / 25.4 : 1;

            }

            //sprawdzenie czy konwertować mm
            if (srcUnit == EUnit.MM)
            {
                //okreslenie srcMultBy
            }
            else if (srcUnit == EUnit.CM)
            {
                // Metric example: 5 cm * 10 = 50 mm.
                srcMultBy *= 10;
            }
            else if (srcUnit == EUnit.DM)
            {
                srcMultBy *= 100;
            }
            else if (srcUnit == EUnit.M)
            {
                srcMultBy *= 1000;
            }
            else if (srcUnit == EUnit.IN)
            {
                // In imperial mode (1/25.4)*25.4 = 1, so inches pass through unchanged as the base
                // unit.
                srcMultBy *= 25.4;
            }
            else if (srcUnit == EUnit.FT)
            {
                srcMultBy *= 304.79999999999995;
            }
            else if (srcUnit == EUnit.T)
            {
                // T is treated as 1000 of the base weight unit. KG has no branch and keeps factor
                // 1.
                srcMultBy *= 1000;
            }
            else if (srcUnit == EUnit.LB)
            {
                srcMultBy *= 0.4536;
            }
            else if (srcUnit == EUnit.USTONS)
            {
                // In imperial mode 907.2/0.4536 = 2000, so 1 US ton becomes 2000 lb.
                srcMultBy *= 907.2;
            }
            //dokonaj zamiany
            double[] result = new double[_value.Length];
            // A new array is filled, so the caller's array is never modified when the units
            // differ. An empty array gives an empty result.
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = _value[i] * srcMultBy;
            }

            /** (2) Zmiana jednostek ww mm na jednostki docelowe **/
            double destMultBy = 0; //współczynnik zamiany z mm na jednostki docelowe
            //sprawdzenie czy dane dotyczą wagi
            if (srcUnit == EUnit.KG || srcUnit == EUnit.T || srcUnit == EUnit.LB || srcUnit == EUnit.USTONS)
            {
                //współczynnik dla jednostek wagi
                destMultBy = (Unit.Imperial == true) ? 0.4536 : 1;

            }
            else
            {
                //współczynnik dla jednostek długości
                destMultBy = (Unit.Imperial == true) ? 25.4 : 1;

            }
            //sprawdzenie czy konwertować mm
            if (destUnit == EUnit.MM)
            {

            }
            else if (destUnit == EUnit.CM)
            {
                destMultBy /= 10.0;
            }
            else if (destUnit == EUnit.DM)
            {
                destMultBy /= 100.0;
            }
            else if (destUnit == EUnit.M)
            {
                // Metric example: 1500 mm / 1000 = 1.5 m.
                destMultBy /= 1000.0;
            }
            else if (destUnit == EUnit.IN)
            {
                destMultBy /= 25.4;
            }
            else if (destUnit == EUnit.FT)
            {
                destMultBy /= 304.79999999999995;
            }
            else if (destUnit == EUnit.T)
            {
                destMultBy /= 1000.0;
            }
            else if (destUnit == EUnit.LB)
            {
                destMultBy /= 0.4536;
            }
            else if (destUnit == EUnit.USTONS)
            {
                // In imperial mode 0.4536/907.2 = 1/2000, so 4000 lb becomes 2 US tons.
                destMultBy /= 907.2;
            }

            //dokonaj zamiany
            for (int i = 0; i < result.Length; i++)
            {
                result[i] *= destMultBy;
            }

            //konwersja zakończona
            return result;
        }

        /// <summary>
        /// Przelicza wartość  [_value] w jednostkach użytkownika na jednostki robocze
        /// </summary>
        /// <param name="_value">dana w jednostkach użytkownika</param>
        /// <returns>dana w jednostkach roboczych</returns>
        public double Convert(double _value)
        {
            //wykonanie konwersji
            return Convert(_value, this.Unit.User, this.Unit.Work);
        }

        /// <summary>
        /// Przelicza wartość [_value] z jednostek [srcUnit] na jednostki [destUnit]
        /// </summary>
        /// <param name="_value">dana w jednostkach [srcUnit]</param>
        /// <param name="srcUnit">oryginalne jednostki</param>
        /// <param name="destUnit">docelowe jednostki</param>
        /// <returns>dana w jednostkach [destUnit]</returns>
        public double Convert(double _value, EUnit srcUnit, EUnit destUnit)
        {
            //jeżeli nie trzeba konwertować
            if (srcUnit == destUnit)
            {
                //wyjście z konwersji
                return _value;
            }

            // Wraps the value in a one-element array so the same factor logic is used for single
            // values and for arrays.
            return Convert(new double[1] { _value }, srcUnit, destUnit)[0];
        }

        /// <summary>
        /// Przelicza tablicę punktów [_value] w jednostkach użytkownika na jednostki robocze
        /// </summary>
        /// <param name="_value">tablica z danymi w jednostkach użytkownika</param>
        /// <returns>tablica z danymi w jednostkach roboczych</returns>
        public RCADPointArray Convert(RCADPointArray _value)
        {
            //wykonanie konwersji
            return Convert(_value, this.Unit.User, this.Unit.Work);
        }

        /// <summary>
        /// Przelicza tablicę punktów [_value] z jednostek [srcUnit] na jednostki [destUnit]
        /// </summary>
        /// <param name="_value">tablica z danymi w jednostkach [srcUnit]</param>
        /// <param name="srcUnit">oryginalne jednostki</param>
        /// <param name="destUnit">wymagane jednostki</param>
        /// <returns>tablica danych w jednostkach [destUnit]</returns>
        public RCADPointArray Convert(RCADPointArray _value, EUnit srcUnit, EUnit destUnit)
        {
            //jeżeli nie trzeba konwertować
            if (srcUnit == destUnit)
            {
                //wyjście z konwersji
                return _value;
            }

            //konwertuj dane
            RCADPointArray retVal = new RCADPointArray(_value);
            for (int i = 0; i < retVal.Count; i++)
            {
                // Each point is converted from its coordinate array, so every coordinate gets the
                // same factor.
                retVal[i] = this.Convert(retVal[i], srcUnit, destUnit);
            }
            return retVal;
        }

        /// <summary>
        /// Przelicza punkt [_point] w jednostkach użytkownika na jednostki robocze
        /// </summary>
        /// <param name="_point">punkt w jednostkach użytkownika</param>
        /// <returns>punkt w jednostkach roboczych</returns>
        public RCADPoint Convert(RCADPoint _point)
        {
            //wykonanie konwersji
            return Convert(_point, this.Unit.User, this.Unit.Work);
        }

        /// <summary>
        /// Przelicza punkt [_point] z jednostek [srcUnit] na jednostki [destUnit]
        /// </summary>
        /// <param name="_point">punkt w jednostkach [srcUnit]</param>
        /// <param name="srcUnit">oryginalne jednostki</param>
        /// <param name="destUnit">wymagane jednostki</param>
        /// <returns>punkt w jednostkach [destUnit]</returns>
        public RCADPoint Convert(RCADPoint _point, EUnit srcUnit, EUnit destUnit)
        {
            //jeżeli nie trzeba konwertować
            if (srcUnit == destUnit)
            {
                //wyjście z konwersji
                return _point;
            }

            //konwertuj dane
            return new RCADPoint(Convert(_point.ToArray(), srcUnit, destUnit));
        }

        /// <summary>
        /// Przelicza bryłę [_boundary] w jednostkach użytkownika na jednostki robocze
        /// </summary>
        /// <param name="_boundary">bryła w jednostkach użytkownika</param>
        /// <returns>bryła w jednostkach roboczych</returns>
        public RCADBoundary Convert(RCADBoundary _boundary)
        {
            //wykonanie konwersji
            return Convert(_boundary, this.Unit.User, this.Unit.Work);
        }

        /// <summary>
        /// Przelicza bryłę [_boundary] z jednostek [srcUnit] na jednostki [destUnit]
        /// </summary>
        /// <param name="_boundary">bryła w jednostkach [srcUnit]</param>
        /// <param name="srcUnit">oryginalne jednostki</param>
        /// <param name="destUnit">wymagane jednostki</param>
        /// <returns>bryła w jednostkach [destUnit]</returns>
        public RCADBoundary Convert(RCADBoundary _boundary, EUnit srcUnit, EUnit destUnit)
        {
            //jeżeli nie trzeba konwertować
            if (srcUnit == destUnit)
            {
                //wyjście z konwersji
                return _boundary;
            }

            // Only Min and Max are converted. Scaling both corners by the same positive factor
            // keeps Min below Max.
            return new RCADBoundary(new RCADPoint(Convert(_boundary.Min.ToArray(), srcUnit, destUnit)),
                new RCADPoint(Convert(_boundary.Max.ToArray(), srcUnit, destUnit)));
        }

        /// <summary>
        /// Przelicza wartość z mm (w trybie imperialnym z cali) na jednostki robocze
        /// </summary>
        /// <param name="a">Wartość</param>
        /// <returns>Wartość w jednostkach roboczych</returns>
	    internal double ToWorkUnits(double a)
	    {
		    // Raw values read from RCAD styles and dimension variables are taken as inches in
		    // imperial mode and as mm otherwise. Metric example: a 2.5 mm text height with Work =
		    // CM gives 0.25.
		    if (Unit.Imperial)
			    return Convert(a, EUnit.IN, Unit.Work);
		    else
			    return Convert(a, EUnit.MM, Unit.Work);
	    }


        /// <summary>
        /// Function to convert string value to numerical one
        /// </summary>
        /// <param name="value"> string with value to convert </param>
        /// <param name="result"> resulted double value </param>
        /// <returns> true - conversion was successful, false otherwise </returns>
        public bool StringToNumeric(string value, out double result)
        {
            // With no unit type given, the X coordinate length type is used. The same default
            // applies to every overload below that omits it.
            return StringToNumeric(value, out result, ESelrozoUnitsType.SELROZO_UNIT_TYPE_LENGTH_Coord_X);
        }

        /// <summary>
        /// Function to convert string value to numerical one
        /// </summary>
        /// <param name="value"> string with value to convert </param>
        /// <param name="result"> resulted double value </param>
        /// <param name="unittype"> unit type of the string value </param>
        /// <returns> true - conversion was successful, false otherwise </returns>
        public bool StringToNumeric(string value, out double result, ESelrozoUnitsType unittype)
        {
            // The result is true only when the unit utility returns 1. Any other code counts as a
            // failure, and result then holds whatever the call wrote.
            long iResult = m_rcad.GetUnitUtil(ESelrozoAppplication.SELROZO_APP_RBCR).String2Numeric(value,
                out result, unittype);
            return (iResult == 1);
        }

        /// <summary>
        /// Function to convert double value to string one
        /// </summary>
        /// <param name="value"> numerical value to convert </param>
        /// <param name="result"> resulted string value </param>
        /// <returns> true - conversion was successful, false otherwise </returns>
        public bool NumericToString(double value, out string result)
        {
            return NumericToString(value, out result, ESelrozoUnitsType.SELROZO_UNIT_TYPE_LENGTH_Coord_X);
        }

        /// <summary>
        /// Function to convert double value to string one
        /// </summary>
        /// <param name="value"> numerical value to convert </param>
        /// <param name="result"> resulted string value </param>
        /// <param name="unittype"> unit type of the string value </param>
        /// <returns> true - conversion was successful, false otherwise </returns>
        public bool NumericToString(double value, out string result, ESelrozoUnitsType unittype)
        {
            // A precision of -1 is passed when none is given. The unit utility then decides how
            // that value is formatted.
            return NumericToString(value, out result, unittype, -1);
        }

        /// <summary>
        /// Function to convert double value to string one
        /// </summary>
        /// <param name="value"> numerical value to convert </param>
        /// <param name="result"> resulted string value </param>
        /// <param name="precission"> convert precission </param>
        /// <returns> true - conversion was successful, false otherwise </returns>
        public bool NumericToString(double value, out string result, int precission)
        {
            return NumericToString(value, out result, ESelrozoUnitsType.SELROZO_UNIT_TYPE_LENGTH_Coord_X, precission);
        }

        /// <summary>
        /// Function to convert double value to string one
        /// </summary>
        /// <param name="value"> numerical value to convert </param>
        /// <param name="result"> resulted string value </param>
        /// <param name="unittype"> unit type of the string value </param>
        /// <param name="precission"> convert precission </param>
        /// <returns> true - conversion was successful, false otherwise </returns>
        public bool NumericToString(double value, out string result, ESelrozoUnitsType unittype, int precission)
        {
            long iResult = m_rcad.GetUnitUtil(ESelrozoAppplication.SELROZO_APP_RBCR).Numeric2String(value,
                out result, unittype, precission);
            return (iResult == 1);
        }

        /// <summary>
        /// Function to convert string value to numerical one
        /// </summary>
        /// <param name="value"> double with value to convert </param>
        /// <returns>converted string</returns>
        public string GetNumericToString(double value)
        {
            return GetNumericToString(value, ESelrozoUnitsType.SELROZO_UNIT_TYPE_LENGTH_Coord_X);
        }

        /// <summary>
        /// Function to convert string value to numerical one
        /// </summary>
        /// <param name="value"> double with value to convert </param>
        /// <param name="precission"> converted string precission</param>
        /// <returns>converted string</returns>
        public string GetNumericToString(double value, int precission)
        {
            return GetNumericToString(value, ESelrozoUnitsType.SELROZO_UNIT_TYPE_LENGTH_Coord_X, precission);
        }

        /// <summary>
        /// Function to convert string value to numerical one
        /// </summary>
        /// <param name="value"> double with value to convert </param>
        /// <param name="unittype"> unit type of the string value </param>
        /// <returns>converted string</returns>
        public string GetNumericToString(double value, ESelrozoUnitsType unittype)
        {
            return GetNumericToString(value, unittype, -1);
        }

        /// <summary>
        /// Function to convert string value to numerical one
        /// </summary>
        /// <param name="value"> double with value to convert </param>
        /// <param name="unittype"> unit type of the string value </param>
        /// <param name="precission"> converted string precission</param>
        /// <returns>converted string</returns>
        public string GetNumericToString(double value, ESelrozoUnitsType unittype, int precission)
        {
            // The status code is ignored here, so a failed conversion still returns whatever
            // result was written. Use NumericToString when a failure has to be detected.
            string result;
            m_rcad.GetUnitUtil(ESelrozoAppplication.SELROZO_APP_RBCR).Numeric2String(value,
                 out result, unittype, precission);
            return result;
        }


        /// <summary>
        /// Function to convert string to numerical value
        /// </summary>
        /// <param name="value"> string with value to convert </param>
        /// <returns> converted value </returns>
        public double GetStringToNumeric(string value)
        {
            return GetStringToNumeric(value, ESelrozoUnitsType.SELROZO_UNIT_TYPE_LENGTH_Coord_X);
        }

        /// <summary>
        /// Function to convert string to numerical value
        /// </summary>
        /// <param name="value"> string with value to convert </param>
        /// <param name="unittype"> unit type of the string value </param>
        /// <returns> converted value </returns>
        public double GetStringToNumeric(string value, ESelrozoUnitsType unittype)
        {
            double result;
            // The status code is ignored here, so text that cannot be parsed still returns
            // whatever result was written. Use StringToNumeric to detect a failure.
            m_rcad.GetUnitUtil(ESelrozoAppplication.SELROZO_APP_RBCR).String2Numeric(value,
                out result, unittype);
            return result;
        }

        /// <summary>
        /// Skala. 20 wynika z 1:20 które jest domyślnym ustawieniem.
        /// </summary>
        public double Scale
        {
            // Delegates to RBCR, which is created last in the constructor.
            get
            {
                return RBCR.Scale;
            }
        }

        /// <summary>
        /// Standardowy scale factor = 1.
        /// </summary>
        public double ScaleFactor
        {
            get
            {
                // Equals Scale / 20. For example, a 1:50 viewport gives 2.5, and the default 1:20
                // gives 1.
                return RBCR.ScaleFactor;
            }
        }

        /// <summary>
        /// Parametry wymiarów
        /// </summary>
        public class RCADPrefDimensions
        {
            /// <summary>Wysokość tekstu wymiarów (DIMTXT)</summary>
            private double m_DimTextS;
            /// <summary>Odlegość linii wymiaorwej od tekstu [mm]</summary>
            private double m_DimGap;
            /// <summary>Długość wystawanie prostej wymiarowej poza wymiarowana linię [mm]</summary>
            private double m_DimExo;
            /// <summary>Referencja do preferences</summary>
            private RCADPreferences m_Preferences;
            /// <summary>
            /// Konstruktor wymiarów
            /// </summary>
            /// <param name="_Acad">Interfejs Acada, z którego moga być pobrane dane o wymiarach</param>
            /// <param name="_pref">referencja do obiektu preferencji, który jest konstruktorem</param>
            public RCADPrefDimensions(SelrozoAutoCAD _Acad, RCADPreferences _pref)
            {
                try
                {
                    m_Preferences = _pref;
                    // The casts assume these variables come back as boxed doubles. Any other type
                    // throws, and the error is wrapped below.
                    m_DimTextS = (double)_Acad.ActiveDocument.GetVariable("DIMTXT");
                    m_DimGap = (double)_Acad.ActiveDocument.GetVariable("DIMGAP");
                    m_DimExo = (double)_Acad.ActiveDocument.GetVariable("DIMEXO");
                    if (m_Preferences.Unit.Imperial)
                    {
                        m_DimTextS = m_Preferences.Convert(m_DimTextS, EUnit.MM, EUnit.IN);
                        // Rounds to the nearest 0.5 in. For example, 1.3 gives 1.5. Math.Round
                        // rounds a half to even, so 0.25 / 0.5 = 0.5 rounds to 0 and the result is
                        // 0.
                        m_DimTextS = Math.Round(m_DimTextS / 0.5) * 0.5;
                        m_DimGap = m_Preferences.Convert(m_DimGap, EUnit.MM, EUnit.IN);
                        m_DimGap = Math.Round(m_DimGap / 0.5) * 0.5;
                        m_DimExo = m_Preferences.Convert(m_DimExo, EUnit.MM, EUnit.IN);
                        m_DimExo = Math.Round(m_DimExo / 0.5) * 0.5;
                    }
                }
                catch (Exception ex)
                {
                    // The original error is kept as the inner exception.
                    throw new Exception("RCAD preferences exception: error in initializing dimension styles.", ex);
                }
            }
            /// <summary>Wysokość tekstu wymiarów</summary>
            public double TxtSize
            {
                get
                {
                    // Values are stored in mm or inches and converted on every read, so a later
                    // change of Unit settings is picked up.
                    return m_Preferences.ToWorkUnits(m_DimTextS);
                }
            }

            /// <summary>Odległość tekstu od linii wymiarowej</summary>
            public double TxtDist
            {
                get
                {
                    return m_Preferences.ToWorkUnits(m_DimGap);
                }
            }

            /// <summary>Odległość wystawania linii wymiarowej poza linię wymiarowaną</summary>
            public double ExtLine
            {
                get
                {
                    return m_Preferences.ToWorkUnits(m_DimExo);
                }
            }
        };

        /// <summary>
        /// Parametry dokladnosci
        /// </summary>
        public class RCADPrefJobPrecision
        {
            private short m_Cover;
            private short m_Spacing;
            private short m_Length;
            private short m_Area;
            private short m_Mass;
            private short m_Form;

            /// <summary>
            /// Konstruktor parametrów precyzji obliczeń
            /// </summary>
            /// <param name="_Rcad">Interfejs RCAD</param>
            /// <param name="_Unit">Obecne jednostki w RCADzie</param>
            public RCADPrefJobPrecision(SelrozoRcad _Rcad,
				 						RCADPrefJobUnits _Unit)
            {
                try
                {
                    IRbcrJobSettings pJobSettings;
                    try
                    {
                        pJobSettings = _Rcad.GetReinforcementJobSettings();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("RCAD preferences exception: Can't get job settings.", ex);
                    }
                    //przekopiuj do pól prywatnych
                    ISelrozoAttribute attr = pJobSettings.Units.GetAttribute("RBCR_ATT_DEF_COVER", -1);
                    // The values are narrowed to short, so a value outside the short range would
                    // wrap around.
                    m_Cover = (short)attr.GetLongValue("RBCR_PAR_PREC");
                    attr = pJobSettings.Units.GetAttribute("RBCR_ATT_DEF_SPACE", -1);
                    m_Spacing = (short)attr.GetLongValue("RBCR_PAR_PREC");
                    attr = pJobSettings.Units.GetAttribute("RBCR_ATT_DEF_LENGTH", -1);
                    m_Length = (short)attr.GetLongValue("RBCR_PAR_PREC");
                    attr = pJobSettings.Units.GetAttribute("RBCR_ATT_DEF_SURFACE", -1);
                    m_Area = (short)attr.GetLongValue("RBCR_PAR_PREC");
                    attr = pJobSettings.Units.GetAttribute("RBCR_ATT_DEF_MASS", -1);
                    m_Mass = (short)attr.GetLongValue("RBCR_PAR_PREC");
                    // Shape precision follows the work unit: 3 for M, 1 for CM, 0 for MM, and 5
                    // for every other unit, including the imperial ones.
                    if (_Unit.Work == EUnit.M)
                    {
                        m_Form = 3;
                    }
                    else if (_Unit.Work == EUnit.CM)
                    {
                        m_Form = 1;
                    }
                    else if (_Unit.Work == EUnit.MM)
                    {
                        m_Form = 0;
                    }
                    else
                    {
                        m_Form = 5;
                    }
                }
                catch (Exception ex)
                {
                    // Both the job settings failure and any attribute failure end up wrapped in
                    // this exception.
                    throw new Exception("RCAD preferences exception: error in initializing job units precission.", ex);
                }
            }

            /// <summary>
            /// Dokładność podawania odległości od otuliny.
            /// </summary>
            public short Cover
            {
                get
                {
                    return m_Cover;
                }
            }

            /// <summary>
            ///Dokładność podawania odstępów prętów.
            /// </summary>
            public short Spacing
            {
                get
                {
                    return m_Spacing;
                }
            }

            /// <summary>
            /// Dokładność podawania długości.
            /// </summary>
            public short Length
            {
                get
                {
                    return m_Length;
                }
            }

            /// <summary>
            /// Dokładność podawania powierzchni.
            /// </summary>
            public short Area
            {
                get
                {
                    return m_Area;
                }
            }

            /// <summary>
            /// Dokładność podawania masai.
            /// </summary>
            public short Mass
            {
                get
                {
                    return m_Mass;
                }
            }

            /// <summary>
            /// Dokładność podawania wymiarów kształtów (zależna od jednostek roboczych).
            /// </summary>
            public short Form
            {
                get
                {
                    return m_Form;
                }
            }
        };

        /// <summary>
        /// Klasa zawiera jednostki użytkownika, jednostki systemu roboczego i informację o układzie
        /// jedsntek imperialnych
        /// </summary>
        public class RCADPrefJobUnits
        {
            /// <summary>Flaga złączona z globalnym ustawieniem Imperial</summary>
            private bool m_bImperial;
            /// <summary>Jednostki użytkownika</summary>
            private EUnit m_User;
            /// <summary>Jednostki robocze - rozmiary całkowitego prostokąta otaczającego rysunek</summary>
            private EUnit m_Work;

            /// <summary>Jednostki kształtów (równe jednostkom roboczym)</summary>
            private EUnit m_Form;
            /// <summary>Jednostki dla podawania otuliny</summary>
            private EUnit m_Cover;
            /// <summary>Jednostki dla podawania rozstawu prętów</summary>
            private EUnit m_Spacing;
            /// <summary>Jednostki długości pręta</summary>
            private EUnit m_Length;
            /// <summary>Jednostki dla podawania powierzchni</summary>
            private EUnit m_Area;
            /// <summary>Jednostki wag</summary>
            private EUnit m_Mass;

            /// <summary>
            /// Odczytuje układ jednostek: RBCR_ATT_DEF_COVER, RBCR_ATT_DEF_LENGTH,
            /// RBCR_ATT_DEF_MASS, RBCR_ATT_DEF_SPACE, RBCR_ATT_DEF_SURFACE, RBCR_ATT_WORK.
            /// </summary>
            /// <param name="_Rcad">Interfejs RCAD</param>
            public RCADPrefJobUnits(SelrozoRcad _Rcad)
            {
                try
                {
                    // Imperial mode is true only when the utility returns exactly 1.
                    m_bImperial = (_Rcad.GetUnitUtil(ESelrozoAppplication.SELROZO_APP_RBCR).IsImperialUnitModeOn() == 1);

                    IRbcrJobSettings pJobSettings;
                    try
                    {
                        pJobSettings = _Rcad.GetReinforcementJobSettings();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("RCAD preferences exception: Can't get job settings.", ex);
                    }
                    ISelrozoAttribute attr = pJobSettings.Units.GetAttribute("RBCR_ATT_WORK", -1);
                    // Each unit name has its look-alike Cyrillic letters replaced, is upper-cased,
                    // and is parsed into EUnit. A name with no matching EUnit member throws
                    // ArgumentException, which is wrapped below.
                    m_Work = (EUnit)Enum.Parse(typeof(EUnit), ParseRcadUnit(attr.GetStringValue("RBCR_PAR_NAME")).ToUpper());
                    // Form is always equal to Work.
                    m_Form = m_Work;
                    attr = pJobSettings.Units.GetAttribute("RBCR_ATT_DEF_COVER", -1);
                    m_Cover = (EUnit)Enum.Parse(typeof(EUnit), ParseRcadUnit(attr.GetStringValue("RBCR_PAR_NAME")).ToUpper());
                    attr = pJobSettings.Units.GetAttribute("RBCR_ATT_DEF_SPACE", -1);
                    m_Spacing = (EUnit)Enum.Parse(typeof(EUnit), ParseRcadUnit(attr.GetStringValue("RBCR_PAR_NAME")).ToUpper());
                    attr = pJobSettings.Units.GetAttribute("RBCR_ATT_DEF_LENGTH", -1);
                    m_Length = (EUnit)Enum.Parse(typeof(EUnit), ParseRcadUnit(attr.GetStringValue("RBCR_PAR_NAME")).ToUpper());
                    attr = pJobSettings.Units.GetAttribute("RBCR_ATT_DEF_SURFACE", -1);
                    m_Area = (EUnit)Enum.Parse(typeof(EUnit), ParseRcadUnit(attr.GetStringValue("RBCR_PAR_NAME")).ToUpper());
                    attr = pJobSettings.Units.GetAttribute("RBCR_ATT_DEF_MASS", -1);
                    m_Mass = (EUnit)Enum.Parse(typeof(EUnit), ParseRcadUnit(attr.GetStringValue("RBCR_PAR_NAME")).ToUpper());
                    // User starts equal to Work, so the one-argument Convert overloads do nothing
                    // until User is set.
                    m_User = this.Work;
                }
                catch (Exception ex)
                {
                    throw new Exception("RCAD preferences exception: error in initializing job units.", ex);
                }
            }

            /// <summary>
            /// Flaga złączona z globalnym ustawieniem Imperial
            /// </summary>
            public bool Imperial
            {
                get
                {
                    return m_bImperial;
                }
            }

            /// <summary>
            ///  Jednostki użytkownika
            /// </summary>
            public EUnit User
            {
                get
                {
                    return m_User;
                }
                // Setting this changes the source unit for every one-argument Convert call made on
                // the owning preferences.
                set
                {
                    m_User = value;
                }
            }

            /// <summary>
            /// Jednostki robocze - rozmiary całkowitego prostokąta otaczającego rysunek
            /// </summary>
            public EUnit Work
            {
                get
                {
                    return m_Work;
                }
            }

            /// <summary>
            /// Jednostki kształtów (równe jednostkom roboczym)
            /// </summary>
            public EUnit Form
            {
                get
                {
                    return m_Form;
                }
            }

            /// <summary>
            /// Jednostki dla podawania otuliny
            /// </summary>
            public EUnit Cover
            {
                get
                {
                    return m_Cover;
                }
            }

            /// <summary>
            /// Jednostki dla podawania rozstawu prętów
            /// </summary>
            public EUnit Spacing
            {
                get
                {
                    return m_Spacing;
                }
            }

            /// <summary>
            /// Jednostki długości pręta
            /// </summary>
            public EUnit Length
            {
                get
                {
                    return m_Length;
                }
            }

            /// <summary>
            /// Jednostki dla podawania powierzchni
            /// </summary>
            public EUnit Area
            {
                get
                {
                    return m_Area;
                }
            }

            /// <summary>
            /// Jednostki wag
            /// </summary>
            public EUnit Mass
            {
                get
                {
                    return m_Mass;
                }
            }

            /// <summary>
            /// Zamienia cyrylickie znaki w nazwie jednostki z RCADa na łacińskie
            /// </summary>
            /// <param name="unitName"> Nazwa jednostki z RCADa </param>
            /// <returns> Parsowana jednostka </returns>
            private string ParseRcadUnit(string unitName)
            {
                // Substring over the full length gives the whole string. Each Replace swaps one
                // code point for the Latin letter named in its comment, so the order of the calls
                // does not matter.
                string retVal = unitName.Substring(0, unitName.Length);
                retVal = retVal.Replace(Char.ConvertFromUtf32(1084), "m");	//jak w RCADzie [male m]
                retVal = retVal.Replace(Char.ConvertFromUtf32(1052), "M");	//jak w RCADzie [duze M]
                retVal = retVal.Replace(Char.ConvertFromUtf32(1089), "c");	//jak w RCADzie [male c]
                retVal = retVal.Replace(Char.ConvertFromUtf32(1057), "C");	//jak w RCADzie [duze C]
                retVal = retVal.Replace(Char.ConvertFromUtf32(1082), "k");	//jak w RCADzie [male k]
                retVal = retVal.Replace(Char.ConvertFromUtf32(1050), "K");	//jak w RCADzie [duze K]
                retVal = retVal.Replace(Char.ConvertFromUtf32(1075), "g");	//jak w RCADzie [male g]
                retVal = retVal.Replace(Char.ConvertFromUtf32(1043), "G");	//jak w RCADzie [duze G]
                retVal = retVal.Replace(Char.ConvertFromUtf32(1080), "i");	//jak w RCADzie [male i]
                retVal = retVal.Replace(Char.ConvertFromUtf32(1048), "I");	//jak w RCADzie [duze I]
                retVal = retVal.Replace(Char.ConvertFromUtf32(1085), "n");	//jak w RCADzie [male n]
                retVal = retVal.Replace(Char.ConvertFromUtf32(1053), "N");	//jak w RCADzie [duze N]
                retVal = retVal.Replace(Char.ConvertFromUtf32(1092), "f");	//jak w RCADzie [male f]
                retVal = retVal.Replace(Char.ConvertFromUtf32(1060), "F");	//jak w RCADzie [duze F]
                retVal = retVal.Replace(Char.ConvertFromUtf32(1090), "t");	//jak w RCADzie [male t]
                retVal = retVal.Replace(Char.ConvertFromUtf32(1058), "T");	//jak w RCADzie [duze T]
                return retVal;
            }
        };

        /// <summary>
        /// Parametry materiałowe
        /// </summary>
        public class RCADPrefMaterial
        {
            /// <summary>Norma zbrojeniowa</summary>
            private string m_RnfNorm;
            /// <summary>Baza danych prętów</summary>
            private string m_BarDB;
            /// <summary>Długość zakładu pręta podłużnego [mm]</summary>
            private double m_BarLapLong;
            /// <summary>Długość zakładu pręta poprzecznego [mm]</summary>
            private double m_BarLapTrans;
            /// <summary>Długość zakładu pręta rozdzielczego [mm]</summary>
            private double m_BarLapDist;
            /// <summary>Baza danych siatek</summary>
            private string m_WireFabricDB;
            /// <summary>Stal siatek</summary>
            private string m_WireFabricSteel;
            /// <summary>Klasa betonu</summary>
            private int m_ConcreteClass;
            /// <summary>Otulina strukturalna prętów [mm]</summary>
            private double m_Cover;
            /// <summary>Stal prętów głównych</summary>
            private string m_BarSteel;
            /// <summary>Stal prętów poprzecznych</summary>
            private string m_StirrupSteel;

            /// <summary>
            /// Konstruktor ustawień materiałowych od RCADa
            /// </summary>
            /// <param name="_Rcad">Interfejs RCAD</param>
            public RCADPrefMaterial(SelrozoRcad _Rcad, RCADPreferences Pref,
				 					RCADPrefJobUnits Unit)
            {
                try
                {
                    IRbcrJobSettings pJobSettings;
                    try
                    {
                        pJobSettings = _Rcad.GetReinforcementJobSettings();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("RCAD preferences exception: Can't get job settings.", ex);
                    }
                    m_RnfNorm = pJobSettings.Norms.Reinforce;
                    // When the settings give no file name, BarDB stays null. That makes BarPull
                    // false in RCADPrefRBCR.
                    if (pJobSettings.Materials.BarDataBaseFile != null)
                        m_BarDB = pJobSettings.Materials.BarDataBaseFile + ".mdb";
                    // The stored cover is converted from work units to the cover unit. For
                    // example, 0.025 with Work = M and Cover = MM gives 25.
                    m_Cover = Pref.Convert(pJobSettings.Materials.ReinforcementCover, Unit.Work, Unit.Cover);
                    m_BarLapTrans = pJobSettings.Materials.TranReinfSteelBend;
                    m_BarLapDist = pJobSettings.Materials.DistReinfSteelBend;
                    m_BarLapLong = pJobSettings.Materials.LongReinfSteelBend;
                    m_WireFabricDB = pJobSettings.Materials.MeshDataBaseFile;
                    m_WireFabricSteel = pJobSettings.Materials.MashReinfSteelClaas;
                    m_ConcreteClass = pJobSettings.Materials.ConcreteClass;
                    m_BarSteel = pJobSettings.Materials.LongReinfSteelClass;
                    m_StirrupSteel = pJobSettings.Materials.TranReinfSteelClass;
                }
                catch (Exception ex)
                {
                    // Any failure here stops the building of RCADPreferences.
                    throw new Exception("RCAD preferences exception: error in initializing materials.", ex);
                }
            }
            /// <summary>Norma zbrojeniowa</summary>
            public string RnfNorm
            {
                get
                {
                    return m_RnfNorm;
                }
            }
            /// <summary>Baza danych prętów</summary>
            public string BarDB
            {
                get
                {
                    return m_BarDB;
                }
            }
            /// <summary>Długość zakładu pręta podłużnego [mm]</summary>
            public double BarLapLong
            {
                get
                {
                    return m_BarLapLong;
                }
            }
            /// <summary>Długość zakładu pręta poprzecznego [mm]</summary>
            public double BarLapTrans
            {
                get
                {
                    return m_BarLapTrans;
                }
            }
            /// <summary>Długość zakładu pręta rozdzielczego [mm]</summary>
            public double BarLapDist
            {
                get
                {
                    return m_BarLapDist;
                }
            }
            /// <summary>Baza danych siatek</summary>
            public string WireFabricDB
            {
                get
                {
                    return m_WireFabricDB;
                }
            }
            /// <summary>Stal siatek</summary>
            public string WireFabricSteel
            {
                get
                {
                    return m_WireFabricSteel;
                }
            }
            /// <summary>Klasa betonu</summary>
            public int ConcreteClass
            {
                get
                {
                    return m_ConcreteClass;
                }
            }
            /// <summary>Otulina strukturalna prętów [mm]</summary>
            public double Cover
            {
                get
                {
                    return m_Cover;
                }
            }
            /// <summary>Stal prętów głównych</summary>
            public string BarSteel
            {
                get
                {
                    return m_BarSteel;
                }
            }

            /// <summary>Stal prętów poprzecznych</summary>
            public string StirrupSteel
            {
                get
                {
                    return m_StirrupSteel;
                }
            }
        };

        /// <summary>
        /// Parametry rysunku
        /// </summary>
        public class RCADPrefRBCR
        {
            /// <summary>Domyślna skala otoczki zbrojenia.</summary>
            public const double DEF_SCALE = 20;
            /// <summary>Uchawyt do obiektu Rcad</summary>
            private SelrozoRcad m_Rcad;
            /// <summary>RBCR_INTERNATIONAL, RBCR_LANG</summary>
            private int m_Language;
            /// <summary>RBCR_GENERAL,RBCR_COMMAND</summary>
            private bool m_bCommandLineOnly;
            /// <summary>RBCR_GENERAL,RBCR_PAR_TABLE_UPDATE</summary>
            private bool m_bAutoTableUpdate;
            /// <summary>RBCR_GENERAL,RBCR_PAR_BARFLEX_DIAM</summary>
            private EFoldDiam m_FoldDiamDefType;
            /// <summary>RBCR_GENERAL,RBCR_PAR_EQREIN_MSG</summary>
            private bool m_bEqualRnfMsg;
            /// <summary>RBCR_TOKEN</summary>
            private bool m_BarShape;
            /// <summary>RBCR_TOKEN</summary>
            private bool m_BarPull;
            /// <summary>RBCR_TOKEN</summary>
            private bool m_DrawDimensions;
            /// <summary>RBCR_GENERAL,RBCR_PAR_MACRTAB_ONE</summary>
            private bool m_LocalTable;
            /// <summary>Skala kreskowania zależna od jednostek roboczych</summary>
            private double m_LineScale;

            /// <summary>
            /// Konsturktor ustawień rysunku RCAD.
            /// </summary>
            /// <param name="_Rcad">Interfejs RCAD</param>
            /// <param name="_Unit">Ustawienia jednostek</param>
            /// <param name="_PrefMat">Ustawienia materiałowe</param>
            public RCADPrefRBCR(SelrozoRcad _Rcad, RCADPrefJobUnits _Unit, RCADPrefMaterial _PrefMat)
                : this(_Rcad, _Unit, _PrefMat, false)
            {
            }

            /// <summary>
            /// Konsturktor ustawień rysunku RCAD.
            /// </summary>
            /// <param name="_Rcad">Interfejs RCAD</param>
            /// <param name="_Unit">Ustawienia jednostek</param>
            /// <param name="_PrefMat">Ustawienia materiałowe</param>
            public RCADPrefRBCR(SelrozoRcad _Rcad, RCADPrefJobUnits _Unit, RCADPrefMaterial _PrefMat, bool bDebug)
            {
                try
                {
                    m_Rcad = _Rcad;

                    if (bDebug == true)
                    {
                        MessageBox.Show("Pobieranie preferencji...");
                    }
                    // Read errors in this block are rethrown with a localized prefix. Only the
                    // message of the inner error is kept, not the error itself.
                    ISelrozoPreferencesData _prefs = _Rcad.GetPreferencesData(ESelrozoAppplication.SELROZO_APP_RBCR);

                    if (bDebug == true)
                    {
                        MessageBox.Show("Wersja jezykowa...");
                    }
                    m_Language = (int)_prefs.GetLongValue("RBCR_INTERNATIONAL", "RBCR_LANG");

                    if (bDebug == true)
                    {
                        MessageBox.Show("Tylko linia polecen...");
                    }
                    // Any nonzero value is true.
                    m_bCommandLineOnly = System.Convert.ToBoolean(_prefs.GetLongValue("RBCR_GENERAL", "RBCR_COMMAND"));

                    if (bDebug == true)
                    {
                        MessageBox.Show("Automatyczne odswiezanie tabel...");
                    }
                    m_bAutoTableUpdate = System.Convert.ToBoolean(_prefs.GetLongValue("RBCR_GENERAL", "RBCR_PAR_TABLE_UPDATE"));

                    if (bDebug == true)
                    {
                        MessageBox.Show("Definiowanie dlugosci zakotwienia...");
                    }
                    // The number is turned into text and parsed as an EFoldDiam name or value. A
                    // number with no defined member still parses, because Enum.Parse accepts any
                    // numeric string.
                    m_FoldDiamDefType = (EFoldDiam)Enum.Parse(typeof(EFoldDiam), System.Convert.ToString(_prefs.GetLongValue("RBCR_GENERAL", "RBCR_PAR_BARFLEX_DIAM")));

                    if (bDebug == true)
                    {
                        MessageBox.Show("Inne...");
                    }
                    m_bEqualRnfMsg = System.Convert.ToBoolean(_prefs.GetLongValue("RBCR_GENERAL", "RBCR_PAR_EQREIN_MSG"));
                    // The flag is inverted: a nonzero value means one table, so LocalTable is
                    // false.
                    m_LocalTable = !System.Convert.ToBoolean(_prefs.GetLongValue("RBCR_GENERAL", "RBCR_PAR_MACRTAB_ONE"));
                }
                catch (Exception ex)
                {
                    throw new Exception(RCADTXT.ERR + ex.Message);
                }

                if (bDebug == true)
                {
                    MessageBox.Show("Otwieranie edytora...");
                }
                //sprawdzanie pieczatki
                ISelrozoDbEditService dbService = _Rcad.GetDbEditService();
                // The editor is created outside the try, so a failure to create it propagates
                // without wrapping.
                IRbcrDbEditor pEditor = dbService.CreateReinforcementEditor(
                    ERbcrObjectType.RBCR_OBJ_DESC_BAR_SHAPE,
                    ERbcrEditorType.RBCR_EDITOR_TEMP);
                try
                {
                    // A temporary editor is opened only to read the default bar shape description
                    // template. It is erased and closed again.
                    pEditor.Create();
                    pEditor.Open(1);
                    if (bDebug == true)
                    {
                        MessageBox.Show("Sprawdzanie pieczatki...");
                    }
                    // Bar shape descriptions are on only when the template contains the %sch
                    // token. Any error while reading the template sets the flag to false instead
                    // of throwing.
                    ISelrozoData editedData = pEditor.GetData();
                    ISelrozoAttribute attr = editedData.GetAttribute("RBCR_ATT_STYLE", 0);
                    editedData = attr.GetDataPointerValue("RBCR_PAR_OBJECTDATA");
                    attr = editedData.GetAttribute("RBCR_ATT_DESC_ELEM", -1);
                    string val = attr.GetStringValue("RBCR_PAR_DESC_TEMPLATE");
                    //ustaw czy uzywaj ksztaltu
                    m_BarShape = val.Contains("%sch");

                    if (bDebug == true)
                    {
                        MessageBox.Show("Zamykanie edytora...");
                    }
                    pEditor.Erase();
                    pEditor.Close();
                }
                catch
                {
                    // The editor is closed but not erased on this path.
                    if (pEditor != null)
                        pEditor.Close();
                    m_BarShape = false;
                }

                if (bDebug == true)
                {
                    MessageBox.Show("Ubijanie obiektu COM...");
                }
                // The COM reference is released on both paths, after Close.
                if (pEditor != null)
                    if (System.Runtime.InteropServices.Marshal.IsComObject(pEditor)) System.Runtime.InteropServices.Marshal.ReleaseComObject(pEditor);
                pEditor = null;
                //sprawdzenie czy sa ksztalty
                //pretow wyrzuconych
                if (bDebug == true)
                {
                    MessageBox.Show("Ustawianie pretow wyrzuconych...");
                }
                // Only these four exact database file names turn on pulled bars. The comparison is
                // case sensitive, and a null BarDB gives false.
                m_BarPull = (_PrefMat.BarDB == "bar_PN 84.mdb")
                                || (_PrefMat.BarDB == "bar_PN 99.mdb")
                                || (_PrefMat.BarDB == "bar_PN 2002.mdb")
                                || (_PrefMat.BarDB == "bar_DM.mdb");

                //czy opisujemy wymiarem
                m_DrawDimensions = !_PrefMat.RnfNorm.StartsWith("BAEL");
                //ustawienie wsp. kreskowania
                if (bDebug == true)
                {
                    MessageBox.Show("Definiowanie skali kreskowania...");
                }
                // Hatch scale is 0.001 for M, 0.1 for CM, and 1 for every other unit.
                m_LineScale = 1.0;
                if (_Unit.Work == EUnit.M)
                    m_LineScale = 0.001;
                if (_Unit.Work == EUnit.CM)
                    m_LineScale = 0.1;
            }

            /// <summary>
            /// RBCR_INTERNATIONAL, RBCR_LANG
            /// </summary>
            public int Language
            {
                get
                {
                    return m_Language;
                }
            }

            /// <summary>
            /// RBCR_GENERAL,RBCR_COMMAND
            /// </summary>
            public bool CommandLineOnly
            {
                get
                {
                    return m_bCommandLineOnly;
                }
            }

            /// <summary>
            /// RBCR_GENERAL,RBCR_PAR_TABLE_UPDATE
            /// </summary>
            public bool AutoTableUpdate
            {
                get
                {
                    return m_bAutoTableUpdate;
                }
            }


            /// <summary>
            /// RBCR_GENERAL,RBCR_PAR_BARFLEX_DIAM
            /// </summary>
            public EFoldDiam FoldDiamDefType
            {
                get
                {
                    return m_FoldDiamDefType;
                }
            }

            /// <summary>
            /// RBCR_GENERAL,RBCR_PAR_EQREIN_MSG
            /// </summary>
            public bool EqualRnfMsg
            {
                get
                {
                    return m_bEqualRnfMsg;
                }
            }

            /// <summary>
            /// RBCR_TOKEN
            /// </summary>
            public bool BarShape
            {
                get
                {
                    return m_BarShape;
                }
            }

            /// <summary>
            /// RBCR_TOKEN
            /// </summary>
            public bool BarPull
            {
                get
                {
                    return m_BarPull;
                }
            }

            /// <summary>
            /// RBCR_TOKEN
            /// </summary>
            public bool DrawDimensions
            {
                get
                {
                    return m_DrawDimensions;
                }
            }

            /// <summary>
            /// RBCR_GENERAL,RBCR_PAR_MACRTAB_ONE
            /// </summary>
            public bool LocalTable
            {
                get
                {
                    return m_LocalTable;
                }
            }

            /// <summary>
            /// Skala kreskowania zależna od jednostek roboczych
            /// </summary>
            public double LineScale
            {
                get
                {
                    return m_LineScale;
                }
            }

            /// <summary>
            /// Skala. 20 wynika z 1:20 które jest domyślnym ustawieniem.
            /// </summary>
            public double Scale
            {
                get
                {
                    // The viewport scale is read on every access and inverted. For example, 0.05
                    // gives 20, which means 1:20. A scale of 0 is returned as 0 instead of
                    // dividing by zero.
                    double _scl = m_Rcad.GetDrawingContextMngr().GetWorkingViewportScale();
                    if (0.0 != _scl)
                        _scl = 1.0 / _scl;
                    return _scl;
                }
            }

            /// <summary>
            /// Standardowy scale factor = 1.
            /// </summary>
            public double ScaleFactor
            {
                get
                {
                    // Equals 1 at the default scale of 1:20. For example, a viewport at 1:40 gives
                    // 2.
                    return Scale / DEF_SCALE;
                }
            }
        };

        /// <summary>
        /// Style opisów rozkładów prętów.
        /// </summary>
        public class RCADPrefStyleDistribution
        {
            /// <summary>RBCR_ATT_DESC_SWITCH/RBCR_PAR_DESC_SWITCH</summary>
            private byte m_pref_placepos;
            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_SHP</summary>
            private byte[] m_pref_tab_shp;
            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_SIZ</summary>
            private double[] m_pref_tab_size;
            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_NPOS</summary>
            private byte[] m_pref_tab_numpos;
            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_NSIZ</summary>
            private double[] m_pref_tab_numsize;
            /// <summary>RBCR_ATT_DESC_DTEXT/RBCR_PAR_DESC_SIZ</summary>
            private double[] m_pref_desc_txtsize;
            /// <summary>RBCR_ATT_DESC_DTEXT/RBCR_PAR_DESC_POS</summary>
            private double[] m_pref_desc_txtdist;
            /// <summary>RBCR_ATT_DESC_DTEXT/RBCR_PAR_DESC_SIDEPOS</summary>
            private byte[] m_pref_desc_txtpos;
            /// <summary>RBCR_ATT_DESC_JLINE/RBCR_PAR_DESC_MSIZ1</summary>
            private double[] m_pref_markl1;
            /// <summary>RBCR_ATT_DESC_JLINE/RBCR_PAR_DESC_MSIZ2</summary>
            private double[] m_pref_markl2;
            /// <summary>RBCR_ATT_DESC_JLINE/RBCR_PAR_DESC_HAVE_RDIST</summary>
            private bool[] m_pref_genspc;
            /// <summary>RBCR_ATT_DESC_JLINE/RBCR_PAR_DESC_RDIST</summary>
            private double[] m_pref_rdist;
            /// <summary>RBCR_ATT_DESC_JLINE/RBCR_PAR_DESC_ADDSIZES</summary>
            private double[] m_pref_strbar;
            /// <summary>RBCR_ATT_DESC_SHAPE/RBCR_PAR_DESC_SIZ</summary>
            private double[] m_pref_dshpsize;
            /// <summary>RBCR_ATT_DESC_SHAPE/RBCR_PAR_DESC_POS</summary>
            private double[] m_pref_dshppos;
            /// <summary>Referencja do preferences</summary>
            private RCADPreferences m_Preferences;

            /// <summary>
            /// Konstruktor ustawień opisów rozkładów (obecnie tylko kilka parametrów)
            /// </summary>
            /// <param name="_Rcad">Interfejs RCAD</param>
            /// <param name="_pref">referencja do obiektu preferencji, który jest konstruktorem</param>
            public RCADPrefStyleDistribution(SelrozoRcad _Rcad, RCADPreferences _pref)
            {
                m_Preferences = _pref;
                IRbcrDescriptionStyleIterator iter = null;
                try
                {
                    string sDesc = _Rcad.GetReinforcementJobSettings().BarStyle.ViewDescription;
                    IRbcrDbEditService pService = _Rcad.GetReinforcementDbEditService();
                    //otworz iterator
                    iter = pService.CreateDescriptionStyleIterator(
                            "RBCR_OBJ_DESC_REIN_VIEW");
                    // Moves forward until the name matches or the iterator reports the end. If no
                    // name matches, the data of whatever entry the iterator is on at that point is
                    // read.
                    iter.Reset();
                    while (sDesc != iter.name && 0 == iter.IsEnd()) iter.Next();
                    //pobieranie danych
                    ISelrozoData data = iter.GetData();
                    ISelrozoAttribute attr = data.GetAttribute("RBCR_ATT_DESC_SWITCH", -1);
                    // Every array gets this length. If it is 0, all arrays are empty and every
                    // getter throws.
                    int tabs = data.GetAttributeNumber("RBCR_ATT_DESC_POS");
                    // Active is taken as the index of the current position, and the parameterless
                    // getters use it.
                    m_pref_placepos = (byte)attr.GetLongValue("RBCR_PAR_DESC_SWITCH");
                    m_pref_tab_shp = new byte[tabs];
                    m_pref_tab_size = new double[tabs];
                    m_pref_tab_numpos = new byte[tabs];
                    m_pref_tab_numsize = new double[tabs];
                    m_pref_desc_txtsize = new double[tabs];
                    m_pref_desc_txtdist = new double[tabs];
                    m_pref_desc_txtpos = new byte[tabs];
                    m_pref_markl1 = new double[tabs];
                    m_pref_markl2 = new double[tabs];
                    m_pref_dshpsize = new double[tabs];
                    m_pref_dshppos = new double[tabs];
                    m_pref_genspc = new bool[tabs];
                    m_pref_rdist = new double[tabs];
                    m_pref_strbar = new double[tabs];
                    for (short i = 0; i < tabs; i++)
                    {
                        //draw table settings
                        attr = data.GetAttribute("RBCR_ATT_DESC_POS", i);
                        m_pref_tab_shp[i] = (byte)attr.GetLongValue("RBCR_PAR_DESC_SHP");
                        m_pref_tab_size[i] = attr.GetDoubleValue("RBCR_PAR_DESC_SIZ");
                        m_pref_tab_numpos[i] = (byte)attr.GetLongValue("RBCR_PAR_DESC_NPOS");
                        m_pref_tab_numsize[i] = attr.GetDoubleValue("RBCR_PAR_DESC_NSIZ");
                        //draw desc text
                        attr = data.GetAttribute("RBCR_ATT_DESC_DTEXT", i);
                        m_pref_desc_txtsize[i] = attr.GetDoubleValue("RBCR_PAR_DESC_SIZ");
                        m_pref_desc_txtdist[i] = attr.GetDoubleValue("RBCR_PAR_DESC_POS");
                        m_pref_desc_txtpos[i] = (byte)attr.GetLongValue("RBCR_PAR_DESC_SIDEPOS");
                        //draw desc line
                        attr = data.GetAttribute("RBCR_ATT_DESC_JLINE", i);
                        m_pref_markl1[i] = attr.GetDoubleValue("RBCR_PAR_DESC_MSIZ1");
                        m_pref_markl2[i] = attr.GetDoubleValue("RBCR_PAR_DESC_MSIZ2");
                        m_pref_genspc[i] = attr.GetLongValue("RBCR_PAR_DESC_HAVE_RDIST") == 1;
                        m_pref_rdist[i] = attr.GetDoubleValue("RBCR_PAR_DESC_RDIST");
                        m_pref_strbar[i] = attr.GetDoubleValue("RBCR_PAR_DESC_ADDSIZES");
                        //draw desc shape
                        attr = data.GetAttribute("RBCR_ATT_DESC_SHAPE", i);
                        m_pref_dshpsize[i] = attr.GetDoubleValue("RBCR_PAR_DESC_SIZ");
                        m_pref_dshppos[i] = attr.GetDoubleValue("RBCR_PAR_DESC_POS");
                    }
                    //zwolnij iterator
                    if (System.Runtime.InteropServices.Marshal.IsComObject(iter)) System.Runtime.InteropServices.Marshal.ReleaseComObject(iter);
                    iter = null;
                }
                catch (Exception ex)
                {
                    if (iter != null)
                        if (System.Runtime.InteropServices.Marshal.IsComObject(iter)) System.Runtime.InteropServices.Marshal.ReleaseComObject(iter);
                    iter = null;
                    throw new Exception("RCAD preferences exception: error in initializing distribution styles.", ex);
                }
            }
            /// <summary>RBCR_ATT_DESC_SWITCH/RBCR_PAR_DESC_SWITCH</summary>
            public byte Active
            {
                get
                {
                    return m_pref_placepos;
                }
            }

            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_SHP</summary>
            public byte TabShp()
            {
                return TabShp((int)Active);
            }
            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_SHP</summary>
            public byte TabShp(int n)
            {
                // A negative n is not mapped to Active here. It throws IndexOutOfRangeException,
                // as do TabPos, DescTxtPos and DescLineHasSpace.
                return m_pref_tab_shp[n];
            }

            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_SIZ</summary>
            public double TabSize()
            {
                return TabSize((int)Active);
            }
            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_SIZ</summary>
            public double TabSize(int n)
            {
                // Any negative n falls back to the Active position. The value is converted to work
                // units on each read.
                if (n < 0)
                    return m_Preferences.ToWorkUnits(m_pref_tab_size[(int)Active]);
                return m_Preferences.ToWorkUnits(m_pref_tab_size[n]);
            }

            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_NPOS</summary>
            public byte TabPos()
            {
                return TabPos((int)Active);
            }
            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_NPOS</summary>
            public byte TabPos(int n)
            {
                return m_pref_tab_numpos[n];
            }

            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_NSIZ</summary>
            public double TabNumSize()
            {
                return TabNumSize((int)Active);
            }
            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_NSIZ</summary>
            public double TabNumSize(int n)
            {
                if (n < 0)
                    return m_Preferences.ToWorkUnits(m_pref_tab_numsize[(int)Active]);
                return m_Preferences.ToWorkUnits(m_pref_tab_numsize[n]);
            }

            /// <summary>RBCR_ATT_DESC_DTEXT/RBCR_PAR_DESC_SIZ</summary>
            public double DescTxtSize()
            {
                return DescTxtSize((int)Active);
            }
            /// <summary>RBCR_ATT_DESC_DTEXT/RBCR_PAR_DESC_SIZ</summary>
            public double DescTxtSize(int n)
            {
                if (n < 0)
                    return m_Preferences.ToWorkUnits(m_pref_desc_txtsize[(int)Active]);
                return m_Preferences.ToWorkUnits(m_pref_desc_txtsize[n]);
            }

            /// <summary>RBCR_ATT_DESC_DTEXT/RBCR_PAR_DESC_POS</summary>
            public double DescTxtDist()
            {
                return DescTxtDist((int)Active);
            }
            /// <summary>RBCR_ATT_DESC_DTEXT/RBCR_PAR_DESC_POS</summary>
            public double DescTxtDist(int n)
            {
                if (n < 0)
                    return m_Preferences.ToWorkUnits(m_pref_desc_txtdist[(int)Active]);
                return m_Preferences.ToWorkUnits(m_pref_desc_txtdist[n]);
            }

            /// <summary>RBCR_ATT_DESC_DTEXT/RBCR_PAR_DESC_SIDEPOS</summary>
            public byte DescTxtPos()
            {
                return DescTxtPos((int)Active);
            }
            /// <summary>RBCR_ATT_DESC_DTEXT/RBCR_PAR_DESC_SIDEPOS</summary>
            public byte DescTxtPos(int n)
            {
                return m_pref_desc_txtpos[n];
            }

            /// <summary>RBCR_ATT_DESC_JLINE/RBCR_PAR_DESC_MSIZ1</summary>
            public double DescLineMark1()
            {
                return DescLineMark1((int)Active);
            }
            /// <summary>RBCR_ATT_DESC_JLINE/RBCR_PAR_DESC_MSIZ1</summary>
            public double DescLineMark1(int n)
            {
                if (n < 0)
                    return m_Preferences.ToWorkUnits(m_pref_markl1[(int)Active]);
                return m_Preferences.ToWorkUnits(m_pref_markl1[n]);
            }

            /// <summary>RBCR_ATT_DESC_JLINE/RBCR_PAR_DESC_MSIZ2</summary>
            public double DescLineMark2()
            {
                return DescLineMark2((int)Active);
            }
            /// <summary>RBCR_ATT_DESC_JLINE/RBCR_PAR_DESC_MSIZ2</summary>
            public double DescLineMark2(int n)
            {
                if (n < 0)
                    return m_Preferences.ToWorkUnits(m_pref_markl2[(int)Active]);
                return m_Preferences.ToWorkUnits(m_pref_markl2[n]);
            }

            /// <summary>RBCR_ATT_DESC_JLINE/RBCR_PAR_DESC_HAVE_RDIST</summary>
            public bool DescLineHasSpace()
            {
                return DescLineHasSpace((int)Active);
            }
            /// <summary>RBCR_ATT_DESC_JLINE/RBCR_PAR_DESC_HAVE_RDIST</summary>
            public bool DescLineHasSpace(int n)
            {
                return m_pref_genspc[n];
            }

            /// <summary>RBCR_ATT_DESC_JLINE/RBCR_PAR_DESC_RDIST</summary>
            public double DescLineSpace()
            {
                return DescLineSpace((int)Active);
            }
            /// <summary>RBCR_ATT_DESC_JLINE/RBCR_PAR_DESC_RDIST</summary>
            public double DescLineSpace(int n)
            {
                if (n < 0)
                    return m_Preferences.ToWorkUnits(m_pref_rdist[(int)Active]);
                return m_Preferences.ToWorkUnits(m_pref_rdist[n]);
            }

            /// <summary>RBCR_ATT_DESC_SHAPE/RBCR_PAR_DESC_SIZ</summary>
            public double DescShpSize()
            {
                return DescShpSize((int)Active);
            }
            /// <summary>RBCR_ATT_DESC_SHAPE/RBCR_PAR_DESC_SIZ</summary>
            public double DescShpSize(int n)
            {
                if (n < 0)
                    return m_Preferences.ToWorkUnits(m_pref_dshpsize[(int)Active]);
                return m_Preferences.ToWorkUnits(m_pref_dshpsize[n]);
            }

            /// <summary>RBCR_ATT_DESC_SHAPE/RBCR_PAR_DESC_POS</summary>
            public double DescShpPos()
            {
                return DescShpPos((int)Active);
            }
            /// <summary>RBCR_ATT_DESC_SHAPE/RBCR_PAR_DESC_POS</summary>
            public double DescShpPos(int n)
            {
                if (n < 0)
                    return m_Preferences.ToWorkUnits(m_pref_dshppos[(int)Active]);
                return m_Preferences.ToWorkUnits(m_pref_dshppos[n]);
            }

            /// <summary>RBCR_ATT_DESC_JLINE/RBCR_PAR_DESC_ADDSIZES</summary>
            public double DescTabDistMult()
            {
                return DescTabDistMult((int)Active);
            }
            /// <summary>RBCR_ATT_DESC_JLINE/RBCR_PAR_DESC_ADDSIZES</summary>
            public double DescTabDistMult(int n)
            {
                // The value is converted like a length, even though the accessor name says
                // multiplier.
                if (n < 0)
                    return m_Preferences.ToWorkUnits(m_pref_strbar[(int)Active]);
                return m_Preferences.ToWorkUnits(m_pref_strbar[n]);
            }
        };

        /// <summary>
        /// Style opisów schemat pretów wyrzuconych.
        /// </summary>
        public class RCADPrefStylePulledBar
        {
            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_SHP</summary>
            private byte m_pull_tab_shp;
            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_SIZ</summary>
            private double m_pull_tab_size;
            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_NSIZ</summary>
            private double m_pull_tab_numsize;
            /// <summary>RBCR_ATT_DESC_DTEXT/RBCR_PAR_DESC_SIZ</summary>
            private double m_pull_txtsizet;
            /// <summary>RBCR_ATT_DESC_DTEXT/RBCR_PAR_DESC_POS</summary>
            private double m_pull_txtdistt;
            /// <summary>RBCR_ATT_DESC_ALEN/RBCR_PAR_DESC_SIZ</summary>
            private double m_pull_txtsize;
            /// <summary>RBCR_ATT_DESC_ALEN/RBCR_PAR_DESC_POS</summary>
            private double m_pull_txtdist;
            /// <summary>Referencja do preferences</summary>
            private RCADPreferences m_Preferences;

            /// <summary>
            /// Konstruktor ustawień opisów schematów prętów wyrzuconych (obecnie tylko kilka parametrów)
            /// </summary>
            /// <param name="_Rcad">Interfejs RCAD</param>
            /// <param name="_pref">referencja do obiektu preferencji, który jest konstruktorem</param>
            public RCADPrefStylePulledBar(SelrozoRcad _Rcad, RCADPreferences _pref)
            {
                m_Preferences = _pref;
                IRbcrDescriptionStyleIterator iter = null;
                try
                {
                    string sDesc = _Rcad.GetReinforcementJobSettings().BarStyle.SchemDescription;
                    IRbcrDbEditService pService = _Rcad.GetReinforcementDbEditService();
                    //otworz iterator
                    iter = pService.CreateDescriptionStyleIterator(
                            "RBCR_OBJ_DESC_SCHEM");
                    // Moves forward until the name matches or the iterator reports the end. With
                    // no match, the entry the iterator is on at that point is used.
                    iter.Reset();
                    while (sDesc != iter.name && 0 == iter.IsEnd()) iter.Next();
                    //pobieranie danych
                    ISelrozoData data = iter.GetData();
                    //draw schp
                    ISelrozoAttribute attr = data.GetAttribute("RBCR_ATT_DESC_POS", -1);
                    m_pull_tab_shp = (byte)attr.GetLongValue("RBCR_PAR_DESC_SHP");
                    m_pull_tab_size = attr.GetDoubleValue("RBCR_PAR_DESC_SIZ");
                    m_pull_tab_numsize = attr.GetDoubleValue("RBCR_PAR_DESC_NSIZ");
                    //draw txt for tab
                    attr = data.GetAttribute("RBCR_ATT_DESC_DTEXT", -1);
                    m_pull_txtsizet = attr.GetDoubleValue("RBCR_PAR_DESC_SIZ");
                    m_pull_txtdistt = attr.GetDoubleValue("RBCR_PAR_DESC_POS");
                    //draw txt for bar
                    attr = data.GetAttribute("RBCR_ATT_DESC_ALEN", -1);
                    m_pull_txtsize = attr.GetDoubleValue("RBCR_PAR_DESC_SIZ");
                    m_pull_txtdist = attr.GetDoubleValue("RBCR_PAR_DESC_POS");
                    //zwolnij iterator
                    if (System.Runtime.InteropServices.Marshal.IsComObject(iter)) System.Runtime.InteropServices.Marshal.ReleaseComObject(iter);
                    iter = null;
                }
                catch (Exception ex)
                {
                    if (iter != null)
                        if (System.Runtime.InteropServices.Marshal.IsComObject(iter)) System.Runtime.InteropServices.Marshal.ReleaseComObject(iter);
                    iter = null;
                    throw new Exception("RCAD preferences exception: error in initializing pulled bar styles.", ex);
                }
            }

            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_SHP</summary>
            public byte TabShp
            {
                get
                {
                    return m_pull_tab_shp;
                }
            }

            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_SIZ</summary>
            public double TabSize
            {
                get
                {
                    return m_Preferences.ToWorkUnits(m_pull_tab_size);
                }
            }

            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_NSIZ</summary>
            public double TabNumSize
            {
                get
                {
                    return m_Preferences.ToWorkUnits(m_pull_tab_numsize);
                }
            }

            /// <summary>RBCR_ATT_DESC_DTEXT/RBCR_PAR_DESC_SIZ</summary>
            public double TxtSize
            {
                get
                {
                    return m_Preferences.ToWorkUnits(m_pull_txtsizet);
                }
            }

            /// <summary>RBCR_ATT_DESC_DTEXT/RBCR_PAR_DESC_POS</summary>
            public double TxtDist
            {
                get
                {
                    return m_Preferences.ToWorkUnits(m_pull_txtdistt);
                }
            }

            /// <summary>RBCR_ATT_DESC_ALEN/RBCR_PAR_DESC_SIZ</summary>
            public double SegTxtSize
            {
                get
                {
                    return m_Preferences.ToWorkUnits(m_pull_txtsize);
                }
            }

            /// <summary>RBCR_ATT_DESC_ALEN/RBCR_PAR_DESC_POS</summary>
            public double SegTxtDist
            {
                get
                {
                    return m_Preferences.ToWorkUnits(m_pull_txtdist);
                }
            }
        };

        /// <summary>
        /// Style opisów kształtów prętów
        /// </summary>
        public class RCADPrefStyleShape
        {
            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_SHP</summary>
            private byte m_shape_tab_shp;
            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_SIZ</summary>
            private double m_shape_tab_size;
            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_NPOS</summary>
            private byte m_shape_tab_numpos;
            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_NSIZ</summary>
            private double m_shape_tab_numsize;
            /// <summary>RBCR_ATT_DESC_TEXT/RBCR_PAR_DESC_SIZ</summary>
            private double m_shape_txtsize;
            /// <summary>RBCR_ATT_DESC_TEXT/RBCR_PAR_DESC_POS</summary>
            private double m_shape_txtdist;
            /// <summary>RBCR_ATT_DESC_TEXT/RBCR_PAR_DESC_SIDEPOS</summary>
            private byte m_shape_txtpos;
            /// <summary>RBCR_ATT_DESC_LINE/RBCR_PAR_DESC_ESIZ</summary>
            private double m_shape_arrowsize;
            /// <summary>RBCR_ATT_DESC_SHAPE/RBCR_PAR_DESC_SIZ</summary>
            private double m_shape_dimsize;
            /// <summary>RBCR_ATT_DESC_SHAPE/RBCR_PAR_DESC_POS</summary>
            private double m_shape_dimdist;
            /// <summary>RBCR_ATT_DESC_SHAPE/RBCR_PAR_DESC_TXT_SIZ</summary>
            private double m_shape_dimtxtsize;
            /// <summary>RBCR_ATT_DESC_SHAPE/RBCR_PAR_DESC_ADDSIZES</summary>
            private bool m_shape_dimaddsizes;
            /// <summary>Referencja do preferences</summary>
            private RCADPreferences m_Preferences;

            /// <summary>
            /// Konstruktor ustawień opisów kształtów prętów (obecnie tylko kilka parametrów)
            /// </summary>
            /// <param name="_Rcad">Interfejs RCAD</param>
            /// <param name="_pref">referencja do obiektu preferencji, który jest konstruktorem</param>
            public RCADPrefStyleShape(SelrozoRcad _Rcad, RCADPreferences _pref)
            {
                m_Preferences = _pref;
                IRbcrDescriptionStyleIterator iter = null;
                try
                {
                    string sDesc = _Rcad.GetReinforcementJobSettings().BarStyle.SchapeDescription;
                    IRbcrDbEditService pService = _Rcad.GetReinforcementDbEditService();
                    //otworz iterator
                    iter = pService.CreateDescriptionStyleIterator(
                            "RBCR_OBJ_DESC_SHAPE");
                    // Moves forward until the name matches or the iterator reports the end. With
                    // no match, the entry the iterator is on at that point is used.
                    iter.Reset();
                    while (sDesc != iter.name && 0 == iter.IsEnd()) iter.Next();
                    //pobieranie danych
                    ISelrozoData data = iter.GetData();
                    ISelrozoAttribute attr = data.GetAttribute("RBCR_ATT_DESC_POS", -1);
                    m_shape_tab_shp = (byte)attr.GetLongValue("RBCR_PAR_DESC_SHP");
                    m_shape_tab_size = attr.GetDoubleValue("RBCR_PAR_DESC_SIZ");
                    m_shape_tab_numpos = (byte)attr.GetLongValue("RBCR_PAR_DESC_NPOS");
                    m_shape_tab_numsize = attr.GetDoubleValue("RBCR_PAR_DESC_NSIZ");
                    attr = data.GetAttribute("RBCR_ATT_DESC_TEXT", -1);
                    m_shape_txtsize = attr.GetDoubleValue("RBCR_PAR_DESC_SIZ");
                    m_shape_txtdist = attr.GetDoubleValue("RBCR_PAR_DESC_POS");
                    m_shape_txtpos = (byte)attr.GetLongValue("RBCR_PAR_DESC_SIDEPOS");
                    attr = data.GetAttribute("RBCR_ATT_DESC_LINE", -1);
                    m_shape_arrowsize = attr.GetDoubleValue("RBCR_PAR_DESC_ESIZ");
                    attr = data.GetAttribute("RBCR_ATT_DESC_SHAPE", -1);
                    m_shape_dimsize = attr.GetDoubleValue("RBCR_PAR_DESC_SIZ");
                    m_shape_dimdist = attr.GetDoubleValue("RBCR_PAR_DESC_POS");
                    m_shape_dimtxtsize = attr.GetDoubleValue("RBCR_PAR_DESC_TXT_SIZ");
                    // ShpTxtAdd is true only when the value is exactly 1.
                    m_shape_dimaddsizes = attr.GetLongValue("RBCR_PAR_DESC_ADDSIZES") == 1;
                    //zwolnij iterator
                    if (System.Runtime.InteropServices.Marshal.IsComObject(iter)) System.Runtime.InteropServices.Marshal.ReleaseComObject(iter);
                    iter = null;
                }
                catch (Exception ex)
                {
                    if (iter != null)
                        if (System.Runtime.InteropServices.Marshal.IsComObject(iter)) System.Runtime.InteropServices.Marshal.ReleaseComObject(iter);
                    iter = null;
                    throw new Exception("RCAD preferences exception: error in initializing shape styles.", ex);
                }
            }
            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_SHP</summary>
            public byte TabShape
            {
                get
                {
                    return m_shape_tab_shp;
                }
            }

            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_SIZ</summary>
            public double TabSize
            {
                get
                {
                    return m_Preferences.ToWorkUnits(m_shape_tab_size);
                }
            }

            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_NPOS</summary>
            public byte TabPos
            {
                get
                {
                    return m_shape_tab_numpos;
                }
            }

            /// <summary>RBCR_ATT_DESC_POS/RBCR_PAR_DESC_NSIZ</summary>
            public double TabNumSize
            {
                get
                {
                    return m_Preferences.ToWorkUnits(m_shape_tab_numsize);
                }
            }

            /// <summary>RBCR_ATT_DESC_TEXT/RBCR_PAR_DESC_SIZ</summary>
            public double DescTxtSize
            {
                get
                {
                    return m_Preferences.ToWorkUnits(m_shape_txtsize);
                }
            }

            /// <summary>RBCR_ATT_DESC_TEXT/RBCR_PAR_DESC_POS</summary>
            public double DescTxtDist
            {
                get
                {
                    return m_Preferences.ToWorkUnits(m_shape_txtdist);
                }
            }

            /// <summary>RBCR_ATT_DESC_TEXT/RBCR_PAR_DESC_SIDEPOS</summary>
            public byte DescTxtPos
            {
                get
                {
                    return m_shape_txtpos;
                }
            }

            /// <summary>RBCR_ATT_DESC_LINE/RBCR_PAR_DESC_ESIZ</summary>
            public double DescArrSize
            {
                get
                {
                    return m_Preferences.ToWorkUnits(m_shape_arrowsize);
                }
            }

            /// <summary>RBCR_ATT_DESC_SHAPE/RBCR_PAR_DESC_SIZ</summary>
            public double ShpSize
            {
                get
                {
                    return m_Preferences.ToWorkUnits(m_shape_dimsize);
                }
            }

            /// <summary>RBCR_ATT_DESC_SHAPE/RBCR_PAR_DESC_POS</summary>
            public double ShpDist
            {
                get
                {
                    return m_Preferences.ToWorkUnits(m_shape_dimdist);
                }
            }

            /// <summary>RBCR_ATT_DESC_SHAPE/RBCR_PAR_DESC_TXT_SIZ</summary>
            public double ShpTxtSize
            {
                get
                {
                    return m_Preferences.ToWorkUnits(m_shape_dimtxtsize);
                }
            }

            /// <summary>RBCR_ATT_DESC_SHAPE/RBCR_PAR_DESC_ADDSIZES</summary>
            public bool ShpTxtAdd
            {
                get
                {
                    return m_shape_dimaddsizes;
                }
            }
        };

        /// <summary>
        /// Klasa ustawień związanych ze znacznikiem przekroju [numerem i strzałką]
        /// </summary>
        public class RCADPrefSymbol
        {
            /// <summary>Premenna prywatna z preferences</summary>
            private RCADPreferences m_Pref;
            /// <summary>SELROZO_ATT_SECTION_DESC_TEXT,SELROZO_PAR_SIZE</summary>
            private double m_SectDescTxtSize;
            /// <summary>SELROZO_ATT_SECTION_MARK_TEXT,SELROZO_PAR_SIZE</summary>
            private double m_SectTxtSize;
            /// <summary>SELROZO_ATT_SECTION_MARK_STYLE,SELROZO_PAR_SIZE</summary>
            private double m_SectSize;

            /// <summary>
            /// Konstruktor ustawień polaceń opisów symboli [widoli] przekrojów
            /// </summary>
            /// <param name="_Rcad">Interfejs RCAD</param>
            /// <param name="pref">Referencja do preferences</param>
            public RCADPrefSymbol(SelrozoRcad _Rcad, RCADPreferences pref)
            {
                m_Pref = pref;
                ISelrozoSymbolStyleIterator iter = null;
                try
                {
                    ISelrozoDbEditService m_pDataService = _Rcad.GetDbEditService();
                    iter = m_pDataService.CreateSymbolStyleIterator("SELROZO_OBJ_SYMBOL_STYLE_SECTION");
                    // The default data is read directly and no search by name is made.
                    ISelrozoData pData = iter.GetDefaultData();
                    ISelrozoAttribute attr = pData.GetAttribute("SELROZO_ATT_SECTION_DESC_TEXT", -1);
                    m_SectDescTxtSize = attr.GetDoubleValue("SELROZO_PAR_SIZE");
                    attr = pData.GetAttribute("SELROZO_ATT_SECTION_MARK_TEXT", -1);
                    m_SectTxtSize = attr.GetDoubleValue("SELROZO_PAR_SIZE");
                    attr = pData.GetAttribute("SELROZO_ATT_SECTION_MARK_STYLE", -1);
                    m_SectSize = attr.GetDoubleValue("SELROZO_PAR_SIZE");
                    // The iterator is released on both the success path and the error path.
                    if (System.Runtime.InteropServices.Marshal.IsComObject(iter)) System.Runtime.InteropServices.Marshal.ReleaseComObject(iter);
                    iter = null;
                }
                catch (Exception ex)
                {
                    if (iter != null)
                        if (System.Runtime.InteropServices.Marshal.IsComObject(iter)) System.Runtime.InteropServices.Marshal.ReleaseComObject(iter);
                    iter = null;
                    throw new Exception("RCAD preferences exception: error in initializing symbol styles.", ex);
                }
            }

            /// <summary>SELROZO_ATT_SECTION_MARK_STYLE,SELROZO_PAR_SIZE</summary>
            public double SectSize
            {
                get
                {
                    // The size is converted from mm, or from inches in imperial mode, to work
                    // units on each read.
                    return m_Pref.ToWorkUnits(m_SectSize);
                }
            }
            /// <summary>SELROZO_ATT_SECTION_MARK_TEXT,SELROZO_PAR_SIZE</summary>
            public double SectTxtSize
            {
                get
                {
                    return m_Pref.ToWorkUnits(m_SectTxtSize);
                }
            }

            /// <summary>SELROZO_ATT_SECTION_DESC_TEXT,SELROZO_PAR_SIZE</summary>
            public double SectDescTxtSize
            {
                get
                {
                    return m_Pref.ToWorkUnits(m_SectDescTxtSize);
                }
            }
        };
    };
}
