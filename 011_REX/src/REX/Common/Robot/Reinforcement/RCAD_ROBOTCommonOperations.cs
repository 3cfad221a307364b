namespace REX.Common.Robot.Reinforcement
{
    /// <summary>
    /// enum описывающий используемый в роботе код арматуры
    /// </summary>
    public enum eRobotRnfCode
    {
        /// <summary>
        /// Values start at 1.
        /// </summary>
        PN = 1,
        BA = 2,
        BS = 3
    }

    /// <summary>
    /// enum описывающий код формы стержня в робосте
    /// </summary>
    public enum eRobotRnfShapeCode
    {
        /// <summary>
        /// Values start at 1.
        /// </summary>
        ISO = 1,
        ACI_2009 = 2,
        NF = 3,
        BS = 4,
        NS = 5,
        SABS = 6
    }
}
