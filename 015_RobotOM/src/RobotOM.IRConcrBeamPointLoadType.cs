/*
 * Numbers the five values IRConcrBeamPointLoad.Type is typed as, 1 to 5, so 0 names no member.
 */
namespace RobotOM
{
    public enum IRConcrBeamPointLoadType
    {
        
        I_PLT_BEAM_LOAD_FORCE = 1,
        
        I_PLT_BEAM_LOAD_MOMENT = 2,
        
        I_PLT_BEAM_LOAD_AXIAL_FORCE = 3,
        
        I_PLT_BEAM_LOAD_TORSION_MOMENT = 4,
        
        I_PLT_BEAM_LOAD_UNIFORM_TORSION_MOMENT = 5,
    }
}
