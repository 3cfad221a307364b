/*
 * Three model kinds numbered 1 to 3, sent to native code as integers.
 */
#pragma warning disable 1591

namespace RobotOM
{
    public enum IRobotNonlinearHingeModelType
    {
        I_NHMT_FORCE_DISPLACEMENT = 1,
        I_NHMT_MOMENT_ROTATION = 2,
        I_NHMT_STRESS_PAIN = 3,
    }
}
