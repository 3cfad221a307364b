namespace FrameSectionExtraction
{
    /// <summary>Receives a message of the section extraction and its level.</summary>
    internal delegate void MessageHandler(string message, Autodesk.REX.Common.REXErrorLevel level);
}
