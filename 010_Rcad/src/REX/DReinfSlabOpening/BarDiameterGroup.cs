using System.Collections.Generic;

namespace REX.DReinfSlabOpening
{
    /// <summary>
    /// The steel of a bar type (its material's name).
    /// </summary>
    internal class BarSteel
    {
        private string name;

        public BarSteel(string name)
        {
            this.name = name ?? "";
        }

        public string GetName()
        {
            return name;
        }

        public void SetName(string name)
        {
            this.name = name;
        }
    }

    /// <summary>
    /// Bend diameters (bar, hook, stirrup) of a bar type with its steel.
    /// </summary>
    internal class BarBend
    {
        private double bendDiameter;
        private double hookBendDiameter;
        private double stirrupBendDiameter;
        private BarSteel steel;

        public BarBend(double bendDiameter, double hookBendDiameter, double stirrupBendDiameter, BarSteel steel)
        {
            this.bendDiameter = bendDiameter;
            this.hookBendDiameter = hookBendDiameter;
            this.stirrupBendDiameter = stirrupBendDiameter;
            this.steel = steel;
        }

        public BarSteel GetBar()
        {
            return steel;
        }

        public double GetBendDiameter()
        {
            return bendDiameter;
        }

        public double GetHookBendDiameter()
        {
            return hookBendDiameter;
        }

        public double GetStirrupBendDiameter()
        {
            return stirrupBendDiameter;
        }
    }

    /// <summary>
    /// A bar type offered in the dialog: its name and diameter with the bends and steels it comes
    /// in.
    /// </summary>
    internal class BarDiameterGroup
    {
        private string name;
        private double diameter;
        private List<BarBend> items = new List<BarBend>();

        public BarDiameterGroup()
            : this("", 0.0, null)
        {
        }

        public BarDiameterGroup(string name, double diameter, BarBend bend)
        {
            this.name = name ?? "";
            this.diameter = diameter;
            if (bend != null)
            {
                items.Add(bend);
            }
        }

        public string GetName()
        {
            return name;
        }

        public double GetDiameter()
        {
            return diameter;
        }

        public int GetItemCount()
        {
            return items.Count;
        }

        public BarBend GetItem(int index)
        {
            return items[index];
        }
    }
}
