using System.Collections.Generic;

namespace Rcad.Common.Reinforcement
{
    /// <summary>
    /// Параметры обозначения, которые хранятся в SortedList в ReinforcementData.
    /// </summary>
    public class DescParam
    {
        /// <summary>
        /// Флаг наличия диаметра.
        /// </summary>
        public bool bHaveDiameter;

        /// <summary>
        /// Флаг наличия количества.
        /// </summary>
        public bool bHaveBarNum;

        /// <summary>
        /// Флаг наличия шага.
        /// </summary>
        public bool bHaveSpace;

        /// <summary>
        /// Флаг наличия длины.
        /// </summary>
        public bool bHaveLength;

        /// <summary>
        /// Флаг наличия стали.
        /// </summary>
        public bool bHaveSteel;

        /// <summary>
        /// Флаг наличия формы.
        /// </summary>
        public bool bHaveShape;

        /// <summary>
        /// Флаг наличия комментария.
        /// </summary>
        public bool bHaveComment;

        /// <summary>
        /// Диаметр стержня
        /// </summary>
        public double dDiameter;

        /// <summary>
        /// Толщина слоя бетона
        /// </summary>
        public double dSpace;

        /// <summary>
        /// Кол-во стержней в комплекте
        /// </summary>
        public int iBarNum;

        /// <summary>
        /// Флаг установки значения поля "количество стержней в комплекте"
        /// </summary>
        public bool bForceBarNum;

        /// <summary>
        /// Комментарий к обозначению
        /// </summary>
        public string sComment;

        /// <summary>
        /// Флаг обозначения как фальшивого (ведомости формы по стержням укороченным, перевёрнутым)
        /// </summary>
        public bool bFalseDescription;

        /// <summary>
        /// Идентификатор формы
        /// </summary>
        public long ID;

        /// <summary>
        /// Флаг установки номера позиции
        /// </summary>
        public bool bPositionCount;

        /// <summary>
        /// Номер позиции
        /// </summary>
        public int iPositionNum;

        /// <summary>
        /// Позиция текста
        /// </summary>
        public int iTabTextPosition;

        /// <summary>
        /// Положение стержня внахлёст
        /// </summary>
        public int iLapBarSegment;

        /// <summary>
        /// Длина стержня
        /// </summary>
        public double dBarLength;

        /// <summary>
        /// Ссылка на систему Rcad
        /// </summary>
        private RCADSystem          rcadSystem;

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="_sys">Ссылка на систему Rcad</param>
        internal DescParam( RCADSystem _sys) {  rcadSystem = _sys; }
    }   // Конец класса DescParam
}
