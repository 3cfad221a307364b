using System;

namespace RebarHooks
{
    /// <summary>
    /// Крюк арматурного стержня.
    /// </summary>
    internal class RebarHook : FamilyNaming.FamilyName
    { 
        /// <summary>
        /// Угол наклона рабочей части крюка в радианах. [рад]
        /// </summary>
        private double angle;

        /// <summary>
        /// Удлинение стержня на крюке.
        /// </summary>
        private double lengthExtension;

        /// <summary>
        /// Конструктор по умолчанию.
        /// </summary>
        public RebarHook()
        {
            this.Reset();
        }

        /// <summary>
        /// Копирующий конструктор.
        /// </summary>
        public RebarHook(RebarHook Hook)
        {
            this.SetFamilyName(Hook.GetFamilyName());
            // Copies through the getters, so the new hook keeps the source's angle in radians
            // unchanged.
            this.angle = Hook.GetAngle();
            this.lengthExtension = Hook.GetLength();
        }

        /// <summary>
        /// Конструктор с параметрами.
        /// </summary>
        /// <param name="name">Имя крюка</param>
        /// <param name="angle">Угол в радианах</param>
        /// <param name="lenFactory">Удлинение стержня</param>
        public RebarHook(string name, double angle, double lenFactory)
        {
            this.SetFamilyName(name);
            this.angle = angle;
            this.lengthExtension = lenFactory;
        }

        /// <summary>
        /// Конструктор с параметрами.
        /// </summary>
        /// <param name="name">Имя крюка</param>
        /// <param name="angle">Угол в градусах</param>
        /// <param name="lenFactory">Удлинение стержня</param>
        public RebarHook(string name, int angle, double lenFactory)
        {
            this.SetFamilyName(name);
            // The int overload takes degrees and converts them, e.g. 135 becomes 135 * PI / 180 ≈
            // 2.356 rad; an integer literal selects this overload, not the radians one.
            this.angle = ((double)angle) * System.Math.PI / 180;
            this.lengthExtension = lenFactory;
        }

        /// <summary>
        /// Сброс параметров.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            this.angle = 0;
            this.lengthExtension = 0;
        }

        /// <summary>
        /// Угол наклона хвостовика в радианах.
        /// </summary>
        public double GetAngle()
        {
            return this.angle;
        }

        /// <summary>
        /// Угол наклона хвостовика в радианах.
        /// </summary>
        public void SetAngle(double value)
        {
            this.angle = value;
        }

        /// <summary>
        /// Удлинение стержня для крюка.
        /// </summary>
        public double GetLength()
        {
            return this.lengthExtension;
        }

        /// <summary>
        /// Удлинение стержня для крюка.
        /// </summary>
        public void SetLength(double value)
        {
            this.lengthExtension = value;
        }

        /// <summary>
        /// Two hooks are equal when their family names compare equal and both angle and extension
        /// differ by no more than 1e-5; two null references are equal, and one null with one
        /// non-null is not.
        /// </summary>
        public static bool operator==(RebarHook a, RebarHook b)
        {
            // Casting to object forces reference comparison, because a plain null check on
            // RebarHook would call this operator again without end.
            if ((object)a != null && (object)b != null)
            { 
                // The casts make this comparison use the base type's operators on the names;
                // comparing as RebarHook here would recurse back into this operator.
                if ((FamilyNaming.FamilyName)a != (FamilyNaming.FamilyName)b)
                    return false;
                // Angles are in radians, so 1e-5 is roughly 0.0006 degrees; a hook built from 90
                // in degrees and one built from Math.PI / 2 compare equal.
                if (System.Math.Abs(a.angle - b.angle) > 1e-5)
                    return false;
                if (System.Math.Abs(a.lengthExtension - b.lengthExtension) > 1e-5)
                    return false;
            }
            if ((object)a == null && (object)b != null)
                return false;
            if ((object)a != null && (object)b == null)
                return false;

            return true;
        }

        /// <summary>
        /// Defined as the exact negation of ==, so the same tolerance and null rules apply.
        /// </summary>
        public static bool operator!=(RebarHook a, RebarHook b)
        {
            if (a == b)
                return false;
            return true;
        }
   

    }
}
