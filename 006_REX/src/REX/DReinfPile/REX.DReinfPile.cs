/*
 * Declares two public enums, each with implicit values 0, 1 and 2.
 */
namespace REX.DReinfPile
{
    public enum TypeShape
    {
        NotDefined,
        Rectangle,
        Circular
    }

    public enum TypeStatus
    {
        InPileCap,
        StandAlone,
        NotRecognized
    }
}
