/*
 * Names the member slots used as keys in IRDimAdjoinParams. Slots 1 to 6 are the plain numbers,
 * and the SEEK_SEET_TO_BEGIN variants are each offset by 6, so variant 3 is 9. There is no slot 0.
 */
namespace RobotOM
{
    using System;

    using BSTR = System.String;
    using method_result = System.Int32;
    using HRESULT = System.Int32;
    using RBSTR = System.String;
    using VBBOOL = System.Int16;
    using VBREAL = System.Double;

    public enum IRDimAdjoinMembNo
    {
        I_DAMN_NO_1 = 1,
        I_DAMN_NO_2 = 2,
        I_DAMN_NO_3 = 3,
        I_DAMN_NO_4 = 4,
        I_DAMN_NO_5 = 5,
        I_DAMN_NO_6 = 6,
        I_DAMN_SEEK_SEET_TO_BEGIN_1 = 7,
        I_DAMN_SEEK_SEET_TO_BEGIN_2 = 8,
        I_DAMN_SEEK_SEET_TO_BEGIN_3 = 9,
        I_DAMN_SEEK_SEET_TO_BEGIN_4 = 10,
        I_DAMN_SEEK_SEET_TO_BEGIN_5 = 11,
        I_DAMN_SEEK_SEET_TO_BEGIN_6 = 12
    }
}
