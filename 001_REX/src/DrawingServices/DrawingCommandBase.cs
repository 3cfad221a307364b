using REX.Common;

namespace DrawingServices
{
    /// <summary>
    /// A drawing job for the detailing program; DrawingService.Run calls Draw once the drawing
    /// is ready.
    /// </summary>
    internal abstract class DrawingCommandBase
    {
        protected REXExtensionObject extension;

        protected DrawingCommandBase(REXExtensionObject ext)
        {
            extension = ext;
        }

        public abstract void Draw();
    }
}
