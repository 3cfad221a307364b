namespace REX.API.Reinforcement.Parapet
{
    /// <summary>
    /// Section of a parapet.
    /// </summary>
    public enum SectionType
    {
        SectionTypeNull,
        SectionTypeBasic,
        SectionTypeCantilever,
        SectionTypeSlanted,
        SectionTypeSharp
    }
}
