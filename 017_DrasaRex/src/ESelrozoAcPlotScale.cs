/*
 * Plot scale codes run from 0 to 31 without gaps in declaration order, so each value is the
 * member's position in the list. selrozo_acScaleToFit, at zero, is the default, and there is no
 * _MAX member. For example, casting 16 yields selrozo_ac1_1 and casting 31 yields selrozo_ac100_1.
 * Any int above 31 still casts but has no name, so Enum.IsDefined returns false for it.
 */
namespace DrasaRex
{
    public enum ESelrozoAcPlotScale
    {
        selrozo_acScaleToFit = 0,
        selrozo_ac1_128in_1ft = 1,
        selrozo_ac1_64in_1ft = 2,
        selrozo_ac1_32in_1ft = 3,
        selrozo_ac1_16in_1ft = 4,
        selrozo_ac3_32in_1ft = 5,
        selrozo_ac1_8in_1ft = 6,
        selrozo_ac3_16in_1ft = 7,
        selrozo_ac1_4in_1ft = 8,
        selrozo_ac3_8in_1ft = 9,
        selrozo_ac1_2in_1ft = 10,
        selrozo_ac3_4in_1ft = 11,
        selrozo_ac1in_1ft = 12,
        selrozo_ac3in_1ft = 13,
        selrozo_ac6in_1ft = 14,
        selrozo_ac1ft_1ft = 15,
        selrozo_ac1_1 = 16,
        selrozo_ac1_2 = 17,
        selrozo_ac1_4 = 18,
        selrozo_ac1_8 = 19,
        selrozo_ac1_10 = 20,
        selrozo_ac1_16 = 21,
        selrozo_ac1_20 = 22,
        selrozo_ac1_30 = 23,
        selrozo_ac1_40 = 24,
        selrozo_ac1_50 = 25,
        selrozo_ac1_100 = 26,
        selrozo_ac2_1 = 27,
        selrozo_ac4_1 = 28,
        selrozo_ac8_1 = 29,
        selrozo_ac10_1 = 30,
        selrozo_ac100_1 = 31,
    }
}
