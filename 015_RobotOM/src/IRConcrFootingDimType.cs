/*
 * Selects which dimension GetDim and SetDim on the footing geometry read or write. Members run
 * from 1 to 13 with none at 0, so a default-initialized value selects nothing named.
 */
namespace RobotOM {
    
    public enum IRConcrFootingDimType : int {
        
        I_CFDT_FOOT_DIM_A = 1,
        
        I_CFDT_FOOT_DIM_B = 2,
        
        I_CFDT_FOOT_DIM_H1 = 3,
        
        I_CFDT_FOOT_DIM_H2 = 4,
        
        I_CFDT_FOOT_DIM_H3 = 5,
        
        I_CFDT_FOOT_DIM_H4 = 6,
        
        I_CFDT_FOOT_DIM_EX = 7,
        
        I_CFDT_FOOT_DIM_EY = 8,
        
        I_CFDT_FOOT_DIM_AP = 9,
        
        I_CFDT_FOOT_DIM_BP = 10,
        
        I_CFDT_FOOT_DIM_L = 11,
        
        I_CFDT_FOOT_DIM_COL_A = 12,
        
        I_CFDT_FOOT_DIM_COL_B = 13,
    }
}
