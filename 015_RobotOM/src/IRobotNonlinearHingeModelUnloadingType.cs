/*
 * Four unloading kinds numbered 1 to 4, exchanged with native code as integers.
 */
#pragma warning disable 1591

namespace RobotOM
{
    public enum IRobotNonlinearHingeModelUnloadingType
    {
        I_NHMUT_ELASTIC = 1,
        I_NHMUT_PLASTIC = 2,
        I_NHMUT_DAMAGE = 3,
        I_NHMUT_MIXED = 4,
    }
}
