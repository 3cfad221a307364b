/*
 * Lists PN99 exposure ratings in two overlapping sets. The first nine members carry
 * TypeLibVar(0x40), the hidden flag, and take the values 0 to 8. The X-named members restart at 0,
 * so they share values with the first six.
 */
namespace RobotOM
{
    using System;
    using System.Runtime.InteropServices;

    using BSTR = System.String;
    using method_result = System.Int32;
    using HRESULT = System.Int32;
    using RBSTR = System.String;
    using VBBOOL = System.Int16;
    using VBREAL = System.Double;

    public enum IRConcr_PN99_ExposureRatings
    {
        [TypeLibVar(0x40)]
        I_CPN99ER_1,
        [TypeLibVar(0x40)]
        I_CPN99ER_2A,
        [TypeLibVar(0x40)]
        I_CPN99ER_2B,
        [TypeLibVar(0x40)]
        I_CPN99ER_3,
        [TypeLibVar(0x40)]
        I_CPN99ER_4A,
        [TypeLibVar(0x40)]
        I_CPN99ER_4B,
        [TypeLibVar(0x40)]
        I_CPN99ER_5A,
        [TypeLibVar(0x40)]
        I_CPN99ER_5B,
        [TypeLibVar(0x40)]
        I_CPN99ER_5C,
        /// <summary>
        /// Setting X0 back to 0 makes the numbering overlap. For example, XF1_XF3 is 2, the same as
        /// 2B. A switch cannot hold case labels for both names, and turning 2 back into a name does
        /// not reliably pick either one.
        /// </summary>
        I_CPN99ER_X0 = 0,
        I_CPN99ER_XC1_XC2_XC3_XC4,
        I_CPN99ER_XF1_XF3,
        I_CPN99ER_XD1_XD2_XD3,
        I_CPN99ER_XS1_XS2_XS3,
        I_CPN99ER_XF2_XF4,
        I_CPN99ER_XA1_XA2_XA3
    }
}
