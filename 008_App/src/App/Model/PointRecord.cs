/*
 * Plain mutable data holder with five public fields and no methods or validation.
 */
namespace App.Model
{
    internal class PointRecord
    {
        public int Index;
        public int Level;
        public string Label;
        public string Description;
        public double Scale;
    }
}
