// Stand-in for the resource class that embedded the module maker's separate network
// configuration program, which can't be had here. Only the one member that button3_Click
// (Net_Set, on the Net_Cfg tab that Form1_Load removes) reads; it holds no program.
namespace WindowsFormsApp1
{
    internal static class Resource1
    {
        internal static byte[] EBYTE网络配置工具V5_0 => new byte[0];
    }
}
