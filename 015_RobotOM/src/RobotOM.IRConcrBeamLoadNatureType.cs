/*
 * Numbers the five values that both loads' Nature property uses, 1 to 5, with no member at 0.
 */
namespace RobotOM
{
    public enum IRConcrBeamLoadNatureType
    {
        
        I_BLN_BEAM_NATURE_DEAD = 1,
        
        I_BLN_BEAM_NATURE_LIVE = 2,
        
        I_BLN_BEAM_NATURE_WIND = 3,
        
        I_BLN_BEAM_NATURE_SNOW = 4,
        
        I_BLN_BEAM_NATURE_SEISMIC = 5,
    }
}
