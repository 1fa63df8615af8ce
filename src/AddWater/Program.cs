using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
namespace ZalbeRio.AddWater
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Water());
        }
    }
}
