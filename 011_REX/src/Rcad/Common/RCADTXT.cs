namespace Rcad.Common {
    /// <summary>
    ///  Класс ресурсов со строгой типизацией для поиска строковых значений и т.д.
    /// </summary>
    // Этот класс был автоматически создан средством StronglyTypedResourceBuilder
    // класс с помощью таких средств, как ResGen или Visual Studio.
    // Для добавления или удаления элемента измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class RCADTXT {
        
        /// <summary>
        /// Created on first use of ResourceManager and then reused for the lifetime of the process;
        /// the null check below is not synchronized, so two threads can both build one and the
        /// later assignment wins.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null until Culture is set, and GetString then falls back to the calling thread's
        /// CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// The constructor is internal and empty because every member is static; nothing outside
        /// this assembly can create an instance.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RCADTXT() {
        }
        
        /// <summary>
        ///  Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The null test uses ReferenceEquals so that no equality operator is involved in
                // the lazy check.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name has to match the embedded resource name of the .resx file in
                    // this assembly; if the file is renamed, GetString throws
                    // MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DReinfWall.Resources.Strings.RCADTXT", typeof(RCADTXT).Assembly);
                    resourceMan = temp;
                }
                // Returns the cached instance, so every string property below shares one lookup
                // cache.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///  Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///  обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // A null culture means that lookups follow the UI culture of whichever thread
                // asks.
                return resourceCulture;
            }
            set {
                // This value applies to all later lookups made through this class from every
                // thread, because it is stored in a static field.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Стержень.
        /// </summary>
        internal static string CMDPositionNumber {
            get {
                // The key string has to match the resource name exactly; a missing key makes
                // GetString return null rather than throw.
                return ResourceManager.GetString("CMDPositionNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Ошибка .
        /// </summary>
        //do not translate
        internal static string ERR {
            get {
                // Callers join this prefix directly to another message, as in ERR + ERRCantInit,
                // so each suffix relies on the spacing kept inside the resource text.
                return ResourceManager.GetString("ERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на AcadDocument to add is null.
        /// </summary>
        //do not translate
        internal static string ERRAcadNull {
            get {
                // Each property performs a fresh lookup and caches nothing itself; the
                // ResourceManager holds the loaded resource sets.
                return ResourceManager.GetString("ERRAcadNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на while loading data from reinforcement database.
        /// </summary>
        //do not translate
        internal static string ERRBadEdData {
            get {
                // The "do not translate" marks on these error keys mean the text is meant to stay
                // the same in every culture.
                return ResourceManager.GetString("ERRBadEdData", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на the boundary is not set.
        /// </summary>
        //do not translate
        internal static string ERRBoundNotSet {
            get {
                // Used as the second half of a composed error message, so it carries no prefix of
                // its own.
                return ResourceManager.GetString("ERRBoundNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на While creating a single item.
        /// </summary>
        //do not translate
        internal static string ERRCantCreate {
            get {
                // Looked up with resourceCulture, so the result follows Culture when that is set.
                return ResourceManager.GetString("ERRCantCreate", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на during creation.
        /// </summary>
        //do not translate
        internal static string ERRCantCreateDesc {
            get {
                // This is a fragment appended after ERR and is not a complete sentence.
                return ResourceManager.GetString("ERRCantCreateDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на the item of rebar from database.
        /// </summary>
        //do not translate
        internal static string ERRCantCreateElement {
            get {
                // This is a fragment appended after ERR and is not a complete sentence.
                return ResourceManager.GetString("ERRCantCreateElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на while getting boundary.
        /// </summary>
        //do not translate
        internal static string ERRCantGetBound {
            get {
                // This is a fragment appended after ERR and is not a complete sentence.
                return ResourceManager.GetString("ERRCantGetBound", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на when initializing.
        /// </summary>
        //do not translate
        internal static string ERRCantInit {
            get {
                // RCADRnfBar's constructor composes ERR + ERRCantInit whenever reading its
                // parameters fails.
                return ResourceManager.GetString("ERRCantInit", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на When loading a database.
        /// </summary>
        //do not translate
        internal static string ERRCantLoadDatabase {
            get {
                // This is a fragment appended after ERR and is not a complete sentence.
                return ResourceManager.GetString("ERRCantLoadDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на The selection cannot be made.
        /// </summary>
        //do not translate
        internal static string ERRCantSelect {
            get {
                // This is a fragment appended after ERR and is not a complete sentence.
                return ResourceManager.GetString("ERRCantSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на while exporting the elements.
        /// </summary>
        //do not translate
        internal static string ERRExport {
            get {
                // This is a fragment appended after ERR and is not a complete sentence.
                return ResourceManager.GetString("ERRExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на the first argument does not contain the identifiers.
        /// </summary>
        //do not translate
        internal static string ERRNoIDSent {
            get {
                // This is a fragment appended after ERR and is not a complete sentence.
                return ResourceManager.GetString("ERRNoIDSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на in parameters passed doesn&apos;t have a correct set of points to create.
        /// </summary>
        //do not translate
        internal static string ERRNoPointsSent {
            get {
                // RCADRnfBarDescription's constructor throws ERR + ERRNoPointsSent when no
                // "POINTS" entry is given.
                return ResourceManager.GetString("ERRNoPointsSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на the first argument does not contain the text.
        /// </summary>
        //do not translate
        internal static string ERRNoTextSent {
            get {
                // This is a fragment appended after ERR and is not a complete sentence.
                return ResourceManager.GetString("ERRNoTextSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на has not been initialized.
        /// </summary>
        //do not translate
        internal static string ERRNotInit {
            get {
                // This is a fragment appended after ERR and is not a complete sentence.
                return ResourceManager.GetString("ERRNotInit", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на RCADSystem object to add is null.
        /// </summary>
        //do not translate
        internal static string ERRRcadNull {
            get {
                // This is a fragment appended after ERR and is not a complete sentence.
                return ResourceManager.GetString("ERRRcadNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Elements.
        /// </summary>
        //do not translate
        internal static string INFElemNum {
            get {
                // Returns null if the key is absent from both the requested culture and the
                // neutral resources.
                return ResourceManager.GetString("INFElemNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Объект.
        /// </summary>
        //do not translate
        internal static string INFObjNumCaption {
            get {
                // Two keys can hold the same text and still be kept apart so that each can be
                // localized on its own.
                return ResourceManager.GetString("INFObjNumCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Объект.
        /// </summary>
        //do not translate
        internal static string INFObjNumCol {
            get {
                // Two keys can hold the same text and still be kept apart so that each can be
                // localized on its own.
                return ResourceManager.GetString("INFObjNumCol", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Группа.
        /// </summary>
        //do not translate
        internal static string INFObjNumGroup {
            get {
                // Returns null if the key is absent from both the requested culture and the
                // neutral resources.
                return ResourceManager.GetString("INFObjNumGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Позиция.
        /// </summary>
        //do not translate
        internal static string INFPosition {
            get {
                // Returns null if the key is absent from both the requested culture and the
                // neutral resources.
                return ResourceManager.GetString("INFPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Armierung.
        /// </summary>
        //do not translate
        internal static string STEPArrange {
            get {
                // The STEP keys are separate entries even where their neutral text is the same, so
                // each can be changed independently.
                return ResourceManager.GetString("STEPArrange", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Ankerbügel.
        /// </summary>
        //do not translate
        internal static string STEPBarDowels {
            get {
                return ResourceManager.GetString("STEPBarDowels", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Längsbewehrung.
        /// </summary>
        //do not translate
        internal static string STEPBarMain {
            get {
                return ResourceManager.GetString("STEPBarMain", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Beschreibung.
        /// </summary>
        //do not translate
        internal static string STEPDescriptions {
            get {
                return ResourceManager.GetString("STEPDescriptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Abmessungen.
        /// </summary>
        //do not translate
        internal static string STEPDimensions {
            get {
                return ResourceManager.GetString("STEPDimensions", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Verteilung.
        /// </summary>
        //do not translate
        internal static string STEPDistributionDowels {
            get {
                // This key shares its neutral text with the other distribution steps but keeps its
                // own key.
                return ResourceManager.GetString("STEPDistributionDowels", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Verteilung.
        /// </summary>
        //do not translate
        internal static string STEPDistributionMain {
            get {
                // This key shares its neutral text with the other distribution steps but keeps its
                // own key.
                return ResourceManager.GetString("STEPDistributionMain", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Verteilung.
        /// </summary>
        //do not translate
        internal static string STEPDistributionStirrups {
            get {
                // This key shares its neutral text with the other distribution steps but keeps its
                // own key.
                return ResourceManager.GetString("STEPDistributionStirrups", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Element.
        /// </summary>
        //do not translate
        internal static string STEPElement {
            get {
                return ResourceManager.GetString("STEPElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Schalung.
        /// </summary>
        //do not translate
        internal static string STEPFormwork {
            get {
                return ResourceManager.GetString("STEPFormwork", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Step: InitDescriptionManager.
        /// </summary>
        //do not translate
        internal static string STEPInitDescriptionManager {
            get {
                return ResourceManager.GetString("STEPInitDescriptionManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на OnScreenPosition.
        /// </summary>
        //do not translate
        internal static string STEPOnScreenPosition {
            get {
                return ResourceManager.GetString("STEPOnScreenPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Aufgebogene-Stäbe.
        /// </summary>
        //do not translate
        internal static string STEPPulledBars {
            get {
                return ResourceManager.GetString("STEPPulledBars", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Bügeln.
        /// </summary>
        //do not translate
        internal static string STEPStirrups {
            get {
                return ResourceManager.GetString("STEPStirrups", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на Tabelle.
        /// </summary>
        //do not translate
        internal static string STEPTable {
            get {
                return ResourceManager.GetString("STEPTable", resourceCulture);
            }
        }
    }
}
