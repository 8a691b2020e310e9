/*
 * Picks the mode at startup: with no arguments it shows MainForm with visual styles enabled, and
 * otherwise it passes every argument to CmdLineApplication.Run.
 */
using System;
using System.Windows.Forms;

namespace TZ_Gen_Boot
{
    static class Program
    {
        /// <summary>
        /// 引数なし : メインウィンドウ, 引数あり : コマンドライン (config_file input_file output_file)
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Application.EnableVisualStyles();
                Application.Run(new MainForm());
            }
            else
            {
                new CmdLineApplication().Run(args);
            }
        }
    }
}
