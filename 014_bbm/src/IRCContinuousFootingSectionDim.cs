/*
 * Names ten section dimensions as integer codes 1 to 10. A default-initialized value of zero
 * matches none of them.
 */
namespace bbm {
  public enum IRCContinuousFootingSectionDim {
    
    I_RC_CFOOT_L = 1,
    
    I_RC_CFOOT_H1 = 2,
    
    I_RC_CFOOT_H2 = 3,
    
    I_RC_CFOOT_B = 4,
    
    I_RC_CFOOT_EL1 = 5,
    
    I_RC_CFOOT_ER1 = 6,
    
    I_RC_CFOOT_PL = 7,
    
    I_RC_CFOOT_RL = 8,
    
    I_RC_CFOOT_PR = 9,
    
    I_RC_CFOOT_RR = 10,
  }
}
