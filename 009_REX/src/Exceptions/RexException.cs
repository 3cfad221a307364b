using System;

using ErrorCodes;

namespace Exceptions
{
    /// <summary>
    /// Класс исключения для работы алгоритмов расчета и построения
    /// Суть локализации этого исключения в том, чтобы позже, после перехвата обработать более детально - т.е. вывести в поток вывода данных Rex
    /// </summary>
    internal class RexException : Exception
    {
        /// <summary>
        /// Carries the error code so a handler can report the failure in more detail after catching
        /// it; it is UNKNOWN when only a message is given.
        /// </summary>
        public ExportFormat Code;

        /// <summary>
        /// Базовый конструктор
        /// </summary>
        public RexException(string message)
            : base(message)
        {
            Code = default(ExportFormat);
        }

        /// <summary>
        /// Перегрузка базового конструктора
        /// </summary>
        public RexException(ExportFormat errType)
        {
            // This overload passes no message, so Message is the default text of Exception.
            Code = errType;
        }

        /// <summary>
        /// Перегрузка базового конструктора
        /// </summary>
        public RexException(string message, ExportFormat errType)
            : base(message)
        {
            Code = errType;
        }
    }
}
