// Stand-in for the detailing program (not the real program): the root object of one running
// detailing program. The start hands it to a part (framework context object "RCadRoot", or
// CreateObject by its ProgId); the part asks it for the detailing kernel and for the CAD side,
// draws, and the start then calls WriteDrawing to write what was drawn.
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using DrasaRex;

namespace Detailing.Stub
{
    [ProgId("RCad1")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DetailingApplication : SelrozoCad
    {
        public DetailingApplication()
        {
            Drawing = new Drawing();
            Settings = Settings.Load();
            Cad = new CadApplication(this);
            Kernel = new Kernel(this);
            Current = this;
        }

        /// <summary>The application created last in this process.</summary>
        public static DetailingApplication Current { get; private set; }

        /// <summary>Everything drawn so far.</summary>
        public Drawing Drawing { get; }

        internal Settings Settings { get; }
        internal CadApplication Cad { get; }
        internal Kernel Kernel { get; }

        public SelrozoRcad GetRcad()
        {
            return Kernel;
        }

        public SelrozoAutoCAD GetAutoCAD()
        {
            return Cad;
        }

        /// <summary>
        /// Writes the drawing to a text file: the layers used, then one line per entity with its
        /// kind, id, layer, colour, coordinates and text.
        /// </summary>
        public void WriteDrawing(string path)
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            using (StreamWriter w = new StreamWriter(path, false, new UTF8Encoding(false)))
                Drawing.Write(w);
        }
    }
}
