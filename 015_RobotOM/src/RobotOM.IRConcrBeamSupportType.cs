/*
 * Numbers the three IRConcrBeamSupport.Type values, 1 to 3; 0 names none.
 */
namespace RobotOM
{
    public enum IRConcrBeamSupportType
    {
        
        IBST_BEAM_SUPPORT_PINNED = 1,
        
        IBST_BEAM_SUPPORT_FIXED = 2,
        
        IBST_BEAM_SUPPORT_SWAY = 3,
    }
}
