using System;
using Autodesk.REX.Common;

namespace REX.Common
{
    /// <summary>
    /// Провайдер сигналов REX 
    /// </summary>
    public interface IREXExtension
    {
        /// <summary>
        /// Вызывается при инициализации REX. 
        /// Можно проинициализировать только те переменные, которые не повлекут за собой изменения в документе.
        /// Можно остановить загрузку REX, вернув False.
        /// </summary>
        /// <returns>True для продолжения работы REX, False - для остановки работы и выгрузки REX</returns>
        bool OnInitialize();

        /// <summary>
        /// Вызывается после инициализации REX.
        /// В этом методе создаются основные параметры и переменные для дальнейшей работы REX. Сделаны для удобства.
        /// </summary>
        void OnCreate();

        /// <summary>
        /// Вызывается после создания диалогов.
        /// В связи с тем, что диалоги теперь создаются не так рано, в этом методе приходится переносить процессы,
        /// касающиеся загрузки данных в диалоги из документа.
        /// </summary>
        void OnCreateDialogs();

        /// <summary>
        /// Вызывается после создания основных элементов и компонентов REX (в том числе и "лэйоутов").
        /// Способ идеально подходит для добавления полей с выбором файлов, в которых хранятся подготовленные библиотеки
        /// моделей, тогда повышается вероятность того, что работа будет продолжена, например, не с прошлой библиотекой,
        /// а с библиотекой, которая уже выбрана/заполнена.
        /// </summary>
        void OnCreateLayout();

        /// <summary>
        /// Вызывается при отображении на экран диалога.
        /// Необходимо заносить данные в диалоги из переменных.
        /// </summary>
        void OnSetDialogs();

        /// <summary>
        /// Вызывается перед отображением результатов (лэйоутов) на экран.
        /// Необходимо заносить данные в layout из переменных.
        /// </summary>
        void OnSetData();

        /// <summary>
        /// Вызывается после добавления Layout'а.
        /// </summary>
        void OnShowResults();

        /// <summary>
        /// Вызывается при активации Layout. В параметре передается тот Layout, который был активирован.
        /// </summary>
        /// <param name="LItem"></param>
        void OnActivateLayout(REXLayoutItem LItem, bool Activate);

        /// <summary>
        /// Вызывается при выделении ошибки
        /// </summary>
        /// <param name="e"></param>
        void OnErrorSelected(REXErrorsEventArgs e);

        /// <summary>
        /// Вызывается перед запуском REX.
        /// Необходимо проверить, можно ли запускаться.
        /// Последняя возможность.
        /// </summary>
        /// <returns>true - если можно идти дальше, false - если нельзя</returns>
        bool OnCanRun();

        /// <summary>
        /// Запуск REX! 
        /// В этом методе внедрять элементы нельзя. Все можно только читать.
        /// </summary>
        void OnRun();

        /// <summary>
        /// Вызывается при попытке выключить REX.
        /// Метод вызывается перед закрытием REX.
        /// В основном тогда, когда REX выполняется без лэйоута.
        /// </summary>
        /// <returns></returns>
        bool OnCanClose();

        /// <summary>
        /// Вызывается при попытке выключить REX.
        /// Метод вызывается перед закрытием REX.
        /// В основном тогда, когда REX выполняется с лэйоутом.
        /// </summary>
        /// <returns>True - если продолжать работу дальше, false - если прервать работу</returns>
        bool OnCanClose(REXCanCloseType Type);

        /// <summary>
        /// Производим закрывающие действия.
        /// </summary>
        void OnClose();

        /// <summary>
        /// Вызывается при закрытии окна с настройками.
        /// </summary>
        void OnPreferencesChanged();

        /// <summary>
        /// Метод вызывается при запросе данных для заполнения переменной. 
        /// Это бывает в том случае, когда в сигнатуру команды добавляется выбор переменных типа "@ReinforcementBars".
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        string OnGetText(String Name);

        /// <summary>
        /// Вызывается при обновлении необходимых интерфейсных элементов 
        /// (диалоги и layout'ы). 
        /// </summary>
        void OnUpdateDialogs();

        /// <summary>
        /// Вызывается при загрузке данных.
        /// </summary>
        /// <returns></returns>
        bool OnDataLoad();

        /// <summary>
        /// Вызывается после выполнения загрузки данных
        /// </summary>
        /// <param name="Result"></param>
        void OnDataLoaded(bool Result);

        /// <summary>
        /// Вызывается при сохранении данных.
        /// </summary>
        /// <returns></returns>
        bool OnDataSave();

        /// <summary>
        /// Вызывается после выполнения сохранения данных
        /// </summary>
        /// <param name="Result">True - если данные успешно сохранены, False -если сохранение не выполнилось </param>
        void OnDataSaved(bool Result);

        /// <summary>
        /// Вызывается при обработке команд OnClear.
        /// </summary>
        /// <param name="Implemented"></param>
        /// <returns></returns>
        bool OnClear(out bool Implemented);

        /// <summary>
        /// Вызывается перед загрузкой шаблона
        /// </summary>
        /// <returns></returns>
        bool OnLoadTemplate();
        
        /// <summary>
        /// Вызывается перед сохранением шаблона
        /// </summary>
        /// <returns></returns>
        bool OnSaveTemplate();

        /// <summary>
        /// Вызывается при обработке команд OnCommand.
        /// </summary>
        /// <param name="CommandStruct"></param>
        /// <returns></returns>
        object OnCommand(ref REXCommand CommandStruct);

        /// <summary>
        /// Вызывается при обработке команд OnEvent.
        /// </summary>
        /// <param name="EventStruct"></param>
        /// <returns></returns>
        object OnEvent(ref REXEvent EventStruct);
    }
}
