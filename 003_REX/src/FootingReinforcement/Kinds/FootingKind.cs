namespace FootingReinforcement
{
    /// <summary>
    /// Kind of continuous footing, by the shape of its cross-section (stepped, rectangular or
    /// tapered) and by the wall standing on it (none, a wall of other section, a rectangular
    /// wall). The pages name the same kinds by shape and by picture number.
    /// </summary>
    internal enum FootingKind
    {
        ConstantNoWall = 0,
        DoubleRectangular = ConstantNoWall,
        Type22A = ConstantNoWall,
        ConstantTrapezoidWall = 1,
        DoubleRectangularStepped = ConstantTrapezoidWall,
        Type22B = ConstantTrapezoidWall,
        ConstantWall = 2,
        DoubleRectangularWall = ConstantWall,
        Type21 = ConstantWall,

        VariableNoWall = 3,
        Rectangular = VariableNoWall,
        Type12A = VariableNoWall,
        VariableTrapezoidWall = 4,
        RectangularStepped = VariableTrapezoidWall,
        Type12B = VariableTrapezoidWall,
        VariableWall = 5,
        RectangularWall = VariableWall,
        Type11 = VariableWall,

        ArcNoWall = 6,
        Trapezoidal = ArcNoWall,
        Type32A = ArcNoWall,
        ArcTrapezoidWall = 7,
        TrapezoidalStepped = ArcTrapezoidWall,
        Type32B = ArcTrapezoidWall,
        ArcWall = 8,
        TrapezoidalWall = ArcWall,
        Type31 = ArcWall,

        NotReinforced = 9
    }
}
