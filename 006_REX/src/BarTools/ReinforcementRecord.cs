namespace BarTools
{
    /// <summary>
    /// One hook type offered in the dialogs: its name, its angle (radians) and its offset.
    /// </summary>
    internal class ReinforcementRecord
    {
        private string name = "";
        private double angle;
        private double offset;

        public ReinforcementRecord()
        {
        }

        public ReinforcementRecord(string name, double angle, double offset)
        {
            this.name = name ?? "";
            this.angle = angle;
            this.offset = offset;
        }

        public string GetName()
        {
            return name;
        }

        public double GetAngle()
        {
            return angle;
        }

        public double GetOffset()
        {
            return offset;
        }
    }
}
