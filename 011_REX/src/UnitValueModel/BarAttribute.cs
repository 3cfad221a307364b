/*
 * Value type holding a name, a symbol and an amount. Its equality compares the amount within a
 * tolerance and the two strings exactly, and Equals routes through the == operator.
 */
namespace UnitValueModel
{
    internal struct BarAttribute
    {
        private string name;
        private string symbol;
        private double amount;

        #region properties
        public string GetName()
        {
            return name;
        }
        internal void SetName(string newName)
        {
            name = newName;
        }
        public string GetSymbol()
        {
            return symbol;
        }
        internal void SetSymbol(string newSymbol)
        {
            symbol = newSymbol;
        }
        public double GetValue()
        {
            return amount;
        }
        internal void SetValue(double newValue)
        {
            amount = newValue;
        }
        #endregion properties

        /// <summary>
        /// The amounts must differ by strictly less than 0.002, so 1.000 and 1.0015 are equal but
        /// 1.000 and 1.002 are not. The tolerance is not transitive: 1.000 equals 1.0015 and 1.0015
        /// equals 1.003, yet 1.000 does not equal 1.003.
        /// </summary>
        public static bool operator ==(BarAttribute a, BarAttribute b)
        {
            double delta = 0.002;

            if (!object.ReferenceEquals(a, null) && !object.ReferenceEquals(b, null) &&
                System.Math.Abs(b.GetValue() - a.GetValue()) < delta &&
                b.GetSymbol() == a.GetSymbol() &&
                b.GetName() == a.GetName())
                return true;
            return false;
        }

        public static bool operator !=(BarAttribute a, BarAttribute b)
        {
            return (ReferenceEquals(a, null) || ReferenceEquals(b, null) || (!(a == b)));
        }

        /// <summary>
        /// A null or non-BarAttribute argument makes the unboxing throw, and the catch turns that
        /// into false.
        /// </summary>
        public override bool Equals(object a)
        {

            BarAttribute obj = new BarAttribute();

            try
            {

                //Cast the sender to new type
                obj = (BarAttribute)a;
            }
            catch
            {
                //Cast failed, return false
                return false;
            }
            return (this == obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
