using System.Collections.Generic;
using System.Linq;
using static REX.Common.REXSystem;
using Logging;

namespace REX.Common.Parameters
{
    /// <summary>
    /// Base element-storage layer: the add-in's data goes into up to five data parameters, tagged
    /// with the element id and ExtensionName so only the matching add-in reads it back.
    /// </summary>
    public class REXParametersControl<TApplication, TElement> : REXParameters<TApplication, TElement>
    {
        /// <summary>
        /// По умолчанию инициализирует объект REXParametersControl.
        /// </summary>

        public REXParametersControl()
            : base()
        {

        }

        /// <summary>
        /// Загрузка данных из строкового массива. Метод должен быть переопределен для загрузки параметров.
        /// </summary>
        /// <param name="Strings">Ссылка на строковый массив с данными.</param>
        /// <param name="OperationType">Тип операции (для разделения действий при данных и события при предварительных расчетах.</param>
        /// <returns>Возвращает истину если данные загружены успешно, иначе лож.</returns>

        public virtual bool OnLoadFromString(ref string[] Strings, DataOperationType OperationType)
        {
            // Default keeps the base usable without overriding; returning true means an element
            // with stored data still counts as loaded.
            return true;
        }

        /// <summary>
        /// Сохранение данных в строковый массив. Метод должен быть переопределен для сохранения параметров.
        /// </summary>
        /// <param name="Strings">Ссылка на строковый массив, в который будут сохранены данные.</param>
        /// <param name="OperationType">Тип операции (для разделения действий при данных и события при предварительных расчетах.</param>
        /// <returns>Возвращает истину если данные сохранены успешно, иначе лож.</returns>

        public virtual bool OnSaveToString(ref string[] Strings, DataOperationType OperationType)
        {
            // Default reports success but leaves the one-slot array with a null entry, which
            // SaveToHost then writes into the first data slot.
            return true;
        }

        /// <summary>
        /// Выполнение сохранения данных в элемент REVIT.
        /// </summary>
        /// <param name="Element">Объект REVit которому назначаются параметры.</param>
        /// <returns>Возвращает истину если данные сохранены успешно.</returns>

        public virtual bool SaveToHost(TElement Element)
        {
            // Plain data saves use DataOperationType.Data.
            return SaveToHost(Element, REXSystem.DataOperationType.Data);
        }

        /// <summary>
        /// Выполнение сохранения данных в элемент REVIT.
        /// </summary>
        /// <param name="Element">Объект REVit которому назначаются параметры.</param>
        /// <param name="OperationType">тип операции для сохранения.</param>
        /// <returns>Возвращает истину если данные сохранены успешно.</returns>

        public virtual bool SaveToHost(TElement Element, DataOperationType OperationType)
        {
            // Defaults SaveData to true so the payload is written, not just the id and extension
            // tags.
            return SaveToHost(Element, OperationType, true);
        }

        /// <summary>
        /// Выполнение сохранения данных в элемент REVIT.
        /// </summary>
        /// <param name="Element">Объект REVit которому назначаются параметры.</param>
        /// <param name="OperationType">тип операции для сохранения.</param>
        /// <param name="SaveData">True - сохранить, False - не сохранять. Используется для того чтобы указать метсу для сохранения данных (проект или объект).</param>
        /// <returns>Возвращает истину если данные сохранены успешно.</returns>
        
        public virtual bool SaveToHost(TElement Element, DataOperationType OperationType, bool SaveData) 
        {
            // A null element fails at once, so nothing is logged for it.
            if (Element == null)
                return false;

            bool ok = true;

            // save data to extensions
            if (SaveData)
            {
                // Overrides may replace the array; only lengths 1 to 5 are accepted below.
                string[] data = new string[1];
                ok = OnSaveToString(ref data, OperationType);
                // More than five strings, or an empty array, rejects the whole save, since only five
                // data slots exist and the loop writes all five.
                if (ok == true && data.Length > 0 && data.Length <= 5)
                {
                    string str;

                    // All five slots are written every time; slots past data.Length get "" so
                    // leftovers from a longer earlier save are cleared. For example, two strings
                    // fill slots 0 and 1 and blank slots 2 to 4.
                    for (int I = 0; I < 5; I++)
                    {
                        str = "";
                        if (I < data.Length)
                            str = data[I];

                        // Each slot is read back and compared with what was written, to catch a
                        // value the host did not store.
                        SetValueData(Element, ref str, I);
                        if (GetValueData(Element, I) != str)
                        {
                            ok = false;
                            break;
                        }
                    }
                    // A read-back mismatch leaves ok false, so the save fails. Any slots after the
                    // mismatched one are left as they were.
                }
                else
                    ok = false;
            }

            // save extension id
            if (ok == true)
            {
                // The element's own id is stored as Id, and LoadFromHost only accepts data whose
                // Extension equals ExtensionName, so both tags must be written for the data to
                // load back.
                string strId = GetElementId(Element).ToString();
                SetValue(Element, REXParameter.ParameterType.Id, ref strId);
                SetValue(Element, REXParameter.ParameterType.Extension, ref ExtensionName);
            }

            // set error for not reporting
            if (ok == false)
            {
                // The logging source is reset before the error is written.
                Logger.ConfigureSource("");
                Logger.LogAt(Logger.LogLevel.Error, "Error on setting REX parameters!");
            }

            return ok;
        }

        /// <summary>
        /// Выполнение загрузки данных из элемента REVIT.
        /// </summary>
        /// <param name="Element">Объект REVit которому загружаются параметры.</param>
        /// <returns>Возвращает истину если данные загружены успешно.</returns>

        public virtual bool LoadFromHost(TElement Element)
        {
            return LoadFromHost(Element, REXSystem.DataOperationType.Data);
        }

        /// <summary>
        /// Выполнение загрузки данных из элемента REVIT.
        /// </summary>
        /// <param name="Element">Объект REVit которому загружаются параметры.</param>
        /// <param name="OperationType">тип операции для загрузки данных.</param>
        /// <returns>Возвращает истину если данные загружены успешно.</returns>

        public virtual bool LoadFromHost(TElement Element, REXSystem.DataOperationType OperationType)
        {
            // A null element returns false, the same as an element carrying no data for this
            // add-in.
            if (Element == null)
                return false;

            // get REX parameters
            REXParameter.ParameterState state = State(Element);
            // Only the Ok and Copied states are read; any other state returns false without
            // calling OnLoadFromString.
            if (state == REXParameter.ParameterState.Ok || state == REXParameter.ParameterState.Copied)
            {
                // get ext id
                string strId = GetValue(Element, REXParameter.ParameterType.Extension);
                // Data owned by another add-in is never handed to OnLoadFromString.
                if (strId == ExtensionName)
                {
                    // load data
                    List<string> strings = new List<string>();
                    // Reading stops at the first empty slot, so later slots are ignored even if
                    // they hold data. This matches SaveToHost filling slots from 0 with no gaps.
                    for (int i = 0; i < 5; i++)
                    {
                        string data = GetValueData(Element, i);
                        if (data == null || data == "")
                            break;

                        strings.Add(data);
                    }

                    string[] data_str = strings.ToArray();

                    // If every slot is empty, nothing is passed on but the load still counts as
                    // success. The given OperationType is passed on.
                    if (data_str.Length > 0)
                        return OnLoadFromString(ref data_str, OperationType);

                    return true;
                }
            }

            return false;

        }

        /// <summary>
        /// Выполнение очистки параметров REX из элемента REVIT.
        /// </summary>
        /// <param name="Element">Объект REVit которому очищаются параметры.</param>
        /// <returns>Возвращает истину если данные очищены успешно.</returns>

        public virtual bool ClearHost(TElement Element)
        {
            if (Element == null)
                return false;

            // Two passes: k == 0 calls UseParameters(true), k == 1 calls UseParameters(false), so
            // both parameter sets are blanked.
            for (byte k = 0; k < 2; k++)
            {
                // set parameters type
                UseParameters(k == 0);

                string empty = "";

                // Clears five data slots, ten buffer slots and every tag, which removes the data
                // of all add-ins, not only this one.
                for (int i = 0; i < 5; i++)
                {
                    SetValueData(Element, ref empty, i);
                }

                for (int i = 0; i < 10; i++)
                {
                    SetValueBuffer(Element, ref empty, i);
                }

                SetValue(Element, REXParameter.ParameterType.Id, ref empty);
                SetValue(Element, REXParameter.ParameterType.Extension, ref empty);
                SetValue(Element, REXParameter.ParameterType.Group, ref empty);
                SetValue(Element, REXParameter.ParameterType.New, ref empty);
                SetValue(Element, REXParameter.ParameterType.Position, ref empty);
                SetValue(Element, REXParameter.ParameterType.Extensions, ref empty);
                SetValue(Element, REXParameter.ParameterType.Parameters, ref empty);
                SetValue(Element, REXParameter.ParameterType.Tag, ref empty);
                SetValue(Element, REXParameter.ParameterType.ViewId, ref empty);
            }

            // Always returns true; the result of each SetValue is not checked.
            return true;
        }

        /// <summary>
        /// Инициализирует связь между объектом REVit и объектом REX.
        /// </summary>
        /// <param name="HostElement">Объект REVit к которому привязывается объект REX.</param>
        /// <param name="Element">Объект REX который привязывается к объекту REVit.</param>
        /// <returns>Возвращает истину если операция выполнена успешно.</returns>
        
        public virtual bool SetHostId(TElement HostElement, TElement Element)
        {
            // Links Element to HostElement by writing the host's id into Element's Id parameter.
            if (HostElement == null || Element == null)
                return false;

            string Id = GetElementId(HostElement).ToString();

            // The Extension tag is written first but its result is ignored; only the Id write
            // decides the return value.
            SetValue(Element, REXParameter.ParameterType.Extension, ref ExtensionName);
            return SetValue(Element, REXParameter.ParameterType.Id, ref Id);
        }

        /// <summary>
        /// Возвращает индикатор объекта REVit связанного с объектом REX.
        /// </summary>
        /// <param name="Element">Объект REX для которого определяется объект REVit.</param>
        /// <returns>Возвращает индикатор объекта REVit, -1 если не определен.</returns>

        public virtual int GetHostId(TElement Element)
        {
            if (Element == null)
                return -1;

            // -1 means no host: either the element is null or the Id value is missing or not an
            // integer.
            string strId = GetValue(Element, REXParameter.ParameterType.Id);

            int Id = -1;
            if (int.TryParse(strId, out Id))
                return Id;

            return -1;
        }

        /// <summary>
        /// Возвращает объект REVit связанный с объектом REX.
        /// </summary>
        /// <param name="Element">Объект REX для которого определяется объект REVit.</param>
        /// <returns>Возвращает объект REVit, null если не определен.</returns>

        public virtual TElement GetHost(TElement Element)
        {
            // default(TElement) is null for reference element types; no lookup happens when no id
            // is stored.
            if (Element == null)
                return default(TElement);

            int Id = GetHostId(Element);

            if (Id != -1)
                return GetElement(Id);

            return default(TElement);
        }
    }
}
