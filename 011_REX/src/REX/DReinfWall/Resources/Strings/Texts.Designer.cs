namespace REX.DReinfWall.Resources.Strings {
    /// <summary>
    ///   Строго типизированный класс ресурса для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически С STRONGLYTYPEDRESOURCEBUILDER
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл ResX, а затем перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Texts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Texts() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("REX.DReinfWall.Resources.Strings.Texts", typeof(Texts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не задано.
        /// </summary>
        internal static string ComboNullText() {
            return ResourceManager.GetString("ComboNull", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Это демонстрационная версия приложения.
        ///Некоторые важные кнопки на панелях инструментов, касающиеся управления этим приложением, были скрыты для изменения. 
        ///Также отключена возможность выбора параметров в пункте меню &quot;&quot;Действие&quot;&quot;.
        ///Ограничена возможность сохранения и загрузки файлов проектов.
        ///Также отключено создание и управление профилями загрузок..
        /// </summary>
        internal static string DemoVersionInfo1Text() {
            return ResourceManager.GetString("DemoVersionInfo1", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В данной демонстративной версии не предусмотрены ограничения на    количество точек.
        /// </summary>
        internal static string DemoVersionInfo2Text() {
            return ResourceManager.GetString("DemoVersionInfo2", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Список материалов, необходимых для продолжения работы приложения, пуст. Обратитесь в службу поддержки продукта.
        /// </summary>
        internal static string EmptyMaterialText() {
            return ResourceManager.GetString("EmptyMaterial", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на При работе процедуры создания армирования возникли ошибки.
        ///В частности, ошибка при работе процедуры проверки геометрии.
        ///Если Вам необходима помощь при работе с Вашим файлом, перешлите его в нашу службу поддержки продукта.
        /// </summary>
        internal static string ErrorCheckGeomText() {
            return ResourceManager.GetString("ErrorCheckGeom", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на При работе процедуры создания армирования возникли ошибки.
        ///В частности, ошибка при работе процедуры проверки коэффициента использования арматуры.
        ///Если Вам необходима помощь при работе с Вашим файлом, перешлите его в нашу службу поддержки продукта.
        /// </summary>
        internal static string ErrorCheckReinfText() {
            return ResourceManager.GetString("ErrorCheckReinf", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В ходе работы процедуры построения армирования возникла ошибка!
        ///Возникшая ошибка в базе элементов.
        /// </summary>
        internal static string ErrorElementText() {
            return ResourceManager.GetString("ErrorElement", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В ходе работы процедуры построения армирования возникла ошибка!
        ///
        ///Возникшая ошибка в базе элементов.
        /// </summary>
        internal static string ErrorElementGeomText() {
            return ResourceManager.GetString("ErrorElementGeom", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на При обработке файлов данных произошла ошибка. Возможные причины:
        ///
        ///1. Файл данных для данной подпрограммы был изменен вручную.
        ///2. Файл данных для данной подпрограммы загружен из другой подпрограммы.
        /// </summary>
        internal static string ErrorLoadFilesDataText() {
            return ResourceManager.GetString("ErrorLoadFilesData", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В ходе работы процедуры построения армирования возникла ошибка! 
        ///Возникшая ошибка в базе арматурных стержней горизонтального армирования
        /// </summary>
        internal static string ErrorReinfHText() {
            return ResourceManager.GetString("ErrorReinfH", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не создана база арматурных стержней!.
        /// </summary>
        internal static string ErrorReinforcementInfoText() {
            return ResourceManager.GetString("ErrorReinforcementInfo", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не создана расчетная модель AxisVM!.
        /// </summary>
        internal static string ErrorReinforcementWallText() {
            return ResourceManager.GetString("ErrorReinforcementWall", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В ходе работы процедуры построения армирования возникла ошибка!
        ///Возникшая ошибка в базе арматурных стержней вертикального армирования
        /// </summary>
        internal static string ErrorReinfVText() {
            return ResourceManager.GetString("ErrorReinfV", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Необходимо указать (выбрать) сечением AxisVM!.
        /// </summary>
        internal static string ErrorSectionInCompleteText() {
            return ResourceManager.GetString("ErrorSectionInComplete", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Необходимо провести расчет на сейсмическое воздействие..
        /// </summary>
        internal static string ErrorSeismicText() {
            return ResourceManager.GetString("ErrorSeismic", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на При выборе группы элементов модели произошли ошибки! Возможные причины:
        ///1. Произошел сбой в соединении API.
        ///2. Не выбраны точки или плиты.
        /// </summary>
        internal static string ErrorSelectText() {
            return ResourceManager.GetString("ErrorSelect", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не выбран вид армирования!.
        /// </summary>
        internal static string ErrorSelectTypeText() {
            return ResourceManager.GetString("ErrorSelectType", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В ходе работы процедуры построения армирования возникла ошибка!
        ///Возникшая ошибка в базе арматурных стержней штыревых
        /// </summary>
        internal static string ErrorStudText() {
            return ResourceManager.GetString("ErrorStud", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В ходе работы процедуры построения армирования возникла ошибка!
        ///Возникшая ошибка в базе элементов декоративной Г-образной арматуры.
        /// </summary>
        internal static string ErrorTypeReinfHookText() {
            return ResourceManager.GetString("ErrorTypeReinfHook", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на В ходе работы процедуры построения армирования возникла ошибка!
        ///Возникшая ошибка в базе элементов декоративной угловой арматуры.
        /// </summary>
        internal static string ErrorTypeReinfShapeText() {
            return ResourceManager.GetString("ErrorTypeReinfShape", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ELEM_СИ_АРМИРОВАНИЕ_СТЕН.
        /// </summary>
        internal static string FamilyNameText() {
            return ResourceManager.GetString("FamilyName", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Materials list is empty!.
        /// </summary>
        internal static string FormTypeMaterialNullText() {
            return ResourceManager.GetString("FormTypeMaterialNull", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выбранные элементы.
        /// </summary>
        internal static string ListDataText() {
            return ResourceManager.GetString("LIST_Data", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Результат.
        /// </summary>
        internal static string ListResultsText() {
            return ResourceManager.GetString("LIST_Results", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вертикальная &amp; Горизонтальная.
        /// </summary>
        internal static string ListType1Text() {
            return ResourceManager.GetString("ListType1", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вертикальная.
        /// </summary>
        internal static string ListType2Text() {
            return ResourceManager.GetString("ListType2", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ручное.
        /// </summary>
        internal static string ListType3Text() {
            return ResourceManager.GetString("ListType3", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не выбрано.
        /// </summary>
        internal static string ListType4Text() {
            return ResourceManager.GetString("ListType4", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Стержневое.
        /// </summary>
        internal static string ListType5Text() {
            return ResourceManager.GetString("ListType5", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Штыревые.
        /// </summary>
        internal static string ListType6Text() {
            return ResourceManager.GetString("ListType6", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вопрос.
        /// </summary>
        internal static string MessageBoxCaptionQuestionText() {
            return ResourceManager.GetString("MessageBox_CaptionQuestion", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обнаружена ошибка.
        /// </summary>
        internal static string MessageBoxErrorQuestionText() {
            return ResourceManager.GetString("MessageBox_ErrorQuestion", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отменить изменение региональных настроек не удалось. Перезапустите приложение и попробуйте еще раз.
        /// </summary>
        internal static string RegionalSettingsChangedMessageText() {
            return ResourceManager.GetString("MSG_RegionalSettingsChanged", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на синяя.
        /// </summary>
        internal static string NameHookText() {
            return ResourceManager.GetString("NameHook", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Группировка элементов базы данных....
        /// </summary>
        internal static string ProgressGroupingText() {
            return ResourceManager.GetString("ProgerssGruping", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удаление старого армирования....
        /// </summary>
        internal static string ProgressDeleteText() {
            return ResourceManager.GetString("ProgressDelete", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Создание армирования....
        /// </summary>
        internal static string ProgressGeneratedText() {
            return ResourceManager.GetString("ProgressGenerated", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подготовка базы данных для работы....
        /// </summary>
        internal static string ProgressHeaderText() {
            return ResourceManager.GetString("ProgressHeader", resourceCulture);
        }
        
        /// <summary>
        ///   Ищет локализованную строку описания модуля.
        /// </summary>
        internal static string ModuleDescriptionText() {
            return ResourceManager.GetString("REX_ModuleDescription", resourceCulture);
        }
        
        /// <summary>
        ///    DReinfWall_3.1.X.
        /// </summary>
        internal static string VersionInfoText() {
            return ResourceManager.GetString("REX_VersionInfo", resourceCulture);
        }
    }
}
