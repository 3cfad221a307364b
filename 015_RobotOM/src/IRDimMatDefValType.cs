/*
 * Numbers the double-valued keys that IRDimMatDef.WriteValue and ReadValue take. The values run
 * from 1 to 20 with no gaps and none is 0, so default(IRDimMatDefValType) names no member.
 */
namespace RobotOM
{
    public enum IRDimMatDefValType
    {
        
        I_DMDVT_CS = 1,
        
        I_DMDVT_E = 2,
        
        I_DMDVT_G = 3,
        
        I_DMDVT_RE = 4,
        
        I_DMDVT_RE_AX_COMR = 5,
        
        I_DMDVT_NU = 6,
        
        I_DMDVT_FU = 7,
        
        I_DMDVT_LX = 8,
        
        I_DMDVT_RO = 9,
        
        I_DMDVT_RT = 10,
        
        I_DMDVT_E_5 = 11,
        
        I_DMDVT_TRANS = 12,
        
        I_DMDVT_PN_E_TRANS = 13,
        
        I_DMDVT_PN_E_ADITIONAL = 14,
        
        I_DMDVT_RE_BENDING = 15,
        
        I_DMDVT_RE_AX_TENS = 16,
        
        I_DMDVT_RE_TR_TENS = 17,
        
        I_DMDVT_RE_TR_COMPR = 18,
        
        I_DMDVT_RE_SHEAR = 19,
        
        I_DMDVT_DAMPCOEF = 20,
    }
}
