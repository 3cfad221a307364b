/*
 * Lists the five IS2000 environment types, numbered 0 for mild through 4 for most severe, the same
 * layout the BS8110 exposure ratings use.
 */
namespace RobotOM
{
    using System;

    using BSTR = System.String;
    using method_result = System.Int32;
    using HRESULT = System.Int32;
    using RBSTR = System.String;
    using VBBOOL = System.Int16;
    using VBREAL = System.Double;

    public enum IRConcr_IS2000_EnvironmentType
    {
        I_IS2000_ER_MILD,
        I_IS2000_ER_MODERATE,
        I_IS2000_ER_SEVERE,
        I_IS2000_ER_VERY_SEVERE,
        I_IS2000_ER_MOST_SEVERE
    }
}
