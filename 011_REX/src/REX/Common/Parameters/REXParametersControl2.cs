using System;
using System.Collections.Generic;
using System.Linq;
using static REX.Common.REXSystem;
using System.Xml.Serialization;

namespace REX.Common.Parameters
{
    /// <summary>
    /// Adds a second layout in which several add-ins share one character buffer spread over up to
    /// ten buffer parameters, indexed by a list of extension modules. UseParameters(true) selects
    /// the older parameter set and UseParameters() the current one. Data in the older
    /// single-extension layout is still read and migrated.
    /// </summary>
    public class REXParametersControl2<TApplication, TElement> : REXParametersControl<TApplication, TElement>
    {
        /// <summary>
        /// Set by LoadFromHost when data was found only in the older parameter set, so the next
        /// SaveToHost removes that copy after writing the new one. Every LoadFromHost resets it.
        /// </summary>
        bool RemoveCompatible = false;

        /// <summary>
        /// По умолчанию инициализирует объект REXParametersControl.
        /// </summary>

        public REXParametersControl2()
            : base()
        {

        }

        /// <summary>
        /// Загрузка данных из строкового массива. Метод должен быть переопределен для загрузки параметров.
        /// </summary>
        /// <param name="Strings">Ссылка на строковый массив с данными.</param>
        /// <param name="OperationType">Тип операции (для разделения действий при данных и события при предварительных расчетах.</param>
        /// <param name="DataModeSet">Режим сохранения данных (объект или проект).</param>
        /// <returns>Возвращает истину если данные загружены успешно, иначе лож.</returns>

        public virtual bool OnLoadFromString(ref string[] Strings, DataOperationType OperationType, REXExtensionData.DataMode DataModeSet)
        {
            // Mode-aware load hook; DataModeSet tells project data from per-element data.
            return true;
        }

        /// <summary>
        /// Сохранение данных в строковый массив. Метод должен быть переопределен для сохранения параметров.
        /// </summary>
        /// <param name="Strings">Ссылка на строковый массив, в который будут сохранены данные.</param>
        /// <param name="OperationType">Тип операции (для разделения действий при данных и события при предварительных расчетах.</param>
        /// <param name="DataModeSet">Режим сохранения данных (объект или проект).</param>
        /// <returns>Возвращает истину если данные сохранены успешно, иначе лож.</returns>

        public virtual bool OnSaveToString(ref string[] Strings, DataOperationType OperationType, REXExtensionData.DataMode DataModeSet)
        {
            // The string array arrives with one null entry; an override must fill or replace it.
            return true;
        }

        /// <summary>
        /// Сохранить данные в проект.
        /// </summary>
        /// <param name="OperationType">тип операции для сохранения.</param>
        /// <returns>Возвращает истину если данные сохранены.</returns>

        public virtual bool SaveToProject(DataOperationType OperationType)
        {
            // Valid() is checked before the project element is fetched, so an invalid state never
            // touches it.
            if (!Valid())
                return false;

            // Project data is saved through the same shared-buffer path as elements, using
            // ModeProject.
            return SaveToElement(GetProjectElement(), OperationType, REXExtensionData.DataMode.ModeProject);
        }

        /// <summary>
        /// Заполнить данные из проекта.
        /// </summary>
        /// <param name="OperationType">тип операции для загрузки.</param>
        /// <returns>Возвращает истину если данные загружены.</returns>

        public virtual bool LoadFromProject(DataOperationType OperationType)
        {
            if (!Valid())
                return false;

            return LoadFromElement(GetProjectElement(), OperationType, REXExtensionData.DataMode.ModeProject);
        }

        /// <summary>
        /// Удалить данные REX из проекта.
        /// </summary>
        /// <param name="OperationType">тип операции для удаления.</param>
        /// <returns>Возвращает истину если данные  расширения удалены из проекта.</returns>

        public virtual bool RemoveFromProject(DataOperationType OperationType)
        {
            if (!Valid())
                return false;

            // Removes only this add-in's module from the project element; other add-ins' data
            // stays. OperationType is not used.
            return RemoveFromElement(GetProjectElement());
        }

        /// <summary>
        /// Выполнение сохранения данных в элемент REVIT.
        /// </summary>
        /// <param name="Element">Объект REVit которому назначаются параметры.</param>
        /// <param name="OperationType">тип операции для сохранения.</param>
        /// <returns>Возвращает истину если данные сохранены успешно.</returns>

        public override bool SaveToHost(TElement Element, DataOperationType OperationType)
        {
            // Overridden so the call dispatches to the shared-buffer SaveToHost below, not the
            // base version.
            return SaveToHost(Element, OperationType, true);
        }

        /// <summary>
        /// Выполнение сохранения данных в элемент REVIT.
        /// </summary>
        /// <param name="Element">Объект REVit которому назначаются параметры.</param>
        /// <param name="OperationType">тип операции для сохранения.</param>
        /// <param name="SaveData">True - сохранить, False - не сохранять. Используется для того чтобы указать метсу для сохранения данных (проект или объект).</param>
        /// <returns>Возвращает истину если данные сохранены успешно.</returns>

        public override bool SaveToHost(TElement Element, DataOperationType OperationType, bool SaveData)
        {
            if (Element == null)
                return false;

            // Without an Extensions parameter the element can only hold the older layout, so the
            // base storage is used.
            if (!ValidParameter(Element, REXParameter.ParameterType.Extensions))
            {
                return base.SaveToHost(Element, OperationType, SaveData);
            }

            // clear extension in old mode
           UseParameters(true);

            // A copy in the older parameter set under this add-in's name is disowned first, so the
            // next load does not prefer stale data over the new buffer.
            string ext = GetValue(Element, REXParameter.ParameterType.Extension);
            if (ext == ExtensionName)
            {
                ext = "";
                SetValue(Element, REXParameter.ParameterType.Extension, ref ext);
            }

            // save to element
            UseParameters();

            // UseParameters() switched back to the current set above, so the module list and
            // buffer are written there.
            bool ok = SaveToElement(Element, OperationType, REXExtensionData.DataMode.ModeObject, SaveData);
            // RemoveCompatible is set only when the last load found data in the older set; that
            // copy is deleted only after the new save succeeded, so the data is never lost.
            if (ok == true && RemoveCompatible == true)
            {
                UseParameters(true);

                RemoveFromElement(Element);

                UseParameters();
            }

            return ok;
        }

        /// <summary>
        /// Выполнение загрузки данных из элемента REVIT.
        /// </summary>
        /// <param name="Element">Объект REVit которому загружаются параметры.</param>
        /// <param name="OperationType">тип операции для загрузки данных.</param>
        /// <returns>Возвращает истину если данные загружены успешно.</returns>

        public override bool LoadFromHost(TElement Element, DataOperationType OperationType)
        {
            // Reset before any early return so a failed or null load can't trigger removal on the
            // next save.
            RemoveCompatible = false;

            if (Element == null)
                return false;

            if (!ValidParameter(Element, REXParameter.ParameterType.Extensions))
            {
                return base.LoadFromHost(Element, OperationType);
            }

            // Checked in the older set first: data tagged with this add-in there is in the old
            // single-extension layout and is read by the base loader.
            UseParameters(true);

            // get ext id
            string ext = GetValue(Element, REXParameter.ParameterType.Extension);
            if (ext == ExtensionName)
            {
                // The base load runs with UseParameters(true) still in effect, and the current set
                // is restored whatever the result.
                bool res = base.LoadFromHost(Element, REXSystem.DataOperationType.Data);

                UseParameters();

                return res;
            }

            UseParameters();

            // Looks for a module in the current set first, then in the older set. A find in the
            // older set marks that copy for removal on the next save.
            bool ok = LoadFromElement(Element, OperationType, REXExtensionData.DataMode.ModeObject);
            if (ok == false)
            {
                try
                {
                    UseParameters(true);

                    ok = LoadFromElement(Element, OperationType, REXExtensionData.DataMode.ModeObject);

                    if (ok == true)
                        RemoveCompatible = true;
                }
                catch (Exception ex)
                {
                    // The current parameter set is restored before rethrowing so the object is not
                    // left in the older mode. The rethrow resets the exception's stack trace.
                    UseParameters();

                    throw ex;
                }
                UseParameters();
            }

            return ok;

        }


        /// <summary>
        /// Выполнение удаления данных из элемента REVIT.
        /// </summary>
        /// <param name="Element">Объект REVit из которого будут удалены данные расширения</param>
        /// <returns>Возвращает истину если данные загружены успешно.</returns>

        public virtual bool RemoveFromHost(TElement Element)
        {
            // Returns false when the element can't hold the shared layout, even if old-layout data
            // exists.
            if (Element == null)
                return false;

            if (!ValidParameter(Element, REXParameter.ParameterType.Extensions))
            {
                return false;
            }

            bool ok = true;

            // clear extension in old mode
            UseParameters(true);

            string ext = GetValue(Element, REXParameter.ParameterType.Extension);
            // Old layout: blanking Extension, Id and the five data slots is enough, since that
            // layout has only this add-in's data.
            if (ext == ExtensionName)
            {
                string empty = "";

                SetValue(Element, REXParameter.ParameterType.Extension, ref empty);
                SetValue(Element, REXParameter.ParameterType.Id, ref empty);

                for (int i = 0; i < 5; i++)
                {
                    SetValueData(Element, ref empty, i);
                }
            }
            else
            {
                // remove from element
                UseParameters();

                // Tries the current set, then the older set, because the module may live in
                // either.
                ok = RemoveFromElement(Element);
                if(ok == false)
                {
                    UseParameters(true);
                    ok = RemoveFromElement(Element);
                }
            }

            // Restores the current parameter set on every path.
            UseParameters();

            return ok;
        }

        /// <summary>
        /// Инициализирует связь между объектом REVit и объектом REX.
        /// </summary>
        /// <param name="HostElement">Объект REVit к которому привязывается объект REX.</param>
        /// <param name="Element">Объект REX который привязывается к объекту REVit.</param>
        /// <returns>Возвращает истину если операция выполнена успешно.</returns>

        public override bool SetHostId(TElement HostElement, TElement Element)
        {
            if (HostElement == null || Element == null)
                return false;

            // An element already tagged with this add-in in the old layout keeps that layout for
            // its host link.
            string ext = GetValue(Element, REXParameter.ParameterType.Extension);
            if (ext == ExtensionName)
            {
                return base.SetHostId(HostElement, Element);
            }
            else
            {

                if (!ValidParameter(Element, REXParameter.ParameterType.Extensions))
                {
                    return base.SetHostId(HostElement, Element);
                }

                // load extension
                List<REXExtensionModule> extensions = GetExtensions(Element);

                // find my extension
                REXExtensionModule module = null;
                // Matches on Name; only the first module with this name is used.
                for (int m = 0; m < extensions.Count; m++)
                {
                    if (extensions[m].Name == ExtensionName)
                    {
                        module = extensions[m];
                        break;
                    }
                }

                // add my extension
                if (module == null)
                {
                    // A new module gets Start and Size of -1, meaning it has no data in the buffer
                    // yet, so only its Id is stored.
                    module = new REXExtensionModule();

                    module.Name = ExtensionName;
                    module.Size = -1;
                    module.Start = -1;

                    extensions.Add(module);
                }

                // The host id goes into this add-in's own module, so other add-ins' host links on
                // the same element stay.
                module.Id = GetElementId(HostElement);

                return SetExtensions(Element, ref extensions);
            }

        }

        /// <summary>
        /// Возвращает индикатор объекта REVit связанного с объектом REX.
        /// </summary>
        /// <param name="Element">Объект REX для которого определяется объект REVit.</param>
        /// <returns>Возвращает индикатор объекта REVit, -1 если не определен.</returns>

        public override int GetHostId(TElement Element)
        {
            if (Element == null)
                return -1;

            if (!ValidParameter(Element, REXParameter.ParameterType.Extensions))
            {
                return base.GetHostId(Element);
            }

            // This add-in's module comes first, since the save paths write the element's own id
            // into the old Id parameter; that parameter is used only when no module exists.
            REXExtensionModule mod = GetExtensionModule(Element, ExtensionName);
            if (mod != null)
                return mod.Id;

            int id = base.GetHostId(Element);

            return id;
        }

        /// <summary>
        /// Определить тип использования параметров (проект или элемент).
        /// Первый тип - проект, второй элемент.
        /// </summary>
        public override REXParameter.ParameterState State(TElement Element)
        {
            // Переключим на текущий режим
            UseParameters();

            // определим состояние в текущем режиме
            REXParameter.ParameterState state = base.State(Element);

            // если текущий режим не подходит попробуем другой
            if (state == default(REXParameter.ParameterState))
            {
                UseParameters(true);

                state = base.State(Element);

                // вернем в режим по умолчанию
                UseParameters();
            }

            return state;
        }

        /// <summary>
        /// Заполнить буфер для работы с данными.
        /// </summary>
        void GetBuffer(TElement Element, ref List<char> Buffer)
        {
            Buffer = new List<char>();

            for (int i = 0; i < 10; i++)
            {
                string str = GetValueBuffer(Element, i);

                if (str == null || str == "")
                    break;

                List<char> data = new List<char>(str);

                Buffer.AddRange(data);
            }
        }


        /// <summary>
        /// Заполнить данные в элементе REVIT.
        /// </summary>
        bool SetBuffer(TElement Element, ref List<char> Buffer)
        {
            bool ok = true;

            char[] data = Buffer.ToArray();

            List<string> data_str = new List<string>();
            // Anything up to 0x7ffffffe chars goes into a single part; only longer buffers are
            // split. For example, 0x7ffffffe + 5 chars gives two parts, the second 5 long.
            if (data.Length > 0x7ffffffe)
            {
                int i = 0;
                for (i = 0; (i + 0x7ffffffe) < data.Length; i += 0x7ffffffe)
                {
                    data_str.Add(new string(data, i, 0x7ffffffe));
                }

                if (i < data.Length)
                    data_str.Add(new string(data, i, data.Length - i));
            }
            else
            {
                data_str.Add(new string(data));
            }

            // Writes only when there are 1 to 9 parts; otherwise nothing is written, but ok stays
            // true.
            if (data_str.Count > 0 && data_str.Count < 10)
            {
                string str;

                for (int i = 0; i < 10; i++)
                {
                    str = "";
                    if (i < data_str.Count)
                        str = data_str[i];

                    SetValueBuffer(Element, ref str, i);
                    // Reading each value back catches a host that did not store it. Later
                    // parameters are left untouched after a mismatch.
                    if (GetValueBuffer(Element, i) != str)
                    {
                        ok = false;
                        break;
                    }
                }
            }

            return ok;
        }


        /// <summary>
        /// Заполнить буфер данными. 
        /// </summary>
        bool SaveToBuffer(ref List<char> Buffer, DataOperationType Operation, REXExtensionData.DataMode DataModeSet)
        {
            // Appends this add-in's strings to the end of the shared buffer with no separators.
            // Appending stops at the first empty string, and only arrays of 1 to 4 strings are
            // used.
            string[] data = new string[1];

            // сохранить данные в массив строк
            bool ok = OnSaveToString(ref data, Operation, DataModeSet);
            if (ok == true)
            {
                if (data.Length > 0 && data.Length < 5)
                {
                    string str;

                    for (int i = 0; i < 5; i++)
                    {
                        str = "";
                        if (i < data.Length)
                            str = data[i];

                        if (str == null || str == "")
                            break;

                        List<char> data_cur = new List<char>(str);

                        Buffer.AddRange(data_cur);
                    }

                }
            }

            // Reports the result of OnSaveToString, so a failed save leaves the stored data as it
            // was.
            return ok;
        }

        /// <summary>
        /// Заполнить данные из буфера. Загрузка данных.
        /// </summary>
        bool LoadFromBuffer(ref List<char> Buffer, DataOperationType Operation, REXExtensionData.DataMode DataModeSet)
        {
            // Splits this module's chars with the same 0x7ffffffe limit as SetBuffer, so the
            // strings passed on are not the same strings that were saved.
            char[] data = Buffer.ToArray();

            List<string> data_str = new List<string>();
            if (data.Length > 0x7ffffffe)
            {
                int i = 0;
                for (i = 0; (i + 0x7ffffffe) < data.Length; i += 0x7ffffffe)
                {
                    data_str.Add(new string(data, i, 0x7ffffffe));
                }

                if (i < data.Length)
                    data_str.Add(new string(data, i, data.Length - i));
            }
            else
            {
                data_str.Add(new string(data));
            }

            string[] data_strings = data_str.ToArray();

            // загрузить данные из массива строк
            return OnLoadFromString(ref data_strings, Operation, DataModeSet);
        }

        /// <summary>
        /// Удалить данные из элемента.
        /// </summary>
        protected bool RemoveFromElement(TElement Element)
        {
            if (Element == null)
                return false;

            // load extension
            List<REXExtensionModule> extensions = GetExtensions(Element);

            // find my extension
            REXExtensionModule module = null;
            for (int m = 0; m < extensions.Count; m++)
            {
                if (extensions[m].Name == ExtensionName)
                {
                    module = extensions[m];
                    break;
                }
            }

            if (module == null)
                return false;

            // заполнить буфер данными
            List<char> Buffer = null;

            GetBuffer(Element, ref Buffer);

            if (Buffer == null)
                return false;


            if (module.Start != -1)
            {
                // Shifts the modules stored after the removed span back by its Size, so their
                // Start values still point at their own data. For example, removing Start 10 Size
                // 5 moves a Start 20 to 15.
                Buffer.RemoveRange(module.Start, module.Size);

                for (int m = 0; m < extensions.Count; m++)
                {
                    if (module.Equals(extensions[m]))
                        continue;

                    if (extensions[m].Start > module.Start)
                        extensions[m].Start -= module.Size;
                }

                module.Start = -1;
                module.Size = -1;
            }

            // remove extension
            extensions.Remove(module);

            // save buffer
            if (SetBuffer(Element, ref Buffer) == false)
                return false;

            // set id from
            string Id = GetElementId(Element).ToString();

            // The Id parameter is rewritten to the element's own id.
            SetValue(Element, REXParameter.ParameterType.Id, ref Id);

            // set extensions
            return SetExtensions(Element, ref extensions);

        }

        /// <summary>
        /// Сохранить данные в элемент.
        /// </summary>
        protected bool SaveToElement(TElement Element, DataOperationType Operation, REXExtensionData.DataMode DataModeSet)
        {
            // Saves the data as well as the module entry.
            return SaveToElement(Element, Operation, DataModeSet, true);
        }

        /// <summary>
        /// Сохранить данные в элемент.
        /// </summary>
        protected bool SaveToElement(TElement Element, DataOperationType Operation, REXExtensionData.DataMode DataModeSet, bool SaveData)
        {
            if (Element == null)
                return false;

            // load extension
            List<REXExtensionModule> extensions = GetExtensions(Element);

            // find my extension
            REXExtensionModule module = null;
            for (int m = 0; m < extensions.Count; m++)
            {
                if (extensions[m].Name == ExtensionName)
                {
                    module = extensions[m];
                    break;
                }

            }

            // add my extension
            if (module == null)
            {
                module = new REXExtensionModule();

                module.Name = ExtensionName;
                module.Size = -1;
                module.Start = -1;

                extensions.Add(module);
            }

            // заполнить данные
            if (SaveData == true)
            {
                // заполнить буфер данными
                List<char> Buffer = null;

                GetBuffer(Element, ref Buffer);

                if (Buffer == null)
                    return false;

                // remove old data for module
                if (module.Start != -1)
                {
                    // The old slice is cut out first and later modules are shifted back, so the
                    // new data can go at the end without overlapping them.
                    Buffer.RemoveRange(module.Start, module.Size);

                    for (int m = 0; m < extensions.Count; m++)
                    {
                        if (module.Equals(extensions[m]))
                            continue;

                        if (extensions[m].Start > module.Start)
                            extensions[m].Start -= module.Size;
                    }

                    module.Start = -1;
                    module.Size = -1;
                }

                // New data always goes at the end. For example, with a 30-char buffer a save of 12
                // chars gets Start 30 and Size 12.
                if (module.Start == -1)
                    module.Start = Buffer.Count;

                // save data into buffer
                if (SaveToBuffer(ref Buffer, Operation, DataModeSet) == false)
                    return false;

                if (module.Size == -1)
                    module.Size = Buffer.Count - module.Start;

                // save buffer
                if (SetBuffer(Element, ref Buffer) == false)
                    return false;

            }

            // set id from
            string Id = GetElementId(Element).ToString();

            SetValue(Element, REXParameter.ParameterType.Id, ref Id);

            // set parameters version
            string ver_str = "2010." + 2.ToString();
            // The part after the dot is the layout version; LoadFromElement parses it into
            // VersionLoaded.
            SetValue(Element, REXParameter.ParameterType.Parameters, ref ver_str);

            // set extensions
            return SetExtensions(Element, ref extensions);
        }

        /// <summary>
        /// Загрузить данные из элемента.
        /// </summary>
        protected bool LoadFromElement(TElement Element, DataOperationType Operation, REXExtensionData.DataMode DataModeSet)
        {
            if (Element == null)
                return false;

            // Uses the base State, which checks only the parameter set now active, so the caller
            // decides which set is searched.
            REXParameter.ParameterState state = base.State(Element);
            if (state != REXParameter.ParameterState.Ok && state != REXParameter.ParameterState.Copied)
                return false;

            // load extension
            REXExtensionModule module = GetExtensionModule(Element, ExtensionName);
            if (module == null)
            {
                // An element with no module for this add-in counts as loaded, with nothing passed
                // to OnLoadFromString.
                return true;
            }

            // получить версию параметров REX
            string ver_str = GetValue(Element, REXParameter.ParameterType.Parameters);
            if (ver_str != null && ver_str != "")
            {
                string[] ver_list = ver_str.Split(new char[] { '.' });
                if(ver_list != null && ver_list.Length > 1)
                {
                    // If the version can't be parsed, TryParse sets VersionLoaded to 0.
                    int.TryParse(ver_list[1], out VersionLoaded);
                }
            }

            // заполнить буфер данными
            List<char> _Buffer = null;

            GetBuffer(Element, ref _Buffer);

            if (_Buffer == null)
                return false;

            List<char> Buffer = null;

            // A module with Start -1 has a host link but no data, and the load then fails.
            if (module.Start != -1)
                Buffer = _Buffer.GetRange(module.Start, module.Size);

            if (Buffer == null)
                return false;

            // load data from buffer
            return LoadFromBuffer(ref Buffer, Operation, DataModeSet);
        }

    }
}
