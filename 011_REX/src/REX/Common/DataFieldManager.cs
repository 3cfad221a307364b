using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Common;
using Autodesk.REX.Controls.Common;
using Autodesk.REX.ContentGenerator;
using Autodesk.REX.ContentGenerator.ContextWork.Units;

namespace REX.Common
{
    /// <summary>
    /// Verwaltungsklasse des Daten-Flow-Managers
    /// Sie nrngt alle Steuerelemente und verwaltet die Schnittstellenformate und -werte sowie die Basiseinheiten.
    /// </summary>
    /// <remarks>
    /// Die Klasse zeigt einen simplen DataFlowManager. 
    /// Das Steuerelement mit Einheiten holt sich beim Start das Schnittstellenformat ab und zeigt entsprechend.
    /// </remarks>
    public class DataFieldManager : REXExtensionObject
    {
        private class UnitEntry
        {
            public int power;
            public string unitName;
            public IUnitObject unitObject;
            public List<double> complexValues;
            public double scalarValue;
            public double minValue;
            public double maxValue;

            private UserValidation validator;
            private UserValidationComplex complexValidator;

            /// <summary>
            /// Handlers added through these events are combined with the one set by SetValidator.
            /// SetValidator and SetComplexValidator replace the whole chain.
            /// </summary>
            public event UserValidation ValidationRule
            {
                add { validator = (UserValidation)Delegate.Combine(validator, value); }
                remove { validator = (UserValidation)Delegate.Remove(validator, value); }
            }

            public event UserValidationComplex ComplexValidationRule
            {
                add { complexValidator = (UserValidationComplex)Delegate.Combine(complexValidator, value); }
                remove { complexValidator = (UserValidationComplex)Delegate.Remove(complexValidator, value); }
            }
            public void SetValidator(UserValidation validation)
            {
                validator = validation;
            }
            public void SetComplexValidator(UserValidationComplex validation)
            {
                complexValidator = validation;
            }
            /// <summary>
            /// With no validator, every value passes. With a chain of several handlers, only the
            /// result of the last one is returned.
            /// </summary>
            public bool Validate(double value)
            {
                return validator == null || validator(value, unitObject);
            }
            public bool ValidateComplex(List<double> values)
            {
                return complexValidator == null || complexValidator(values, unitObject);
            }
            public UnitEntry()
            {
                complexValues = new List<double>();
            }
        }
        /// <remarks>
        /// Ereignis: Eingabe in die ControlUnitObjects fehlerhaft
        /// </remarks>
        public delegate void EventHandlerChange(IUnitObject myControl);

        private EventHandlerChange errorHandler;


        /// <remarks>
        /// Ereignis: ControlUnitObject hat den Fokus verloren
        /// </remarks>
        public delegate void EventHandlerLost(IUnitObject myControl);

        private EventHandlerChange okHandler;

        private EventHandlerLost lostFocusHandler;


        /// <remarks>
        /// Merker ob gerade was verändert wird 
        /// </remarks>
        private Boolean isUpdating;


        private REXInterfaceType interfaceType;


        private string contextWorkName;


        /// <summary>
        /// Keyed by the unique name or an explicit name. Keys must be unique, and a second
        /// registration under the same key is rejected.
        /// </summary>
        private Dictionary<string, UnitEntry> unitObjects;

        public DataFieldManager(REXExtension extension) : base (extension)
        {
            // The interface type comes from the product. Conversions then use it unless it is the
            // dynamic type.
            interfaceType = extension.Context.Product.Type;
            contextWorkName = "Common";
            unitObjects = new Dictionary<string, UnitEntry>();
        }

        public DataFieldManager(REXExtension extension, REXInterfaceType contextWork) : base (extension)
        {
            interfaceType = contextWork;
            contextWorkName = "Common";
            unitObjects = new Dictionary<string, UnitEntry>();
        }

        public DataFieldManager(REXExtension extension, string contextWorkName) : base (extension)
        {
            // The dynamic interface type makes every conversion use the context work name instead.
            interfaceType = REXInterfaceType.Unitsdefaultdynamic;
            this.contextWorkName = contextWorkName;
            unitObjects = new Dictionary<string, UnitEntry>();
        }

        #region Ereignisse

        /// <summary>
        /// Quervervebunsgmeldung: an den Hauptuser dass ein Feld mit falscher Eingabe, an seine eigene Klasse dass Feld fehlerhaft
        /// </summary>
        /// <remarks>
        /// Ereignis für Eingabecontrols
        /// </remarks>
        public event EventHandlerChange ControlUnitObjectError
        {
            add { errorHandler += value;  }
            remove { errorHandler -= value;  }
        }

        /// <summary>
        /// Quervervebunsgmeldung: an den Hauptuser dass ein Feld eine korrekte Eingabe hat
        /// </summary>
        /// <remarks>
        /// Ereignis für Eingabecontrols
        /// </remarks>
        public event EventHandlerChange ControlUnitObjectOk
        {
            add { okHandler += value;  }
            remove { okHandler -= value;  }
        }

        /// <remarks>
        /// Ereignis für Eingabecontrols
        /// </remarks>
        public event EventHandlerLost ControlUnitObjectLostFocus
        {
            add { lostFocusHandler += value;  }
            remove { lostFocusHandler -= value;  }
        }

        #endregion //Ereignisse

        /// <summary>
        /// Löscht die ControlUnitObjects ohne deren Ereignishandler zu aktualisieren
        /// </summary>
        /// <remarks>
        /// Damit ist ein neuer Seitenaufbau für die Formulargenerierung mit diesem DataFlowManager möglich.
        /// </remarks>
        public void Clear() { isUpdating = false; unitObjects.Clear(); }

        /// <summary>
        /// Liefert die Anzahl der im DataFlowManager vorhandenen ControlUnitObjects
        /// </summary>
        public int Count { get { return unitObjects.Count; } }

        /// <summary>
        /// Neues ControlUnitObject aus dem UserControl holen und als Verwaltungsobjekt einfüren
        /// </summary>
        /// <remarks>
        /// Name hat Tag[0] Basis hat Tag[1].
        /// </remarks> 
        public void CreateGroupControl(UserControl myUserControl) { CreateGroupControl(myUserControl.Controls); }

        /// <summary>
        /// Neues ControlUnitObject aus dem Controlcollection holen und als Verwaltungsobjekt einfüren
        /// </summary>
        /// <remarks>
        /// Name hat Tag[0] Basis hat Tag[1].
        /// </remarks>
        public void CreateGroupControl(Control.ControlCollection controls)
        {
            // Walks the whole control tree depth-first and registers every IUnitObject it finds.
            // Nested panels and group boxes are included. Fields already registered under the same
            // unique name are skipped by _AddUnitObject.
            foreach (Control ctrl in controls)
            {
                IUnitObject ContrlUntObj = ctrl as IUnitObject;
                if (ContrlUntObj != null)
                {
                    AddUnitObject(ContrlUntObj);
                }

                // Recursion also descends into IUnitObject controls that have children of their
                // own.
                if (ctrl.Controls.Count > 0) CreateGroupControl(ctrl.Controls);
            }

        }

        /// <summary>
        /// Neues ControlUnitObject als Verwaltungsobjekt einfüren
        /// </summary>
        /// <remarks>
        /// Name ist Tag[0] Basis ist Tag[1], notfalls wird über den Editnamen gesucht.
        /// </remarks>
        public Boolean AddUnitObject(IUnitObject myUnitObject)
        {
            return AddUnitObject(myUnitObject, myUnitObject.GetUniqueName());
        }

        /// <summary>
        /// Neues ControlUnitObject als Verwaltungsobjekt einfüren
        /// </summary>
        /// <remarks>
        /// Einheitenwert aus dem Tag Text gewonnen
        /// </remarks>
        public Boolean AddUnitObject(IUnitObject myUnitObject, string nameUnitObject)
        {
            // Defaults that apply when the Tag is null. GetInfosFormTag overwrites both values in
            // every case.
            int holePotenz = 1;
            string Basis = "";
            GetInfosFormTag(myUnitObject.Tag, out Basis, out holePotenz);

            return _AddUnitObject(myUnitObject, nameUnitObject, Basis, holePotenz);
        }

        /// <summary>
        /// Neues ControlUnitObject als Verwaltungsobjekt einfüren
        /// </summary>
        /// <remarks>
        /// Typ und Potenz sind fest vorgegeben, wenn als Name NULL übergeben wird, dann Suchen in EName
        /// </remarks>
        public Boolean AddUnitObject(IUnitObject myUnitObject, REXUnits.EnumUnits UnitType, int power)
        {
            // The unit name comes from the enum, not from the Tag. The Tag of the control is
            // ignored in this overload.
            string Basis = REXUnits.GetUnitName(UnitType);
            return _AddUnitObject(myUnitObject, myUnitObject.GetUniqueName(), Basis, power);
        }

        public Boolean AddUnitObject(IUnitObject myUnitObject, string nameUnitObject, REXUnits.EnumUnits UnitType, int power)
        {
            string Basis = REXUnits.GetUnitName(UnitType);
            return _AddUnitObject(myUnitObject, nameUnitObject, Basis, power);
        }

        /// <summary>
        /// Neues ControlUnitObject als Verwaltungsobjekt einfüren
        /// </summary>
        /// <remarks>
        /// Der Einheitenname ist benannt von der Schnittstelle H, die Potenz die auf diese gelden soll mit an die Funktion übergeben
        /// </remarks>
        private Boolean _AddUnitObject(IUnitObject myUnitObject, string nameUnitObject, string BasisName, int Potenz)
        {
            if (myUnitObject != null)
            {
                if (unitObjects.ContainsKey(nameUnitObject) == true)
                {
                    // bereits vorhanden
                    return false;
                }

                UnitEntry aktVariableUnitObj = new UnitEntry();
                string verwaltungsName = BasisName;

                //indizes für das Verwaltungsobjekt mitgeben
                myUnitObject.AddTextChangedHandler(new EventHandler(UnitObjectTextChanged));
                myUnitObject.AddLostFocusHandler(new EventHandler(UnitObjectLostFocusEventHandler));
                myUnitObject.AddEnabledChangedHandler(new EventHandler(UnitObjectEnabledChangedHandler));

                aktVariableUnitObj.unitObject = myUnitObject;
                aktVariableUnitObj.power = Potenz;
                aktVariableUnitObj.unitName = verwaltungsName;

                //Nun neue Einstellungen angleichen
                myUnitObject.EngineeringFormat = ThisExtension.Units.UnitsBase.Exponential(verwaltungsName);
                REXUnitsDisplayTypes anzTyp = ThisExtension.Units.UnitsBase.DisplayType(verwaltungsName);

                // A power above 1 forces a numeric field whatever display type the unit has. Text
                // is the fallback for unknown display types.
                if ((anzTyp == REXUnitsDisplayTypes.Engineering) || (Potenz > 1))
                {
                    myUnitObject.DataType = EControlType.Double;
                }
                else if (anzTyp == REXUnitsDisplayTypes.Percent)
                {
                    myUnitObject.DataType = EControlType.Percent;
                }
                else if (anzTyp == REXUnitsDisplayTypes.GivenValues)
                {
                    myUnitObject.DataType = EControlType.GivenValues;
                }
                else
                {
                    myUnitObject.DataType = EControlType.Text;
                }

                // An empty unit name or "UC_Text" always means a plain text field. This overrides
                // the display type chosen above, and text fields are skipped by all numeric get
                // and set methods.
                if ((verwaltungsName == "") || (verwaltungsName == "UC_Text"))
                {
                    myUnitObject.DataType = EControlType.Text;
                }

                myUnitObject.Separator = ThisExtension.Units.UnitsBase.DecimalSeparatorDisplay;

                // The unit symbol and the rounding depend on the power as well as the unit name.
                // For example, a squared unit gets its own symbol and precision.
                string einh_Name = ThisExtension.Units.DisplayName(verwaltungsName, Potenz);

                myUnitObject.RoundingIncrement = ThisExtension.Units.UnitsBase.Precision(verwaltungsName, Potenz);
                myUnitObject.UnitSymbol = einh_Name;

                //neues UnitControl einpflegen                            
                if (unitObjects.ContainsKey(nameUnitObject) == false)
                {
                    unitObjects.Add(nameUnitObject, aktVariableUnitObj);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Installs the internal wrapper on the control and stores the caller's check in the entry.
        /// The control then calls the wrapper, which converts the value to base units before the
        /// caller's check runs. Setting a function replaces any earlier one. It always returns
        /// false.
        /// </summary>
        private Boolean _SetUserValidFunction(UnitEntry aktVariableUnitObj, UserValidation myFunction)
        {
            if (aktVariableUnitObj != null)
            {
                aktVariableUnitObj.unitObject.SetUserValidation(new UserValidation(intern_UserValidScalarFunction));
                aktVariableUnitObj.SetValidator(new UserValidation(myFunction));
            }
            return false;
        }

        /// <summary>
        /// Same scheme as the scalar version, for list-valued fields. It always returns false.
        /// </summary>
        private Boolean _SetUserValidFunctionComplex(UnitEntry aktVariableUnitObj, UserValidationComplex myFunction)
        {
            if (aktVariableUnitObj != null)
            {
                aktVariableUnitObj.unitObject.SetUserValidationComplex(new UserValidationComplex(intern_UserValidComplexFunction));
                aktVariableUnitObj.SetComplexValidator(new UserValidationComplex(myFunction));
            }
            return false;
        }
        
        /// <summary>
        /// Benutzerdefinierte weitergehende Prüfung der Eingabe des Benutzers. Als Paramater wird die Eingabe in Basis_Einheit übergeben.
        /// </summary>
        /// <remarks>
        /// Die Prüfung wird nach dem Basisgrenzenprüfung ausgeführt.
        /// </remarks>
        public Boolean SetUserValidFunction(IUnitObject myUnitObject, UserValidation myFunction)
        {
            UnitEntry aktVariableUnitObj = _GetUnitObject(myUnitObject);
            return _SetUserValidFunction(aktVariableUnitObj, myFunction);
        }

        /// <summary>
        /// Benutzerdefinierte weitergehende Prüfung der Eingabe des Benutzers. Als Paramater werden die Eingaben in Basis_Einheit übergeben.
        /// </summary>
        /// <remarks>
        /// Die Prüfung wird nach dem Basisgrenzenprüfung ausgeführt.
        /// </remarks>
        public Boolean SetUserValidFunctionComplex(IUnitObject myUnitObject, UserValidationComplex myFunction)
        {
            UnitEntry aktVariableUnitObj = _GetUnitObject(myUnitObject);
            return _SetUserValidFunctionComplex(aktVariableUnitObj, myFunction);
        }

        /// <summary>
        /// Benutzerdefinierte weitergehende Prüfung der Eingabe des Benutzers. Als Paramater wird die Eingabe in Basis_Einheit übergeben.
        /// </summary>
        /// <remarks>
        /// Die Prüfung wird nach dem Basisgrenzenprüfung ausgeführt.
        /// </remarks>
        public Boolean SetUserValidFunction(string myUnitObject, UserValidation myFunction)
        {
            UnitEntry aktVariableUnitObj = _GetUnitObject(myUnitObject);
            return _SetUserValidFunction(aktVariableUnitObj, myFunction);
        }

        /// <summary>
        /// Benutzerdefinierte weitergehende Prüfung der Eingabe des Benutzers. Als Paramater werden die Eingaben in Basis_Einheit übergeben.
        /// </summary>
        /// <remarks>
        /// Die Prüfung wird nach dem Basisgrenzenprüfung ausgeführt.
        /// </remarks>
        public Boolean SetUserValidFunctionComplex(string myUnitObject, UserValidationComplex myFunction)
        {
            UnitEntry aktVariableUnitObj = _GetUnitObject(myUnitObject);
            return _SetUserValidFunctionComplex(aktVariableUnitObj, myFunction);
        }


        /// <summary>
        /// Prüft gemappte Eingabe ob sie im gültigen Bereich für das Steuerelement UnitController liegt.
        /// </summary>
        /// <remarks>
        /// Dabei wird die aktuelle Einstellung im UnitController in der PREPRARE-Phase an die gültigen Grenzen der Schnittstelle angeglichen.
        /// Prüft es einmalig am Schluss
        /// </remarks>
        private Boolean intern_UserValidScalarFunction(double holeWert, IUnitObject myUnitObject)
        {
            UnitEntry aktVariableUnitObj = _GetUnitObject(myUnitObject);
            if (aktVariableUnitObj != null)
            {
                double holeWertBAS = ThisExtension.Units.Base(holeWert, aktVariableUnitObj.unitName, aktVariableUnitObj.power);
                return aktVariableUnitObj.Validate(holeWertBAS);
            }
            return true;
        }

        /// <summary>
        /// Prüft gemappte Eingabe ob sie im gültigen Bereich für das Steuerelement UnitController liegt.
        /// </summary>
        /// <remarks>
        /// Dabei wird die aktuelle Einstellung im UnitController in der PREPRARE-Phase an die gültigen Grenzen der Schnittstelle angeglichen.
        /// Prüft es einmalig am Schluss
        /// </remarks>
        private Boolean intern_UserValidComplexFunction(List<double> holeWert, IUnitObject myUnitObject)
        {
            UnitEntry aktVariableUnitObj = _GetUnitObject(myUnitObject);
            if (aktVariableUnitObj != null)
            {
                List<double> holeWertBAS = new List<double>();

                foreach (double hWert in holeWert)
                {
                    double aktWert = (double)hWert;
                    double bAktWert = ThisExtension.Units.Base(aktWert, aktVariableUnitObj.unitName, aktVariableUnitObj.power);
                    holeWertBAS.Add(bAktWert);
                }
                return aktVariableUnitObj.ValidateComplex(holeWertBAS);
            }
            return true;
        }

        /// <summary>
        /// Holt Dateninhalt aus dem System
        /// </summary>
        /// <remarks>
        /// Holt gemappten Wert aus ControlUnitObject, Sollte das Steuerelement einen ungültigen Wert enthalten, so wird 0 als gemappter Wert genutzt
        /// </remarks>
        public double GetDataInterface(string nameUnitObject)
        {
            return _GetDataInterface(_GetUnitObject(nameUnitObject));
        }

        /// <summary>
        /// Dateninhalt aus dem System
        /// </summary>
        /// <remarks>
        /// Holt gemappten Wert aus ControlUnitObject, Sollte das Steuerelement einen ungültigen Wert enthalten, so wird 0 als gemappter Wert genutzt
        /// </remarks>
        public double GetDataInterface(IUnitObject myUnitObject)
        {
            return _GetDataInterface(_GetUnitObject(myUnitObject));
        }

        /// <summary>
        /// Returns the display value converted to interface units. The conversion uses the context
        /// work name in dynamic mode and the interface type otherwise. Unregistered fields, text
        /// fields, fields in any other state, and any exception all give 0, so 0 does not prove
        /// that the input was 0.
        /// </summary>
        private double _GetDataInterface(UnitEntry aktVariableUnitObj)
        {
            try
            {
                if (aktVariableUnitObj != null)
                {
                    IUnitObject unitObj = aktVariableUnitObj.unitObject;
                    // Both Valid and NotValid are read, so a value that failed validation is still
                    // returned.
                    if ((unitObj.GetState() == EControlState.Valid) || (unitObj.GetState() == EControlState.NotValid))
                    {
                        if (unitObj.DataType != EControlType.Text)
                        {
                            //hole Unitobj Data
                            if (interfaceType == REXInterfaceType.Unitsdefaultdynamic)
                            {
                                return ThisExtension.Units.D2I(unitObj.GetValue(), aktVariableUnitObj.unitName, aktVariableUnitObj.power, contextWorkName);
                            }
                            else
                            {
                                return ThisExtension.Units.D2I(unitObj.GetValue(), aktVariableUnitObj.unitName, aktVariableUnitObj.power, interfaceType);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return 0;
        }

        /// <summary>
        /// Holt gemappte Listenwerte aus der Schnittstelle.
        /// </summary>
        /// <remarks>
        /// Gibt für jeden Listenwert einen gemappten Eintrag in einer Liste zurück.
        /// </remarks>
        public List<double> GetComplexDataInterface(string nameUnitObject)
        {
            return _GetComplexDataInterface(_GetUnitObject(nameUnitObject));
        }

        ///<summary>
        /// Holt gemappte Listenwerte aus der Schnittstelle.
        /// </summary>
        /// <remarks>
        /// Gibt für jeden Listenwert einen gemappten Eintrag in einer Liste zurück.
        /// </remarks>
        public List<double> GetComplexDataInterface(IUnitObject myUnitObject)
        {
            return _GetComplexDataInterface(_GetUnitObject(myUnitObject));
        }

        /// <summary>
        /// Holt aus dem System die Werte für die komplexen Uo-Steuerelemente
        /// </summary>
        private List<double> _GetComplexDataInterface(UnitEntry aktVariableUnitObj)
        {
            List<double> newlist = new List<double>();

            try
            {
                if (aktVariableUnitObj != null)
                {
                    IUnitObject unitObj = aktVariableUnitObj.unitObject;
                    if ((unitObj.GetState() == EControlState.Valid) || (unitObj.GetState() == EControlState.NotValid))
                    {
                        if (unitObj.DataType != EControlType.Text)
                        {
                            //hole Unitobj Data
                            List<double> holeWert = unitObj.GetComplexDoubleValue();

                            foreach (double hWert in holeWert)
                            {
                                double aktWert = (double)hWert;
                                if (interfaceType == REXInterfaceType.Unitsdefaultdynamic)
                                {
                                    double hatWert = ThisExtension.Units.D2I(aktWert, aktVariableUnitObj.unitName, aktVariableUnitObj.power, contextWorkName);
                                    newlist.Add(hatWert);
                                }
                                else
                                {
                                    double hatWert = ThisExtension.Units.D2I(aktWert, aktVariableUnitObj.unitName, aktVariableUnitObj.power, interfaceType);
                                    newlist.Add(hatWert);
                                }
                            }
                        }
                    }

                }
            }
            catch
            {
            }
            return newlist;
        }

        /// <summary>
        /// Holt Basisdateninhalt aus dem REX-Dialog
        /// </summary>
        /// <remarks>
        /// Holt Anzeigedateninhalt aus ControlUnitObject in der Basiseinheit
        /// </remarks>
        public List<double> GetComplexDataBase(string nameUnitObject)
        {
            return _GetComplexDataBase(_GetUnitObject(nameUnitObject));
        }

        /// <summary>
        /// Holt Anzeigedateninhalt aus dem REX-Dialog
        /// </summary>
        /// <remarks>
        /// Holt Basisdateninhalt aus ControlUnitObject in der Basiseinheit
        /// </remarks>
        public List<double> GetComplexDataBase(IUnitObject myUnitObject)
        {
            return _GetComplexDataBase(_GetUnitObject(myUnitObject));
        }


        /// <summary>
        /// Converts each display value to base units with the entry's unit name and power. Failures
        /// give an empty list.
        /// </summary>
        private List<double> _GetComplexDataBase(UnitEntry aktVariableUnitObj)
        {
            List<double> newlist = new List<double>();

            try
            {
                if (aktVariableUnitObj != null)
                {
                    IUnitObject unitObj = aktVariableUnitObj.unitObject;
                    if ((unitObj.GetState() == EControlState.Valid) || (unitObj.GetState() == EControlState.NotValid))
                    {
                        if (unitObj.DataType != EControlType.Text)
                        {
                            //hole Unitobj Data
                            List<double> holeWert = unitObj.GetComplexDoubleValue();

                            foreach (double hWert in holeWert)
                            {
                                double aktWert = (double)hWert;
                                newlist.Add(ThisExtension.Units.Base(aktWert, aktVariableUnitObj.unitName, aktVariableUnitObj.power));
                            }
                        }
                    }

                }
            }
            catch
            {
            }
            return newlist;
        }

        /// <summary>
        /// Holt Basisdateninhalt aus dem aktuellen  REX-Dialog
        /// </summary>
        /// <remarks>
        /// Holt Anzeigedateninhalt aus ControlUnitObject in der Basiseinheit
        /// </remarks>
        public double GetDataBase(string nameUnitObject)
        {
            return _GetDataBase(_GetUnitObject(nameUnitObject));
        }

        /// <summary>
        /// Holt Anzeigedateninhalt aus dem aktuellen REX-Dialog
        /// </summary>
        /// <remarks>
        /// Holt Basisdateninhalt aus ControlUnitObject in der Basiseinheit
        /// </remarks>
        public double GetDataBase(IUnitObject myUnitObject)
        {
            return _GetDataBase(_GetUnitObject(myUnitObject));
        }

        /// <summary>
        /// Returns 0 under the same conditions as _GetDataInterface.
        /// </summary>
        private double _GetDataBase(UnitEntry aktVariableUnitObj)
        {
            try
            {
                if (aktVariableUnitObj != null)
                {
                    IUnitObject unitObj = aktVariableUnitObj.unitObject;
                    if ((unitObj.GetState() == EControlState.Valid) || (unitObj.GetState() == EControlState.NotValid))
                    {
                        if (unitObj.DataType != EControlType.Text)
                        {
                            return ThisExtension.Units.Base(unitObj.GetValue(), aktVariableUnitObj.unitName, aktVariableUnitObj.power);
                        }
                    }
                }
            }
            catch
            {
            }
            return 0;
        }

        /// <summary>
        /// Holt Anzeigeinhalt des REX-Dialoges
        /// </summary>
        /// <remarks>
        /// Holt Anzeigedateninhalt aus ControlUnitObject in dessen Anzeigeeinheit
        /// </remarks>
        public double GetDataDisplay(string nameUnitObject)
        {
            return _GetDataDisplay(_GetUnitObject(nameUnitObject));
        }

        /// <summary>
        /// Holt Anzeigeinhalt des REX-Dialoges
        /// </summary>
        /// <remarks>
        /// Holt Anzeigedateninhalt aus ControlUnitObject in dessen Anzeigeeinheit
        /// </remarks>
        public double GetDataDisplay(IUnitObject myUnitObject)
        {
            return _GetDataDisplay(_GetUnitObject(myUnitObject));
        }

        /// <summary>
        /// Returns the raw display value without conversion. It returns 0 for unregistered fields,
        /// text fields, fields in other states, and any exception.
        /// </summary>
        private double _GetDataDisplay(UnitEntry aktVariableUnitObj)
        {
            try
            {
                if (aktVariableUnitObj != null)
                {
                    IUnitObject unitObj = aktVariableUnitObj.unitObject;
                    if ((unitObj.GetState() == EControlState.Valid) || (unitObj.GetState() == EControlState.NotValid))
                    {
                        if (unitObj.DataType != EControlType.Text)
                        {
                            return unitObj.GetValue();
                        }
                    }
                }
            }
            catch
            {
            }
            return 0;
        }

        /// <summary>
        /// Holt für komplexe Userobjecte die Display Werte der Anzeige im REX-Dialog
        /// </summary>
        /// <remarks>
        /// Holt Anzeigedateninhalte aus ControlUnitObject in dessen Anzeigeeinheit
        /// </remarks>
        public List<double> GetComplexDataDisplay(string nameUnitObject)
        {
            return _GetComplexDataDisplay(_GetUnitObject(nameUnitObject));
        }

        /// <summary>
        /// Holt für komplexe Userobjecte die Display Werte der Anzeige im REX-Dialog
        /// </summary>
        /// <remarks>
        /// Holt Anzeigedateninhalte aus ControlUnitObject in dessen Anzeigeeinheit
        /// </remarks>
        public List<double> GetComplexDataDisplay(IUnitObject myUnitObject)
        {
            return _GetComplexDataDisplay(_GetUnitObject(myUnitObject));
        }

        /// <summary>
        /// Returns the list held by the control itself, not a copy made here.
        /// </summary>
        private List<double> _GetComplexDataDisplay(UnitEntry aktVariableUnitObj)
        {
            try
            {
                if (aktVariableUnitObj != null)
                {
                    IUnitObject unitObj = aktVariableUnitObj.unitObject;
                    if ((unitObj.GetState() == EControlState.Valid) || (unitObj.GetState() == EControlState.NotValid))
                    {
                        if (unitObj.DataType != EControlType.Text)
                        {
                            return unitObj.GetComplexDoubleValue();
                        }
                    }
                }
            }
            catch
            {
            }
            return new List<double>();
        }

        /// <summary>
        /// Holt Textinhalt aus dem REX-Dialog
        /// </summary>
        public string GetDataText(string nameUnitObject)
        {
            return _GetDataText(_GetUnitObject(nameUnitObject));
        }

        /// <summary>
        /// Holt Textinhalt aus dem REX-Dialog
        /// </summary>
        public string GetDataText(IUnitObject myUnitObject)
        {
            return _GetDataText(_GetUnitObject(myUnitObject));
        }

        /// <summary>
        /// Reads the text of any registered field, numeric fields included. It returns an empty
        /// string for an unknown field.
        /// </summary>
        private string _GetDataText(UnitEntry aktVariableUnitObj)
        {
            if (aktVariableUnitObj != null)
            {
                IUnitObject unitObj = aktVariableUnitObj.unitObject;
                return unitObj.Text;
            }
            return "";
        }

        /// <summary>
        /// Schreibt Dateninhalt ins ControlUnitObject
        /// </summary>
        /// <remarks>
        /// Schreibt gemappten Wert in ControlUnitObject
        /// </remarks>
        public Boolean SetDataInterface(string nameUnitObject, double Value)
        {
            return _SetDataInterface(_GetUnitObject(nameUnitObject), Value);
        }

        /// <summary>
        /// Schreibt Dateninhalt ins ControlUnitObject
        /// </summary>
        /// <remarks>
        /// Schreibt gemappten Wert in ControlUnitObject
        /// </remarks>
        public Boolean SetDataInterface(IUnitObject myUnitObject, double Value)
        {
            return _SetDataInterface(_GetUnitObject(myUnitObject), Value);
        }

        /// <summary>
        /// Converts an interface value to display units and writes it. The isUpdating flag keeps
        /// the write from being reported as user input. It returns false for unknown fields and
        /// text fields.
        /// </summary>
        private Boolean _SetDataInterface(UnitEntry aktVariableUnitObj, double Value)
        {
            if (aktVariableUnitObj != null)
            {
                IUnitObject unitObj = aktVariableUnitObj.unitObject;
                if (unitObj.DataType != EControlType.Text)
                {
                    isUpdating = true;
                    if (interfaceType == REXInterfaceType.Unitsdefaultdynamic)
                    {
                        unitObj.SetValue(ThisExtension.Units.I2D(Value, aktVariableUnitObj.unitName, aktVariableUnitObj.power, contextWorkName));
                    }
                    else
                    {
                        unitObj.SetValue(ThisExtension.Units.I2D(Value, aktVariableUnitObj.unitName, aktVariableUnitObj.power, interfaceType));
                    }
                    // If SetValue throws, this line is never reached and the flag stays set. The
                    // next text change then clears it.
                    isUpdating = false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Schreibt komplexen Dateninhalt ins ControlUnitObject
        /// </summary>
        /// <remarks>
        /// Schreibt gemmappten Wert in ControlUnitObject
        /// </remarks>
        public Boolean SetComplexDataInterface(string nameUnitObject, List<double> Value)
        {
            return _SetComplexDataInterface(_GetUnitObject(nameUnitObject), Value);
        }

        /// <summary>
        /// Schreibt komplexe Dateninhalt ins ControlUnitObject
        /// </summary>
        /// <remarks>
        /// Schreibt gemmappten Wert in ControlUnitObject
        /// </remarks>
        public Boolean SetComplexDataInterface(IUnitObject myUnitObject, List<double> Value)
        {
            return _SetComplexDataInterface(_GetUnitObject(myUnitObject), Value);
        }

        private Boolean _SetComplexDataInterface(UnitEntry aktVariableUnitObj, List<double> Value)
        {
            if (aktVariableUnitObj != null)
            {
                IUnitObject unitObj = aktVariableUnitObj.unitObject;
                if (unitObj.DataType != EControlType.Text)
                {
                    isUpdating = true;
                    List<double> newList = new List<double>();
                    foreach (double hWert in Value)
                    {
                        double aktWert = (double)hWert;
                        if (interfaceType == REXInterfaceType.Unitsdefaultdynamic)
                        {
                            newList.Add(ThisExtension.Units.I2D(aktWert, aktVariableUnitObj.unitName, aktVariableUnitObj.power, contextWorkName));
                        }
                        else
                        {
                            newList.Add(ThisExtension.Units.I2D(aktWert, aktVariableUnitObj.unitName, aktVariableUnitObj.power, interfaceType));
                        }
                    }
                    unitObj.SetComplexValue(newList);
                    isUpdating = false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Schreibt den Basisdateninhalt ins REX-Dialog-Control
        /// </summary>
        /// <remarks>
        /// Schreibt den Basiswert ins ControlUnitObject
        /// </remarks>
        public Boolean SetComplexDataBase(string nameUnitObject, List<double> Value)
        {
            return _SetComplexDataBase(_GetUnitObject(nameUnitObject), Value);
        }
        /// <summary>
        /// Schreibt den Basisdateninhalt ins REX-Dialog-Control
        /// </summary>
        /// <remarks>
        /// Schreibt den Basiswert ins ControlUnitObject
        /// </remarks>
        public Boolean SetComplexDataBase(IUnitObject myUnitObject, List<double> Value)
        {
            return _SetComplexDataBase(_GetUnitObject(myUnitObject), Value);
        }

        /// <summary>
        /// Converts each base value to display units before the single write.
        /// </summary>
        private Boolean _SetComplexDataBase(UnitEntry aktVariableUnitObj, List<double> Value)
        {
            if (aktVariableUnitObj != null)
            {
                IUnitObject unitObj = aktVariableUnitObj.unitObject;
                if (unitObj.DataType != EControlType.Text)
                {
                    isUpdating = true;
                    List<double> newList = new List<double>();
                    foreach (double hWert in Value)
                    {
                        double aktWert = (double)hWert;
                        newList.Add(ThisExtension.Units.Display(aktWert, aktVariableUnitObj.unitName, aktVariableUnitObj.power));
                    }
                    unitObj.SetComplexValue(newList);
                    isUpdating = false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Schreibt den Basisdateninhalt ins REX-Dialog-Control
        /// </summary>
        /// <remarks>
        /// Schreibt den Basiswert ins ControlUnitObject
        /// </remarks>
        public Boolean SetDataBase(string nameUnitObject, double Value)
        {
            return _SetDataBase(_GetUnitObject(nameUnitObject), Value);
        }
        /// <summary>
        /// Schreibt den Basisdateninhalt ins REX-Dialog-Control
        /// </summary>
        /// <remarks>
        /// Schreibt den Basiswert ins ControlUnitObject
        /// </remarks>
        public Boolean SetDataBase(IUnitObject myUnitObject, double Value)
        {
            return _SetDataBase(_GetUnitObject(myUnitObject), Value);
        }

        private Boolean _SetDataBase(UnitEntry aktVariableUnitObj, double Value)
        {
            if (aktVariableUnitObj != null)
            {
                IUnitObject unitObj = aktVariableUnitObj.unitObject;
                if (unitObj.DataType != EControlType.Text)
                {
                    isUpdating = true;
                    unitObj.SetValue(ThisExtension.Units.Display(Value, aktVariableUnitObj.unitName, aktVariableUnitObj.power));
                    isUpdating = false;
                    return true;
                }
            }
            return false;
        }

        
        /// <summary>
        /// Schreibt Dateninhalt ins REX-Dialog-Control
        /// </summary>
        /// <remarks>
        /// Schreibt den gewünschten Wert in ControlUnitObject
        /// </remarks>
        public Boolean SetDataDisplay(string nameUnitObject, double Value)
        {
            return _SetDataDisplay(_GetUnitObject(nameUnitObject), Value);
        }
        /// <summary>
        /// Schreibt Dateninhalt ins REX-Dialog-Control
        /// </summary>
        /// <remarks>
        /// Schreibt den gewünschten Wert in ControlUnitObject
        /// </remarks>
        public Boolean SetDataDisplay(IUnitObject myUnitObject, double Value)
        {
            return _SetDataDisplay(_GetUnitObject(myUnitObject), Value);
        }

        /// <summary>
        /// Writes the value as given, without any unit conversion.
        /// </summary>
        private Boolean _SetDataDisplay(UnitEntry aktVariableUnitObj, double Value)
        {
            if (aktVariableUnitObj != null)
            {
                IUnitObject unitObj = aktVariableUnitObj.unitObject;
                if (unitObj.DataType != EControlType.Text)
                {
                    isUpdating = true;
                    unitObj.SetValue(Value);
                    isUpdating = false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Schreibt Dateninhalt ins REX-Dialog-Control
        /// </summary>
        /// <remarks>
        /// Schreibt die Anzeigewerte von Complexen UOs in ein ControlUnitObject
        /// </remarks>
        public Boolean SetComplexDataDisplay(string nameUnitObject, List<double> Value)
        {
            return _SetComplexDataDisplay(_GetUnitObject(nameUnitObject), Value);
        }
        /// <summary>
        /// Schreibt Dateninhalt ins REX-Dialog-Control
        /// </summary>
        /// <remarks>
        /// Schreibt die Anzeigewerte von Complexen UOs in ein ControlUnitObject
        /// </remarks>
        public Boolean SetComplexDataDisplay(IUnitObject myUnitObject, List<double> Value)
        {
            return _SetComplexDataDisplay(_GetUnitObject(myUnitObject), Value);
        }

        private Boolean _SetComplexDataDisplay(UnitEntry aktVariableUnitObj, List<double> Value)
        {
            if (aktVariableUnitObj != null)
            {
                IUnitObject unitObj = aktVariableUnitObj.unitObject;
                if (unitObj.DataType != EControlType.Text)
                {
                    isUpdating = true;
                    unitObj.SetComplexValue(Value);
                    isUpdating = false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Schreibt Textinhalt ins REX-Dialog-Control
        /// </summary>
        /// <remarks>
        /// Schreibt den gewünschten Wert in ControlUnitObject
        /// </remarks>
        public string SetDataText(string nameUnitObject, string Value)
        {
            return _SetDataText(_GetUnitObject(nameUnitObject), Value);
        }
        /// <summary>
        /// Schreibt Textinhalt ins REX-Dialog-Control
        /// </summary>
        /// <remarks>
        /// Schreibt den gewünschten Wert in ControlUnitObject
        /// </remarks>
        public string SetDataText(IUnitObject myUnitObject, string Value)
        {
            return _SetDataText(_GetUnitObject(myUnitObject), Value);
        }

        /// <summary>
        /// Writes text without setting isUpdating, so this change is reported through the error or
        /// ok event. It always returns an empty string.
        /// </summary>
        private string _SetDataText(UnitEntry aktVariableUnitObj, string Value)
        {
            if (aktVariableUnitObj != null)
            {
                IUnitObject unitObj = aktVariableUnitObj.unitObject;
                unitObj.SetValue(Value);
            }
            return "";
        }

        /// <summary>
        /// Setz die Obergrenze des Steuerlelementes
        /// </summary>
        /// <remarks>
        /// Ins REX-Dialog-Control ins Steuerelemen
        /// </remarks>
        public Boolean SetInterfaceMaxValue(string nameUnitObject, Boolean CheckVal, double baseVal)
        {
            return _SetInterfaceMaxValue(_GetUnitObject(nameUnitObject), CheckVal, baseVal);
        }
        /// <summary>
        /// Setz die Obergrenze des Steuerlelementes
        /// </summary>
        /// <remarks>
        /// Ins REX-Dialog-Control ins Steuerelemen
        /// </remarks>
        public Boolean SetInterfaceMaxValue(IUnitObject myUnitObject, Boolean CheckVal, double baseVal)
        {
            return _SetInterfaceMaxValue(_GetUnitObject(myUnitObject), CheckVal, baseVal);
        }

        /// <summary>
        /// The limit is given in interface units and is stored in display units on the control.
        /// CheckVal only switches checking on or off; the bound is written either way.
        /// </summary>
        private Boolean _SetInterfaceMaxValue(UnitEntry aktVariableUnitObj, Boolean CheckVal, double baseVal)
        {
            if (aktVariableUnitObj != null)
            {
                isUpdating = true;
                aktVariableUnitObj.unitObject.RangeMaxCheck = CheckVal;
                if (interfaceType == REXInterfaceType.Unitsdefaultdynamic)
                {
                    aktVariableUnitObj.unitObject.RangeMax = ThisExtension.Units.I2D(baseVal, aktVariableUnitObj.unitName, aktVariableUnitObj.power, contextWorkName);
                }
                else
                {
                    aktVariableUnitObj.unitObject.RangeMax = ThisExtension.Units.I2D(baseVal, aktVariableUnitObj.unitName, aktVariableUnitObj.power, interfaceType);
                }
                isUpdating = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Setz die Obergrenze des Steuerlelementes
        /// </summary>
        /// <remarks>
        /// Ins REX-Dialog-Control ins Steuerelemen
        /// </remarks>
        public Boolean SetBaseMaxValue(string nameUnitObject, Boolean CheckVal, double baseVal)
        {
            return _SetBaseMaxValue(_GetUnitObject(nameUnitObject), CheckVal, baseVal);
        }

        /// <summary>
        /// Setz die Obergrenze des Ausgabesystems
        /// </summary>
        /// <remarks>
        /// Ins REX-Dialog-Control ins Steuerelement
        /// </remarks>
        public Boolean SetBaseMaxValue(IUnitObject myUnitObject, Boolean flag, double baseVal)
        {
            return _SetBaseMaxValue(_GetUnitObject(myUnitObject), flag, baseVal);
        }

        /// <summary>
        /// The limit is given in base units and converted to display units. This is the same
        /// conversion that AfterParamsChange uses when it restores saved limits.
        /// </summary>
        private Boolean _SetBaseMaxValue(UnitEntry aktVariableUnitObj, Boolean CheckVal, double baseVal)
        {
            if (aktVariableUnitObj != null)
            {
                isUpdating = true;
                aktVariableUnitObj.unitObject.RangeMaxCheck = CheckVal;
                aktVariableUnitObj.unitObject.RangeMax = ThisExtension.Units.Display(baseVal, aktVariableUnitObj.unitName, aktVariableUnitObj.power);
                isUpdating = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Setz die Untergrenze des Steuerlelementes
        /// </summary>
        /// <remarks>
        /// Ins REX-Dialog-Control ins Steuerelemen
        /// </remarks>
        public Boolean SetInterfaceMinValue(string nameUnitObject, Boolean CheckVal, double baseVal)
        {
            return _SetInterfaceMinValue(_GetUnitObject(nameUnitObject), CheckVal, baseVal);
        }
        /// <summary>
        /// Setz die Untergrenze des Steuerlelementes
        /// </summary>
        /// <remarks>
        /// Ins REX-Dialog-Control ins Steuerelemen
        /// </remarks>
        public Boolean SetInterfaceMinValue(IUnitObject myUnitObject, Boolean CheckVal, double baseVal)
        {
            return _SetInterfaceMinValue(_GetUnitObject(myUnitObject), CheckVal, baseVal);
        }

        /// <summary>
        /// The lower-limit counterpart of _SetInterfaceMaxValue, using the same conversion and flag
        /// handling.
        /// </summary>
        private Boolean _SetInterfaceMinValue(UnitEntry aktVariableUnitObj, Boolean CheckVal, double baseVal)
        {
            if (aktVariableUnitObj != null)
            {
                isUpdating = true;
                aktVariableUnitObj.unitObject.RangeMinCheck = CheckVal;
                if (interfaceType == REXInterfaceType.Unitsdefaultdynamic)
                {
                    aktVariableUnitObj.unitObject.RangeMin = ThisExtension.Units.I2D(baseVal, aktVariableUnitObj.unitName, aktVariableUnitObj.power, contextWorkName);
                }
                else
                {
                    aktVariableUnitObj.unitObject.RangeMin = ThisExtension.Units.I2D(baseVal, aktVariableUnitObj.unitName, aktVariableUnitObj.power, interfaceType);
                }
                isUpdating = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Setz die Untergrenze des ControlUnitObjectes
        /// </summary>
        /// <remarks>
        /// Ins REX-Dialog-Control ins Steuerelement
        /// </remarks>
        public Boolean SetBaseMinValue(string nameUnitObject, Boolean CheckVal, double baseVal)
        {
            return _SetBaseMinValue(_GetUnitObject(nameUnitObject), CheckVal, baseVal);
        }

        /// <summary>
        /// Setz die Untergrenze des ControlUnitObjectes
        /// </summary>
        /// <remarks>
        /// Ins REX-Dialog-Control ins Steuerelement
        /// </remarks>
        public Boolean SetBaseMinValue(IUnitObject myUnitObject, Boolean flag, double baseVal)
        {
            return _SetBaseMinValue(_GetUnitObject(myUnitObject), flag, baseVal);
        }

        /// <summary>
        /// The lower-limit counterpart of _SetBaseMaxValue.
        /// </summary>
        private Boolean _SetBaseMinValue(UnitEntry aktVariableUnitObj, Boolean CheckVal, double baseVal)
        {
            if (aktVariableUnitObj != null)
            {
                isUpdating = true;
                aktVariableUnitObj.unitObject.RangeMinCheck = CheckVal;
                aktVariableUnitObj.unitObject.RangeMin = ThisExtension.Units.Display(baseVal, aktVariableUnitObj.unitName, aktVariableUnitObj.power);
                isUpdating = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Aufruf am Ende der Prepare Phase
        /// </summary>
        ///<remarks>
        /// Setzt UnitController neu und nullt unter anderem die vorhandenen Werte der Schnittstelle
        /// </remarks>
        public void AfterParamsChange()
        {
            foreach (UnitEntry aktUControll in unitObjects.Values)
            {
                _afterParamsChange(aktUControll);
            }
        }

        /// <summary>Refresht controller nachdem Parameter geändert wurden</summary>
        private Boolean _afterParamsChange(UnitEntry aktUControll)
        {
            IUnitObject unitObj = aktUControll.unitObject;
            if (unitObj != null)
            {
                // The check flags are read before Reset so that they can be reapplied unchanged
                // after it.
                Boolean maxChkState = aktUControll.unitObject.RangeMaxCheck;
                Boolean minChkState = aktUControll.unitObject.RangeMinCheck;

                unitObj.Reset();

                unitObj.EngineeringFormat = ThisExtension.Units.UnitsBase.Exponential(aktUControll.unitName);
                REXUnitsDisplayTypes anzTyp = ThisExtension.Units.UnitsBase.DisplayType(aktUControll.unitName);

                if ((anzTyp == REXUnitsDisplayTypes.Engineering) || (aktUControll.power > 1))
                {
                    unitObj.DataType = EControlType.Double;
                }
                else if (anzTyp == REXUnitsDisplayTypes.Percent)
                {
                    unitObj.DataType = EControlType.Percent;
                }
                else if (anzTyp == REXUnitsDisplayTypes.GivenValues)
                {
                    unitObj.DataType = EControlType.GivenValues;
                }
                else
                {
                    unitObj.DataType = EControlType.Text;
                }

                if ((aktUControll.unitName == "") || (aktUControll.unitName == "UC_Text"))
                {
                    unitObj.DataType = EControlType.Text;
                }

                unitObj.Separator = ThisExtension.Units.UnitsBase.DecimalSeparatorDisplay;
                string einh_Name = ThisExtension.Units.DisplayName(aktUControll.unitName, aktUControll.power);

                unitObj.RoundingIncrement = ThisExtension.Units.UnitsBase.Precision(aktUControll.unitName, aktUControll.power);
                unitObj.UnitSymbol = einh_Name;

                // Limits are restored before the value, so the value is written against the new
                // display limits. The saved values are in base units and are converted back with
                // Display.
                _SetBaseMaxValue(aktUControll, maxChkState, aktUControll.maxValue);
                _SetBaseMinValue(aktUControll, minChkState, aktUControll.minValue);

                // Restores only the kind of value that _beforeParamsChange saved for this field.
                // That is the complex list or the scalar, chosen by the same Complex flag.
                if (unitObj.Complex == true)
                {
                    // Calling the public overload looks the entry up again by unique name. This
                    // only finds it while the field is still registered.
                    SetComplexDataBase(unitObj, aktUControll.complexValues);
                }
                else
                {
                    SetDataBase(unitObj, aktUControll.scalarValue);
                }
            }
            return false;
        }

        /// <summary>
        /// Aufruf am Ende der Prepare Phase
        /// </summary>
        ///<remarks>
        /// Es wordern wichte Parameter gebackupt
        /// </remarks>
        public void BeforeParamsChange()
        {
            foreach (UnitEntry aktUControll in unitObjects.Values)
            {
                _beforeParamsChange(aktUControll);
            }
        }

        /// <summary>Sichert die Werte und Grenzen des Controllers bevor Parameter geändert werden</summary>
        private Boolean _beforeParamsChange(UnitEntry aktUControll)
        {
            IUnitObject unitObj = aktUControll.unitObject;
            if (unitObj != null)
            {
                //ins Basissystem umwandeln
                if (unitObj.Complex == true)
                {
                    // The GetData methods return an empty list or 0 when the field is neither
                    // Valid nor NotValid, or when it is a text field. In those cases an empty list
                    // or 0 is what gets saved and restored.
                    aktUControll.complexValues = GetComplexDataBase(unitObj);
                }
                else
                {
                    aktUControll.scalarValue = GetDataBase(unitObj);
                }
                // Limits are saved even when range checking is off, so the stored bounds are still
                // there if checking is turned on again.
                aktUControll.minValue = ThisExtension.Units.Base(unitObj.RangeMin, aktUControll.unitName, aktUControll.power);
                aktUControll.maxValue = ThisExtension.Units.Base(unitObj.RangeMax, aktUControll.unitName, aktUControll.power);
                return true;
            }
            return false;
        }

        

        /// <summary>Sendet NoValidEntry Ereignis und valid ist nicht aufgerufen worden</summary>
        private void UnitObjectTextChanged(object sender, EventArgs e)
        {
            // Text changes raised while this manager writes values, limits or formats are not
            // reported. The Set and Range methods set isUpdating around their writes for this
            // purpose.
            if (isUpdating == false)
            {
                // Set before the handlers are raised, so that values a handler writes back into
                // the field do not raise this event again while it is being handled.
                isUpdating = true;
                IUnitObject unitObj = (IUnitObject)sender;
                // This test is true for every state other than Valid, so any state except Valid
                // reports an error and only Valid reports ok.
                if ((unitObj.GetState() != EControlState.Valid) || (unitObj.GetState() == EControlState.NotValid))
                {
                    if (errorHandler != null)
                    {
                        errorHandler(unitObj);
                    }
                }
                else
                {
                    if (okHandler != null)
                    {
                        okHandler(unitObj);
                    }
                }
            }
            // The flag is cleared on every call, even when the change was skipped. After an
            // enabled change has set the flag, the next text change is swallowed and the flag then
            // resets.
            isUpdating = false;
        }

        /// <summary>Ignoriert zwischenzeitliche Eingaben zur Neuformattierung der Steuerelemente</summary>
        private void UnitObjectEnabledChangedHandler(object sender, EventArgs e)
        {
            // Sets the flag without clearing it. Only the next UnitObjectTextChanged clears it, so
            // exactly one following text change is ignored.
            isUpdating = true;
        }

        /// <summary>Sendet LostFocus</summary>
        private void UnitObjectLostFocusEventHandler(object sender, EventArgs e)
        {
            IUnitObject unitObj = (IUnitObject)sender;
            if (lostFocusHandler != null)
            {
                lostFocusHandler(unitObj);
            }
        }

        /// <summary>Sendet LostFocus</summary>
        private void UnitObjectKeyDownLostFocusEventHandler(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                UnitObjectLostFocusEventHandler(sender, e);
            }
        }

        /// <summary>interne Funktion zum Objektholen über gegebenem Namen aus Schnittstelle</summary>
        private UnitEntry _GetUnitObject(IUnitObject myUnitObject)
        {
            foreach(KeyValuePair<string, UnitEntry> item in unitObjects)
            {
                UnitEntry aktUControll = item.Value;
                if (aktUControll.unitObject.GetUniqueName().CompareTo(myUnitObject.GetUniqueName()) == 0)
                {
                    return aktUControll;
                }
            }
            return null;
        }
        /// <summary>interne Funktion zum Objektholen über Editname aus Schnittstelle</summary>
        private UnitEntry _GetUnitObject(string myUnitObject)
        {
            UnitEntry aktUControll = null;
            if (unitObjects.TryGetValue(myUnitObject, out aktUControll))
            {
                return aktUControll;
            }
            return null;
        }


        /// <summary>interne Funktion zum Info Extrahieren aus Schnittstelle</summary>
        private void GetInfosFormTag(object myinfo, out string info, out int potenz)
        {
            int pos = 0;
            info = "";
            potenz = 1;

            if (myinfo != null)
            {
                string TagInfo = myinfo.ToString();
                info = TagInfo;
                for (pos = 0; pos < TagInfo.ToString().Length; pos++)
                {
                    string trennung = TagInfo.Substring(pos, 1);
                    // Only the first separator counts; everything after it is searched for the
                    // power digit.
                    if ((trennung == " ") || (trennung == ",") || (trennung == "."))
                    {
                        if (pos >= 1) info = TagInfo.Substring(0, pos);
                        else info = "";
                        break;
                    }
                }
                // Int32.TryParse writes 0 to potenz on every failed character. So if a separator
                // is found but no digit follows it, the power ends as 0, not 1. If no separator
                // was found, pos equals the length and this loop does not run, so the power stays
                // 1.
                for (int i = pos + 1; i < TagInfo.Length; i++)
                {
                    string trennung = TagInfo.Substring(i, 1);
                    if (Int32.TryParse(trennung, out potenz) == true)
                    {
                        return;
                    }
                }
            }
        }
    }
}
