namespace REX.Common
{
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Navigate runs on a new plain thread that is not STA and has no message loop, so Browser has
    /// to be created and usable from that thread.
    /// </summary>
    public class REXWebBrowser
    {
        public System.Threading.Thread ThreadRef;
        public string URL;
        public System.Windows.Forms.WebBrowser Browser;

        public void Start()
        {
            System.Threading.ThreadStart start = new System.Threading.ThreadStart(this.StartThread);
            this.ThreadRef = new System.Threading.Thread(start);
            this.ThreadRef.Start();
        }

        public void StartThread()
        {
            this.Browser.Navigate(this.URL);
        }
    }
}
