/*
 * Two result selectors, 1 and 2; 0 names neither.
 */
namespace RobotOM {
    
    public enum IRConcrFootResultType : int {
        
        I_FRT_FOOT_RES_AX = 1,
        
        I_FRT_FOOT_RES_AY = 2,
    }
}
