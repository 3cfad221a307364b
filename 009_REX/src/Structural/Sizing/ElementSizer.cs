using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Elements;
using Autodesk.Revit.Geometry;
using REX.Common.Revit.Geometry;
using L4rHjBklOLDfF2pYRE5;
using wc4oyckguM7GKyMJVkU;
using PlacementAxis = bRD7tjkHJ628jeyMxwA.SearchScope;

namespace Structural.Sizing
{
    internal class ElementSizer
    {
        // Направление ЭОК для которого производится отыскание элементов
        protected PlacementAxis _placeFollowElement;

        // Объект-контейнер для поиска и группировки в одно что к одному
        // Хранится в служебном контейнере объекта
        protected REXElement Element;

        /// <summary>
        /// Every public accessor takes an index into the groups that match the current filter, not
        /// a raw position in this list.
        /// </summary>
        private List<ElementGroup> _elements;


        /// <summary>
        /// Класс хранит и защищает от некорректного использования группы
        /// элементов. Ссылки на группы не выдаются наружу. 
        /// При необходимости доступа к группе, а не к отдельному элементу
        /// следует воспользоваться одним из методов:
        /// - CountMatchingGroups(); - выдает количество групп элементов
        /// - HasNumberGroupElement(int); - проверка, можно ли по данному индексу получить доступ к группе элементов
        /// - GetGroupKind(int); - выдает позицию всей группы элементов
        /// - GetGroupPlacement(int); - выдает признак формируемых обходов для группы
        /// - GetElements(int); - выдает список элементов из группы
        /// - GetFirstElement(int); - выдает одиночный элемент из группы
        /// </summary>

            #region Конструкторы класса

            /// <summary>
            /// Конструктор класса. Конструирует контейнер анализа одного объекта.
            /// </summary>
            /// <param name="Object">
            /// Объект для которого создаётся контейнер анализа</param>
            public ElementSizer(
                REXElement Object)
            {
                // Инициализация типизированного объекта
                Element = Object;

                // Создание списка групп элементов
                _elements = new List<ElementGroup>();
            }

            #endregion

            #region Методы доступа к значениям класса

            /// <summary>
            /// Выдает направление ЭОК по которому вычисляется позиция элементов
            /// </summary>
            /// <returns></returns>
            public PlacementAxis GetFilter()
            {
                return _placeFollowElement;
            }

            /// <summary>
            /// Устанавливает направление ЭОК по которому вычисляется позиция элементов
            /// </summary>
            /// <param name="value"></param>
            public void SetFilter(PlacementAxis value)
            {
                _placeFollowElement = value;
            }

            /// <summary>
            /// Очищает контейнер элементов 
            /// </summary>
            public void ClearGroups()
            {
                _elements.Clear();
            }

            /// <summary>
            /// Добавляет в контейнер группу типизированных элементов.
            /// </summary>
            /// <param name="listElements">Список добавляемых элементов в группе</param>
            /// <param name="bypasses">Соответствующий список обходов вдоль ЭОК для добавляемых элементов</param>
            public bool AddGroup(
                List<REXElement> listElements, 
                List<NavTarget> bypasses)
            {
                // Проверка на совпадения количества элементов и обходов
                if (listElements.Count != bypasses.Count)
                    return false;

                // Создание объекта группы
                ElementGroup tmpGroup = new ElementGroup();
                
                // Создание списка обходов для группы элементов вдоль одного направления расчёта
                tmpGroup.flags = bypasses;

                // Создание списка непосредственно самих элементов
                tmpGroup.Elements = listElements;

                // Добавление созданной группы в общий список групп типизированного объекта
                _elements.Add(tmpGroup);

                return true;
            }

            /// <summary>
            /// Проверяет, является ли элемент с данным индексом активным.
            /// Элемент активен если он соответствует условиям применения фильтра элементов.
            /// Фильтр с нужными условиями устанавливается при помощи метода SetFilter().
            /// </summary>
            /// <param name="indexGroup">Индекс проверяемой группы</param>
            /// <returns></returns>
            public virtual bool MatchesFilterAt(int indexGroup)
            {
                // Если группа не найдена, то возвращается нет
                if (!HasNumberGroupElement_(indexGroup))
                    return false;

                // Проверка применимости фильтра на элементы группы
                return _elements[indexGroup].ContainsFilter(_placeFollowElement);
            }

            /// <summary>
            /// Выдает количество групп типизированных элементов
            /// </summary>
            /// <returns>Возвращает количество групп типизированных элементов</returns>
            public int GroupCount()
            {
                return _elements.Count; // Выдает количество всех групп
            }

            /// <summary>
            /// Выдает количество "активных" групп типизированных элементов
            /// </summary>
            /// <returns>Возвращает количество активных групп типизированных элементов</returns>
            public int CountMatchingGroups()
            {
                int count = 0;
                for (int i = 0; i < _elements.Count; i++)
                {
                    // This passes raw indices 0..Count-1, which is why MatchesFilterAt checks
                    // against the full list.
                    if (MatchesFilterAt(i))
                        count++;
                }
                return count;
            }

            /// <summary>
            /// Выдает позицию группы элементов
            /// Позиционирование производится в зависимоти от ориентации
            /// элемента в группе. Наименьшим приоритетом обладают группы горизонтальных 
            /// элементов.
            /// </summary>
            /// <param name="indexGroup">Индекс группы</param>
            /// <returns></returns>
            public NavTarget GetGroupKind(int indexGroup)
            {
                // Если группа не найдена, то возвращается нет
                if (HasNumberGroupElement(indexGroup))
                {
                    // Поиск группы в контейнере
                    int index = IndexGroupElement(indexGroup);
                    
                    // Если группа найдена
                    if (index >= 0)
                        return _elements[index].CombineFlagsFor(_placeFollowElement);
                }
                return NavTarget.None;
            }

            /// <summary>
            /// Определяет обход для группы элементов
            /// </summary>
            /// <param name="indexGroup">Индекс группы</param>
            /// <returns></returns>
            public LayerFlags GetGroupPlacement(int indexGroup)
            {
                // Если индекс найден, то возвращается найденный обход
                if (HasNumberGroupElement(indexGroup))
                {
                    // Поиск элемента в контейнере
                    int index = IndexGroupElement(indexGroup);
                    
                    // Если элемент найден
                    if (index >= 0)
                        return _elements[index].ComputeLayoutFor(_placeFollowElement);
                }
                return LayerFlags.None;
            }

            /// <summary>
            /// Выдает признак множество ли в группе элементов.
            /// </summary>
            /// <param name="indexGroup">Индекс, по которому выдается группа.</param>
            /// <returns></returns>
            public bool HasMultipleElements(int indexGroup)
            {
                // Получние списка элементов в группе
                List<REXElement> elements = GetElements(indexGroup);

                // GetElements returns an empty list for an invalid index, so an out-of-range index
                // reports false here rather than throwing.
                if (elements.Count <= 1)
                    return false;
                return true;
            }

            /// <summary>
            /// Выдает ссылку на непосредственный элемент для рисования. Используется,
            /// когда группа состоит из множества элементов.
            /// </summary>
            /// <param name="indexGroup">Индекс по которому выдается элемент.</param>
            /// <returns></returns>
            public REXElement GetFirstElement(int indexGroup)
            {
                if (HasNumberGroupElement(indexGroup))
                {
                    List<REXElement> elements = GetElements(indexGroup);
                    // Only elements that pass the current filter are considered, so the first
                    // element depends on SetFilter.
                    if (elements.Count != 0)
                        return elements[0];
                }
                return null;
            }

            /// <summary>
            /// Выдает параметры секции одного обрезанного элемента. Обрезанного в сторону другого элемента группы
            /// Элементы в группе считаются уже обрезанными.
            /// </summary>
            /// <param name="indexGroup">Порядковый состав группы в контейнере</param>
            /// <param name="typeCut">Тип обрезки секции</param>
            /// <returns></returns>
            public ParamSection GetSection(
                int indexGroup, 
                REXSectionTypeCut typeCut)
            {
                // An invalid index, or an unknown typeCut, returns an empty ParamSection rather
                // than null. Null is returned only when the filtered group has no elements.
                ParamSection section = new ParamSection();
                if (HasNumberGroupElement(indexGroup))
                {
                    // Поиск группы в контейнере
                    int index = IndexGroupElement(indexGroup);
                    if (index >= 0)
                    {
                        REXElement el = GetFirstElement(indexGroup);
                        if (el != null)
                        {
                            if (typeCut == REXSectionTypeCut.BASE)
                            {
                                if (el.sectionBase != null)
                                    section = el.sectionBase;
                            }
                            else if (typeCut == REXSectionTypeCut.TOP)
                            {
                                if (el.sectionTop != null)
                                    section = el.sectionTop;
                            }
                            else if (typeCut == REXSectionTypeCut.ALONG)
                            {
                                if (el.sectionLong != null)
                                    section = el.sectionLong;
                            }
                            else if (typeCut == REXSectionTypeCut.WIDTH)
                            {
                                if (el.sectionWidth != null)
                                    section = el.sectionWidth;
                            }
                        }
                        else
                            return null;
                    }
                }
                return section;
            }

            /// <summary>
            /// Выдает список элементов группы, подходящих под установленное направление.
            /// </summary>
            /// <param name="indexGroup">Индекс эл-та в активной группе</param>
            public List<REXElement> GetElements(int indexGroup)
            {
                if (HasNumberGroupElement(indexGroup))
                {
                    // Поиск элемента в контейнере
                    int index = IndexGroupElement(indexGroup);
                    if (index >= 0)
                    {
                        // Выбор соответствующей проекции секции для данного обхода
                        return _elements[index].FilterElements(_placeFollowElement);
                    }
                }
                return new List<REXElement>();
            }

            /// <summary>
            /// Выдает список сечений представляющих все обрезанные по направленю расчёта элементы.
            /// В текущей реализации список должен содержать одно обрезанное сечение (сечение элемента, обрезанное плоскостями других элементов)
            /// </summary>
            /// <param name="indexGroup">Индекс группы, по которой выдаётся группа обрезанных параметрических сечений</param>
            /// <param name="typeCut">Обрезка какого сечения должна быть выдана</param>
            public List<ParamSection> GetSections(
                int indexGroup, 
                REXSectionTypeCut typeCut)
            {
                List<ParamSection> sections = new List<ParamSection>();
                if (HasNumberGroupElement(indexGroup))
                {
                    // Поиск группы в контейнере
                    int index = IndexGroupElement(indexGroup);
                    if (index >= 0)
                    {
                        // Получение группы элементов
                        List<REXElement> elements = _elements[index].FilterElements(_placeFollowElement);

                        //Выгрузка сечений 
                        for (int i = 0; i < elements.Count; i++)
                        {
                            // Обрезанные в сторону примыкающих элементов выгружаются
                            if (typeCut == REXSectionTypeCut.BASE)
                            {
                                if (elements[i].sectionBase != null)
                                    sections.Add(elements[i].sectionBase);
                            }
                            else if (typeCut == REXSectionTypeCut.TOP)
                            {
                                if (elements[i].sectionTop != null)
                                    sections.Add(elements[i].sectionTop);
                            }
                            else if (typeCut == REXSectionTypeCut.ALONG)
                            {
                                if (elements[i].sectionLong != null)
                                    sections.Add(elements[i].sectionLong);
                            }
                            else if (typeCut == REXSectionTypeCut.WIDTH)
                            {
                                if (elements[i].sectionWidth != null)
                                    sections.Add(elements[i].sectionWidth);
                            }
                        }
                    }
                }
                return sections;
            }

            /// <summary>
            /// Выдает ширину эл-та считая что будет выгружен максимальный.
            /// </summary>
            /// <param name="indexGroup">Индекс группы</param>
            /// <returns></returns>
            public double GetGroupSize(int indexGroup)
            {
                if (HasNumberGroupElement(indexGroup))
                {
                    // Поиск группы в контейнере
                    int index = IndexGroupElement(indexGroup);
                    if (index >= 0)
                    {
                        // The width is measured relative to the ElementSizer's own Element, not to
                        // a member of the group.
                        return _elements[index].GetSize(Element, _placeFollowElement);
                    }
                }
                return 0;
            }

            #endregion

            #region Служебнач методы

            /// <summary>
            /// Конвертирует индекс полного списка групп в индекс активного списка групп
            /// </summary>
            /// <param name="indexGroup">Индекс по которому на выдаётся группа </param>
            /// <returns></returns>
            private int IndexGroupElement(int indexGroup)
            {
                int index = -1;
                for (int i = 0; i < _elements.Count; i++)
                {
                    if (MatchesFilterAt(i))
                        index++;
                    // Active indices count only groups that match the filter. With groups 0..3
                    // where only 1 and 3 match, active index 0 maps to group 1 and active index 1
                    // maps to group 3.
                    if (indexGroup == index)
                        return i;
                }
                // If no group matches the requested active index, this returns the last active
                // index counted, or -1 when nothing matched. Callers check HasNumberGroupElement
                // first, so only in-range active indices reach this loop.
                return index;
            }

            /// <summary>
            /// Проверка, можно ли по данному индексу получить доступ к активной группе.
            /// </summary>
            /// <param name="indexGroup">Индекс по которому выдаётся группа.</param>
            /// <returns></returns>
            private bool HasNumberGroupElement(int indexGroup)
            {
                // The upper bound is the number of groups matching the current filter, not the
                // total group count. Changing the filter through SetFilter can therefore turn a
                // previously valid index invalid.
                if ((indexGroup >= 0) && (indexGroup < CountMatchingGroups()))
                    return true;
                return false;
            }
            /// <summary>
            /// Проверка, можно ли по данному индексу получить доступ к группе.
            /// </summary>
            /// <param name="indexGroup">Индекс по которому выдаётся группа.</param>
            /// <returns></returns>
            private bool HasNumberGroupElement_(int indexGroup)
            {
                // This bound uses the raw group list, because MatchesFilterAt is given a raw index
                // by the loops in CountMatchingGroups and IndexGroupElement. Switching it to the
                // active-index check would make those loops recurse into themselves.
                if ((indexGroup >= 0) && (indexGroup < _elements.Count))
                    return true;
                return false;
            }

            #endregion


            /// <summary>
            /// Подкласс комбинирует функции хранения и обслуживания однотипных групп
            /// элементов. Класс используется для хранения и выборки данных из
            /// класса ElementSizer.
            /// </summary>
            private class ElementGroup
            {
                #region "Поля класса"

                // Группа элементов вдоль ЭОК
                public List<REXElement> Elements;
                public List<NavTarget> flags;
                #endregion

                #region "Конструкторы класса"

                /// <summary>
                /// Создание списка обходов и элементов для одного направления ЭОК
                /// </summary>
                public ElementGroup()
                {
                    // Создание пустого списка элементов
                    Elements = new List<REXElement>();

                    // Создание пустого списка обходов
                    flags = new List<NavTarget>();
                }
                #endregion

                #region "Методы класса"

                /// <summary>
                /// Очищает контейнер
                /// </summary>
                public void Reset()
                {
                    flags.Clear();
                    Elements.Clear();
                }

                /// <summary>
                /// Выдает ориентацию обхода
                /// </summary>
                /// <returns></returns>
                public NavTarget CombineFlags()
                {
                    bool horizontal = false;
                    bool vertical = false;
                    bool n = false;
                    NavTarget resultBypass = NavTarget.None;
                    // Выполняется перебор и наибольший приоритет 
                    // имеет проекция элемента y
                    foreach (NavTarget item in flags)
                    {
                        // Root takes precedence over everything else: the first Root flag is
                        // returned alone, and no other flags are combined with it.
                        if (item == NavTarget.Root)
                            return item;
                        if (item == NavTarget.Parent)
                            horizontal = true;
                        else if (item == NavTarget.Back)
                            n = true;
                        else if (item == NavTarget.Forward)
                            vertical = true;
                    }
                    // Приоритет проекции элемента на ось x состваляет x=2;
                    if (vertical)
                        resultBypass |= NavTarget.Forward;
                    // Приоритет проекции элемента на ось n состваляет x=1;
                    if (!vertical)
                    {
                        // Child is reported only when no Forward flag was seen. Forward suppresses
                        // Child, while Parent is added independently of both.
                        if (n)
                            resultBypass |= NavTarget.Back;
                    }
                    // Приоритет проекции элемента на ось y состваляет x=0;
                    if (horizontal)
                        resultBypass |= NavTarget.Parent;
                    return resultBypass;
                }

                /// <summary>
                /// Выдает тип выборки из группы, в зависимости от обхода.
                /// Если в обходе присутствуют данные две оси, то опредеяющей ось является y 
                /// </summary>
                /// <param name="placeElement">Направление, по которому выдается обход</param>
                /// <returns></returns>
                public NavTarget CombineFlagsFor(PlacementAxis placeElement)
                {
                    bool horizontal = false;
                    bool vertical = false;
                    bool n = false;
                    NavTarget resultBypass = NavTarget.None;
                    // Выполняется перебор и наибольший приоритет 
                    // имеет проекция элемента y
                    foreach (NavTarget item in flags)
                    {
                        if (MatchesPlace(item, placeElement))
                        {
                            // Only flags that pass the direction filter take part here, so a Root
                            // element excluded by a Names filter cannot short-circuit the result.
                            if (item == NavTarget.Root)
                                return item;
                            if (item == NavTarget.Parent)
                                horizontal = true;
                            else if (item == NavTarget.Back)
                                n = true;
                            else if (item == NavTarget.Forward)
                                vertical = true;
                        }
                    }
                    // Приоритет проекции элемента на ось x состваляет x=2;
                    if (vertical)
                        resultBypass |= NavTarget.Forward;
                    // Приоритет проекции элемента на ось n состваляет x=1;
                    if (!vertical)
                    {
                        // As in CombineFlags, Forward hides Child, and Parent is combined with
                        // whichever of the two remains.
                        if (n)
                            resultBypass |= NavTarget.Back;
                    }
                    // Приоритет проекции элемента на ось y состваляет x=0;
                    if (horizontal)
                        resultBypass |= NavTarget.Parent;
                    return resultBypass;
                }

                /// <summary>
                /// Выдаёт направление проектирования элменетов в группе на выбранную ось ЭОК
                /// </summary>
                /// <returns></returns>
                public LayerFlags ComputeLayout()
                {
                    double MaxCofWinX = 0;
                    double MaxCofWinY = 0;
                    double MaxCofWinN = 0;
                    bool truePlaceY = false;
                    bool truePlaceN = false;
                    bool truePlaceX = false;
                    int YPlaceTrye = 0;
                    int NPlaceTrye = 0;
                    int XPlaceTrye = 0;
                    LayerFlags result = LayerFlags.None;
                    for (int i = 0; i < Elements.Count; i++)
                    {
                        REXElement elementAdded = Elements[i];
                        // flags is indexed in parallel with Elements. AddGroup rejects lists of
                        // unequal length, which keeps the two lists aligned.
                        NavTarget bypass = flags[i];
                        FamilyInstance tmpF = elementAdded.familyInst as FamilyInstance;
                        Autodesk.Revit.Structural.Enums.Material material = Autodesk.Revit.Structural.Enums.Material.Other;
                        // The width is the X extent of the base section's bounding box, and it is
                        // 0 when there is no base section. A zero width never beats a maximum that
                        // starts at 0, so elements without a section never set a flag.
                        double CofWin = GetSectionWidth(elementAdded.sectionBase);
                        if (tmpF != null)
                            material = tmpF.Material;
                        if (elementAdded.typeElement == REXElementType.BEAM)
                        {
                            // For beams, the kind (1 for concrete, 2 for any other material) comes
                            // from whichever beam is widest. A later, wider non-concrete beam
                            // replaces an earlier concrete one.
                            if ((material == Autodesk.Revit.Structural.Enums.Material.Concrete) && (MaxCofWinX < CofWin))
                            {
                                truePlaceX = true;
                                XPlaceTrye = 1;
                                MaxCofWinX = CofWin;
                            }
                            if ((material != Autodesk.Revit.Structural.Enums.Material.Concrete) && (MaxCofWinX < CofWin))
                            {
                                truePlaceX = true;
                                XPlaceTrye = 2;
                                MaxCofWinX = CofWin;
                            }
                        }
                        else if ((elementAdded.typeElement == REXElementType.COLUMN) && (material == Autodesk.Revit.Structural.Enums.Material.Concrete)
                            || ((elementAdded.typeElement == REXElementType.FOUNDATION) && (material == Autodesk.Revit.Structural.Enums.Material.Concrete))
                            || ((elementAdded.typeElement == REXElementType.FOUNDATION) && (material == Autodesk.Revit.Structural.Enums.Material.Other)))
                        {
                            if (bypass == NavTarget.Parent)
                            {
                                if (MaxCofWinY < CofWin)
                                {
                                    truePlaceY = true;
                                    YPlaceTrye = 1;
                                    MaxCofWinY = CofWin;
                                }
                            }
                            if (bypass == NavTarget.Forward)
                            {
                                if (MaxCofWinN < CofWin)
                                {
                                    truePlaceN = true;
                                    NPlaceTrye = 1;
                                    MaxCofWinN = CofWin;
                                }
                            }
                            // Позиционируем по двум осям
                            if (bypass == NavTarget.Root)
                            {
                                if (MaxCofWinY < CofWin)
                                {
                                    truePlaceY = true;
                                    YPlaceTrye = 1;
                                    MaxCofWinY = CofWin;
                                }
                                if (MaxCofWinN < CofWin)
                                {
                                    truePlaceN = true;
                                    NPlaceTrye = 1;
                                    MaxCofWinN = CofWin;
                                }
                            }
                        }
                        else if (elementAdded.typeElement == REXElementType.COLUMN)
                        {
                            if (bypass == NavTarget.Parent)
                            {
                                if (MaxCofWinY < CofWin)
                                {
                                    truePlaceY = true;
                                    YPlaceTrye = 2;
                                    MaxCofWinY = CofWin;
                                }
                            }
                            if (bypass == NavTarget.Forward)
                            {
                                if (MaxCofWinN < CofWin)
                                {
                                    truePlaceN = true;
                                    NPlaceTrye = 2;
                                    MaxCofWinN = CofWin;
                                }
                            }
                            if (bypass == NavTarget.Root)
                            {
                                if (MaxCofWinY < CofWin)
                                {
                                    truePlaceY = true;
                                    YPlaceTrye = 2;
                                    MaxCofWinY = CofWin;
                                }
                                if (MaxCofWinN < CofWin)
                                {
                                    truePlaceN = true;
                                    NPlaceTrye = 2;
                                    MaxCofWinN = CofWin;
                                }
                            }
                        }
                        else if (elementAdded.typeElement == REXElementType.WALL)
                        {
                            if (bypass == NavTarget.Parent)
                            {
                                if (MaxCofWinY < CofWin)
                                {
                                    truePlaceY = true;
                                    YPlaceTrye = 2;
                                    MaxCofWinY = CofWin;
                                }
                            }
                            if (bypass == NavTarget.Forward)
                            {
                                if (MaxCofWinN < CofWin)
                                {
                                    truePlaceN = true;
                                    NPlaceTrye = 2;
                                    MaxCofWinN = CofWin;
                                }
                            }
                            if (bypass == NavTarget.Root)
                            {
                                if (MaxCofWinY < CofWin)
                                {
                                    truePlaceY = true;
                                    YPlaceTrye = 2;
                                    MaxCofWinY = CofWin;
                                }
                                if (MaxCofWinN < CofWin)
                                {
                                    truePlaceN = true;
                                    NPlaceTrye = 2;
                                    MaxCofWinN = CofWin;
                                }
                            }
                        }
                    }
                    // Each axis reports the kind of its widest element: on N, kind 1 gives Visible
                    // and kind 2 gives Locked. When a flag is set the kind is always 1 or 2, so
                    // exactly one of each pair is added.
                    if (truePlaceN && NPlaceTrye == 1)
                        result |= LayerFlags.Visible;
                    if (truePlaceN && NPlaceTrye == 2)
                        result |= LayerFlags.Locked;

                    if (truePlaceX && XPlaceTrye == 1)
                        result |= LayerFlags.Hidden;
                    if (truePlaceX && XPlaceTrye == 2)
                        result |= LayerFlags.Frozen;

                    if (truePlaceY && YPlaceTrye == 1)
                        result |= LayerFlags.Printable;

                    if (truePlaceY && YPlaceTrye == 2)
                        result |= LayerFlags.Selectable;
                    return result;
                }

                /// <summary>
                /// Выдаёт направление проектирования элменетов в группе на выбранную ось ЭОК
                /// </summary>
                /// <returns></returns>
                public LayerFlags ComputeLayoutFor(PlacementAxis placeElement)
                {
                    // For each requested axis, at most one flag is kept, and the kind-1 flag wins
                    // over kind 2. Because ComputeLayout already sets only one flag per axis, the
                    // else branches only run when kind 1 is absent.
                    LayerFlags proectionPlase = ComputeLayout();
                    LayerFlags otvetPlace = LayerFlags.None;
                    // Tags selects the Y-axis result, Names the X-axis (beam) result, and Normal
                    // the N-axis result.
                    if ((placeElement & PlacementAxis.Tags) != 0)
                    {
                        if ((proectionPlase & LayerFlags.Printable) != 0)
                            otvetPlace |= LayerFlags.Printable;
                        else if ((proectionPlase & LayerFlags.Selectable) != 0)
                            otvetPlace |= LayerFlags.Selectable;
                    }

                    if ((placeElement & PlacementAxis.Names) != 0)
                    {
                        if ((proectionPlase & LayerFlags.Hidden) != 0)
                            otvetPlace |= LayerFlags.Hidden;
                        else if ((proectionPlase & LayerFlags.Frozen) != 0)
                            otvetPlace |= LayerFlags.Frozen;
                    }

                    if ((placeElement & PlacementAxis.Content) != 0)
                    {
                        if ((proectionPlase & LayerFlags.Visible) != 0)
                            otvetPlace |= LayerFlags.Visible;
                        else if ((proectionPlase & LayerFlags.Locked) != 0)
                            otvetPlace |= LayerFlags.Locked;
                    }
                    return otvetPlace;
                }

                /// <summary>
                /// Выдает список всех элементов группы.
                /// </summary>
                /// <returns></returns> 
                public List<REXElement> GetElementList()
                {
                    return Elements; 
                }

                /// <summary>
                /// Выдает список элементов группы, обходы которых соответствуют направлению.
                /// </summary>
                /// <param name="placeElement">Направление, по которому выбираются элементы группы</param>
                /// <returns></returns>
                public List<REXElement> FilterElements(PlacementAxis placeElement)
                {
                    List<REXElement> list = new List<REXElement>();
                    for (int i = 0; i < flags.Count; i++)
                    {
                        NavTarget bypass = flags[i];
                        if (MatchesPlace(bypass, placeElement))
                        {
                            list.Add(Elements[i]);
                        }
                    }
                    return list;
                }

                /// <summary>
                /// Проверка наличия искомого обхода в группе
                /// </summary>
                /// <param name="placeElement">Искомое направление</param>
                /// <returns></returns>
                public bool ContainsFilter(PlacementAxis placeElement)
                {
                    for (int i = 0; i < flags.Count; i++)
                    {
                        NavTarget bypass = flags[i];
                        if (MatchesPlace(bypass, placeElement))
                        {
                            return true;
                        }
                    }
                    return false;
                }

                /// <summary>
                /// Выдает ширину эл-та
                /// </summary>
                /// <param name="a">Элемент, ширину которого нужно взять</param>
                /// <returns></returns>
                public double GetWidth(REXElement a)
                {
                    PlacementAxis placeElement = PlacementAxis.All;
                    return ComputeMaxWidth(a , placeElement );
                }
                public double GetSize(REXElement a, PlacementAxis placeElement)
                {
                    return ComputeMaxWidth(a, placeElement);
                }
                #endregion

                #region "Служебные методы"

                /// <summary>
                /// Проверяет является ли выбранный обход требуемым по заданному направлению
                /// обход может быть представлен в любом варианте
                /// </summary>
                /// <param name="bypassSever">Обход, который нужен</param>
                /// <param name="placeElement">Обход</param>
                /// <returns></returns>
                private bool MatchesPlace(NavTarget bypassSever, PlacementAxis placeElement)
                {
                    // An element matches when its NavTarget bits overlap the PlacementAxis bits,
                    // which relies on the two enums sharing bit values. A Root element matches
                    // every direction except when the filter is exactly Names. A combined filter
                    // that includes Names still matches Root.
                    if ( (((int)bypassSever & (int)placeElement) != 0) ||
                        ((bypassSever == NavTarget.Root) && (placeElement != PlacementAxis.Names)))
                        return true;
                    return false;
                }

                /// <summary>
                /// Определяет ширину элемента
                /// </summary>
                /// <param name="a">Элемент, ширину которого нужно взять</param>
                /// <param name="placeElement">Обход, которому требуется элемент</param>
                /// <returns></returns>
                private double ComputeMaxWidth(REXElement a, PlacementAxis placeElement)
                {
                    double maxSizeElement = 0;
                    double _width = 0;
                    int _typePosElement = 0;
                    // When the reference element's direction type is 2, no group member is
                    // measured and 0 is returned.
                    int t = App.Geometry.GeometryMath.DominantAxis(a.rvtStartPoint, a.rvtEndPoint);
                    if (t != 2)
                        for (int i = 0; i < Elements.Count; i++)
                        {
                            if (MatchesPlace(flags[i], placeElement))
                            {
                                REXElement placeAdded = Elements[i];
                                if (placeAdded.sectionBase != null)
                                {
                                    _typePosElement = App.Geometry.GeometryMath.DominantAxis(placeAdded.rvtStartPoint, placeAdded.rvtEndPoint);
                                    // Members whose direction type is not 2 are measured by their
                                    // footprint crossing the reference element. Type-2 members use
                                    // their own section width, or the diameter for a circular
                                    // section.
                                    if (_typePosElement != 2)
                                    {
                                        _width = GetCrossWidth(a, placeAdded);
                                    }
                                    else if (placeAdded.sectionBase.type != REX.Common.Geometry.REXSectionType.Circle)
                                    {
                                        _width = GetSectionWidth(placeAdded.sectionBase);
                                    }
                                    else
                                        _width = (placeAdded.sectionBase.Dimens.rad * 2);
                                    // Only members that match placeElement count, and the result
                                    // is the largest width found, or 0 when none qualify.
                                    if (maxSizeElement < _width)
                                        maxSizeElement = _width;
                                }
                            }
                        }
                    return maxSizeElement;
                }

                /// <summary>
                /// Выдает ширину контура сечения
                /// </summary>
                /// <param name="a"></param>
                /// <returns></returns>
                private double GetSectionWidth(ParamSection a)
                {
                    if (a != null)
                    {
                        // КЕ элемента со всех сторон представляется к контуре
                        XYZArray ppArray = App.Geometry.GeometryMath.BoundingBox(a.rvtContourFaceCoord);
                        // Reading indices 0 and 1 assumes a non-empty bounding box holds two
                        // corner points. The width is the difference of their X values, so it is
                        // measured along the global X axis, not along the section's own axes.
                        if (ppArray.Size != 0)
                        {
                            XYZ p01 = ppArray[0];
                            XYZ p02 = ppArray[1];
                            return Math.Abs(p01.X - p02.X);
                        }
                    }
                    return 0;
                }

                /// <summary>
                /// Ширина в плане рамки с поперечными буквами ((-|-))
                /// </summary>
                /// <param name="a">Элемент для которого должен быть найден контур железобетонного элемента по краю ЭОК</param>
                /// <param name="b">Элемент по которому определяется ширина</param>
                /// <returns></returns>
                private double GetCrossWidth(REXElement a, REXElement b)
                {
                    // The reference element contributes its width b, and the crossing element
                    // contributes its height h. Both must have a non-null sectionBase.
                    double sizeWidth = a.sectionBase.Dimens.b;
                    double sizeHigh = b.sectionBase.Dimens.h;
                    XYZ pntA01 = a.rvtStartPoint;
                    XYZ pntA02 = a.rvtEndPoint;
                    XYZ pntB01 = b.rvtStartPoint;
                    XYZ pntB02 = b.rvtEndPoint;
                    // Both axes are projected to Z = 0 so the intersections are computed in plan.
                    // The Z assignments act on the XYZ values read from the elements.
                    pntA01.Z = 0;
                    pntA02.Z = 0;
                    pntB01.Z = 0;
                    pntB02.Z = 0;

                    XYZ vPriviosePlpeendA = App.Geometry.GeometryMath.Normalize(App.Geometry.GeometryMath.Subtract(pntA02, pntA01));
                    // Rotating the axis direction by a quarter turn gives its plan normal. The two
                    // edge lines of element a lie at ±b/2 along this normal.
                    vPriviosePlpeendA = App.Geometry.GeometryMath.RotateZ(vPriviosePlpeendA, Math.PI / 2);
                    pntA01 = App.Geometry.GeometryMath.Add(pntA01, App.Geometry.GeometryMath.Scale(vPriviosePlpeendA, sizeWidth / 2));
                    pntA02 = App.Geometry.GeometryMath.Add(pntA02, App.Geometry.GeometryMath.Scale(vPriviosePlpeendA, sizeWidth / 2));

                    // The normal is flipped, and stepping a full width b from the first edge
                    // reaches the opposite edge.
                    vPriviosePlpeendA = App.Geometry.GeometryMath.RotateZ(vPriviosePlpeendA, Math.PI);
                    XYZ pntA11 = App.Geometry.GeometryMath.Add(pntA01, App.Geometry.GeometryMath.Scale(vPriviosePlpeendA,sizeWidth));
                    XYZ pntA12 = App.Geometry.GeometryMath.Add(pntA02, App.Geometry.GeometryMath.Scale(vPriviosePlpeendA,sizeWidth));
                    XYZ pntCor01 = new XYZ();
                    XYZ pntCor02 = new XYZ();


                    // Element b's axis is intersected with both edges of a, and both lines are
                    // treated as unbounded. This gives the two points where b's centreline crosses
                    // a's strip.
                    App.Geometry.GeometryMath.IntersectLines(pntB01, pntB02, pntA01, pntA02, false, out pntCor01);
                    App.Geometry.GeometryMath.IntersectLines(pntB01, pntB02, pntA11, pntA12, false, out pntCor02);

                    vPriviosePlpeendA = App.Geometry.GeometryMath.Normalize(App.Geometry.GeometryMath.Subtract(pntCor02, pntCor01));
                    // The normal to the segment between the crossings is used to widen b's
                    // centreline by its height h, half to each side.
                    vPriviosePlpeendA = App.Geometry.GeometryMath.RotateZ(vPriviosePlpeendA, Math.PI / 2);

                    pntB01 = App.Geometry.GeometryMath.Add(pntCor01, App.Geometry.GeometryMath.Scale(vPriviosePlpeendA, sizeHigh / 2));
                    pntB02 = App.Geometry.GeometryMath.Add(pntCor02, App.Geometry.GeometryMath.Scale(vPriviosePlpeendA, sizeHigh / 2));
                    vPriviosePlpeendA = App.Geometry.GeometryMath.RotateZ(vPriviosePlpeendA, Math.PI);

                    XYZ pntB03 = App.Geometry.GeometryMath.Add(pntB01, App.Geometry.GeometryMath.Scale(vPriviosePlpeendA, sizeHigh));
                    XYZ pntB04 = App.Geometry.GeometryMath.Add(pntB02, App.Geometry.GeometryMath.Scale(vPriviosePlpeendA, sizeHigh));

                    // The four corners outline the piece of b that lies over a. The result is the
                    // X span of that piece's bounding box, measured along global X.
                    XYZArray pArray = new XYZArray();
                    pArray.Append(pntB01);
                    pArray.Append(pntB03);
                    pArray.Append(pntB02);
                    pArray.Append(pntB04);
                    XYZArray cordirnata = App.Geometry.GeometryMath.BoundingBox(pArray);
                    // Example: a strip 0.3 wide along Y, crossed by a member running along X with
                    // h 0.4, gives crossings 0.3 apart on X. The corners then span 0.3 on X, so
                    // the width returned is 0.3.
                    return (cordirnata[1].X - cordirnata[0].X);
                }


                #endregion

            }

    }
}
