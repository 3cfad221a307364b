using System;

namespace App.Geometry2
{
    // структура для холда трех значений
    // Width - первое значение
    // Height - второе значение
    // Depth - третье значение
    // Index - для контроля присутствия
    internal struct Dimensions
    {
        /// <summary>
        /// Holds three values; Index is used to check whether the set is present. The default value
        /// of every field is zero.
        /// </summary>
        public double Width;
        public double Height;
        public double Depth;
        public int Index;
    }
}
