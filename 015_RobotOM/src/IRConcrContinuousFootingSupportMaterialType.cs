/*
 * Material kinds for MaterialType; 0 names no member.
 */
namespace RobotOM {
    
    public enum IRConcrContinuousFootingSupportMaterialType : int {
        
        I_BSM_CFOOT_SUPPORT_CONCRETE = 1,
        
        I_BSM_CFOOT_SUPPORT_MASONRY = 2,
    }
}
