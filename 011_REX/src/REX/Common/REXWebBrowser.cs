/*
 * Navigates a Windows Forms WebBrowser to a stored URL from a worker thread. Callers set Browser
 * and URL before calling Start. StartThread then either calls NavigateBrowser directly or passes
 * it through Browser.Invoke, which blocks the worker until the browser's own thread has run it.
 */
namespace REX.Common
{
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Start runs on a new STA thread, and Navigate is marshalled to the thread that created Browser
    /// when needed.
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
            this.ThreadRef.SetApartmentState(System.Threading.ApartmentState.STA);
            this.ThreadRef.Start();
        }

        public void StartThread()
        {
            if (this.Browser.InvokeRequired)
            {
                this.Browser.Invoke(new MethodInvoker(this.NavigateBrowser));
            }
            else
            {
                this.NavigateBrowser();
            }
        }

        private void NavigateBrowser()
        {
            this.Browser.Navigate(this.URL);
        }
    }
}
