namespace DrasaRex
{
    public enum ERbcrBarDrawMode
    {
        rbcrDrawRealDiameter = 0,
    }
}
