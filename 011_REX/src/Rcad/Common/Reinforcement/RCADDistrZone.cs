namespace Rcad.Common.Reinforcement
{
    /// <summary>
    /// Структура: определяет параметры распределения стержней по ручной раскладке
    /// </summary>
    public struct RCADDistrZone
    {
        /// <summary>
        /// Positions along the distribution run; nBar counts bars per set and is a separate value
        /// from a total.
        /// </summary>
        public double   dEnd;           // Конечная позиция расстановки
        public int      nBar;           // Кол-во стержней в комплекте
        public double   dSpace;         // Шаг стержней
        public double   dOffsetBeg;     // Смещение матрицы в начале расстановки
        public double   dOffsetEnd;     // Смещение матрицы в конце расстановки
        /// <summary>
        /// Only the values 0, -1 and 1 are described for this field.
        /// </summary>
        public int      iShowLine;      // Режим показа солидов : 0 - по- умолчанию, -1 - не показывать, 1 - "синий" каркас
    }   // Конец структуры RCADDistrZone
}
