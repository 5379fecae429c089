// Stand-in for the SBDebugger extension of Small Basic: hooks of a debugger that is not here.
using Microsoft.SmallBasic.Library;

namespace SBDebugger
{
    public static class SBDebug
    {
        public static void Start() { }
        public static void Break(Primitive position) { }
    }
}
