/*
 * Extends HookNameInfo with four physical values and defines value equality. Two materials are
 * equal when their base parts match under HookNameInfo's comparison and each value agrees within
 * 1e-05. The copy constructor copies the base accessors and the fields one by one.
 */
using System;

namespace Robotics.Materials
{
    class Material2 : HookNameInfo
    {
        /***** NOTICES *****/

        public double Thickness;

        public double Stiffness;

        public double Damping;

        public double Roughness;

        /***** METHODES *****/

        public Material2()
            : base()
        {
            ResetValues();
            Status = default(App.Status.Codes.StatusCode);
            Thickness = 0.0;
            Stiffness = 0.0;
            Damping = 0.0;
            // These are set after ResetValues, so a new material starts with roughness 0.02 and
            // factor 0.20. A later ResetValues call sets roughness to 0.0.
            Roughness = 0.02;
            SetFactor(0.20);
        }

        public Material2(Material2 Material)
        {
            // A null source leaves every field at its type default, so Roughness is 0.0 here
            // rather than the 0.02 that the parameterless constructor gives.
            if (null != Material)
            {
                Damping = Material.Damping;
                Roughness = Material.Roughness;
                SetCode(Material.GetCode());
                SetFactor(Material.GetFactor());
                Stiffness = Material.Stiffness;
                SetGrade(Material.GetGrade());
                Status = Material.Status;
                SetName(Material.GetName());
                Thickness = Material.Thickness;
            }
        }

        public override void ResetValues()
        {
            base.ResetValues();

            Thickness = 0.0;
            Stiffness = 0.0;
            Damping = 0.0;
            Roughness = 0.0;
        }

        public static bool operator ==(Material2 a, Material2 b)
        {
            // Two null materials are equal, and exactly one null makes them unequal. A gap of
            // exactly 1e-05 still passes, because only a larger gap fails. For example, a gap of
            // 0.000005 passes and 0.00002 fails.
            if ((object)a != null && (object)b != null)
            {
                //base
                if ((HookNameInfo)a != (HookNameInfo)b)
                    return false;

                //notices
                if (Math.Abs(a.Roughness - b.Roughness) > 1e-05)
                    return false;
                if (Math.Abs(a.Damping - b.Damping) > 1e-05)
                    return false;
                if (Math.Abs(a.Stiffness - b.Stiffness) > 1e-05)
                    return false;
                if (Math.Abs(a.Thickness - b.Thickness) > 1e-05)
                    return false;
            }
            if ((object)a == null && (object)b != null)
                return false;
            if ((object)a != null && (object)b == null)
                return false;

            return true;
        }

        public static bool operator !=(Material2 a, Material2 b)
        {
            if (a == b)
                return false;
            return true;
        }
    }
}
