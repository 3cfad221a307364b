namespace RobotOM
{
    using System;

    using BSTR = System.String;
    using method_result = System.Int32;
    using HRESULT = System.Int32;
    using RBSTR = System.String;
    using VBBOOL = System.Int16;
    using VBREAL = System.Double;

    /// <summary>
    /// Lists the edit window layouts, numbered 1 to 11. The 1-member group is 1 to 3, the 3-member
    /// group is 4 to 7 and the 6-member group is 8 to 11. Only the 3- and 6-member groups have a
    /// WITHFRAMEPAR variant, which is the last value of each group.
    /// </summary>
    public enum IRDimAdjoinServiceEditWndType
    {
        I_DASEWT_WNDTYPE_1MEMBER = 1,
        I_DASEWT_WNDTYPE_1MEMBER_ES2 = 2,
        I_DASEWT_WNDTYPE_1MEMBER_ES3 = 3,
        I_DASEWT_WNDTYPE_3MEMBER = 4,
        I_DASEWT_WNDTYPE_3MEMBER_ES2 = 5,
        I_DASEWT_WNDTYPE_3MEMBER_ES3 = 6,
        I_DASEWT_WNDTYPE_3MEMBER_WITHFRAMEPAR = 7,
        I_DASEWT_WNDTYPE_6MEMBER = 8,
        I_DASEWT_WNDTYPE_6MEMBER_ES2 = 9,
        I_DASEWT_WNDTYPE_6MEMBER_ES3 = 10,
        I_DASEWT_WNDTYPE_6MEMBER_WITHFRAMEPAR = 11
    }
}
