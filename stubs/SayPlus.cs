// Stand-in for the SayPlus extension of Small Basic: only the member that the editor calls.
using System.Drawing;
using System.Windows.Forms;
using Stubs;

namespace SayPlus
{
    public static class SPResolution
    {
        public static void CenterGraphicsWindow()
        {
            Form window = Host.Current;
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            window.Location = new Point((screen.Width - window.Width) / 2, (screen.Height - window.Height) / 2);
        }
    }
}
