/*
 * Names four section types as codes 1 to 4. Zero matches none.
 */
namespace bbm {
  public enum IRCContinuousFootingSectionType {
    
    I_RC_CFOOT_NP = 1,
    
    I_RC_CFOOT_LP = 2,
    
    I_RC_CFOOT_RP = 3,
    
    I_RC_CFOOT_BP = 4,
  }
}
