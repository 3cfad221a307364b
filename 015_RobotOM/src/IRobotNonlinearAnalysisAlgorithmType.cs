/*
 * Four algorithm choices numbered 0 to 3; native code receives the numbers, not the names.
 */
#pragma warning disable 1591

namespace RobotOM
{
    public enum IRobotNonlinearAnalysisAlgorithmType
    {
        I_NAAT_INCREMENTAL_METHOD = 0,
        I_NAAT_DIRECT_ITERATION_METHOD = 1,
        I_NAAT_ARC_LENGTH_METHOD = 2,
        I_NAAT_PREDICTOR_CORRECTOR_METHOD = 3,
    }
}
