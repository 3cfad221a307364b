/*
 * Numbers the six values IRConcrBeamLinearLoad.Type is typed as, 1 to 6, so
 * default(IRConcrBeamLinearLoadType), which is 0, names no member.
 */
namespace RobotOM
{
    public enum IRConcrBeamLinearLoadType
    {
        
        I_LLT_BEAM_LOAD_SELF_WEIGHT = 1,
        
        I_LLT_BEAM_LOAD_UNIFORM = 2,
        
        I_LLT_BEAM_LOAD_CONTINUOUS = 3,
        
        I_LLT_BEAM_LOAD_TRAPEZOIDAL1 = 4,
        
        I_LLT_BEAM_LOAD_TRAPEZOIDAL2 = 5,
        
        I_LLT_BEAM_LOAD_TRAPEZOIDAL3 = 6,
    }
}
