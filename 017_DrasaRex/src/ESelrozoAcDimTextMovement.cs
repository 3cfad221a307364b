namespace DrasaRex
{
    public enum ESelrozoAcDimTextMovement
    {
        /// <summary>
        /// Zero keeps the text on the dimension line.
        /// </summary>
        selrozo_acDimLineWithText = 0,
        selrozo_acMoveTextAddLeader = 1,
        selrozo_acMoveTextNoLeader = 2,
        // Names the parts use for the values above.
        rbctacMoveTextNoLeader = selrozo_acMoveTextNoLeader,
    }
}
