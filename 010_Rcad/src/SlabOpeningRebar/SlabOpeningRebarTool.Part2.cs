namespace SlabOpeningRebar
{
    internal partial class SlabOpeningRebarTool
    {
        /// <summary>
        /// Raised after the bars of each opening are made (OnRun), so a caller can count progress.
        /// </summary>
        public delegate void FinishedHandler();

        /// <summary>
        /// Registers the selected openings again and fills the dialog data from them, as when the
        /// dialog is set up.
        /// </summary>
        public virtual void Refresh()
        {
            this.OnSetDialogs();
        }
    }
}
