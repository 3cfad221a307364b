using System;

namespace Robotics.Materials
{
    /// <summary>
    /// Name and identification of a bar material (the name the CAD host's bar type gives its
    /// material, a code, a grade, a factor) and the status of the values. Base of the material
    /// kinds the pages list.
    /// </summary>
    class HookNameInfo
    {
        private string name;
        private string code;
        private string grade;
        private double factor;

        public App.Status.Codes.StatusCode Status;

        public HookNameInfo()
        {
            ResetValues();
        }

        public virtual void ResetValues()
        {
            name = "";
            code = "";
            grade = "";
            factor = 0.0;
            Status = default(App.Status.Codes.StatusCode);
        }

        public string GetName() { return name; }

        public void SetName(string value) { name = value ?? ""; }

        public string GetCode() { return code; }

        public void SetCode(string value) { code = value ?? ""; }

        public string GetGrade() { return grade; }

        public void SetGrade(string value) { grade = value ?? ""; }

        public double GetFactor() { return factor; }

        public void SetFactor(double value) { factor = value; }

        /// <summary>Same name, code and grade, and factors within 1e-05. Two nulls are equal.</summary>
        public static bool operator ==(HookNameInfo a, HookNameInfo b)
        {
            if ((object)a != null && (object)b != null)
            {
                return a.name == b.name && a.code == b.code && a.grade == b.grade && Math.Abs(a.factor - b.factor) <= 1e-05;
            }
            return (object)a == null && (object)b == null;
        }

        public static bool operator !=(HookNameInfo a, HookNameInfo b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj as HookNameInfo;
        }

        public override int GetHashCode()
        {
            return name.GetHashCode();
        }
    }
}
