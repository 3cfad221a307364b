/*
 * Numbers the two values of IRConcrBeamSupport.MaterialType, 1 and 2.
 */
namespace RobotOM
{
    public enum IRConcrBeamSupportMaterialType
    {
        
        I_BSM_BEAM_SUPPORT_CONCRETE = 1,
        
        I_BSM_BEAM_SUPPORT_MASONRY = 2,
    }
}
