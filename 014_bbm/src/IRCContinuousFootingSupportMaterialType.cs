/*
 * Names two support materials, concrete as 1 and masonry as 2. Zero matches neither.
 */
namespace bbm {
  public enum IRCContinuousFootingSupportMaterialType {
    
    I_RC_CF_SUPP_CONCRETE = 1,
    
    I_RC_CF_SUPP_MASONRY = 2,
  }
}
