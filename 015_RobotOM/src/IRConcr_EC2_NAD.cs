/*
 * Selects an EC2 national application document by a fixed numeric code, not by position. The
 * values mix hex and decimal and are not in member order: Dutch is 0x2c2 (706), Belgian is 0x2c3
 * (707), French is 710, German is 0x2c8 (712), Italian is 0x2ca (714) and Finnish is 716. Casting
 * a small index to this type therefore gives no named member.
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

    public enum IRConcr_EC2_NAD
    {
        I_CEC2NAD_BELGIAN = 0x2c3,
        I_CEC2NAD_DUTCH = 0x2c2,
        I_CEC2NAD_FINNISH = 716,
        I_CEC2NAD_FRENCH = 710,
        I_CEC2NAD_GERMAN = 0x2c8,
        I_CEC2NAD_ITALIAN = 0x2ca
    }
}
