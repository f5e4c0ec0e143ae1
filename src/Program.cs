/*
 * Starts the configuration window unless the named mutex shows another copy is already running.
 * Command-line arguments, when present, choose the host and port; otherwise Form1 finds them
 * itself.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using EvdaRen.ElsaRenSDK.CameraArea.Util;

namespace EvdaRen.ElsaRenSDK.CameraArea
{
    static class Program
    {
        /// <summary>
        /// Held in a static field, so the mutex stays referenced and owned for as long as Main
        /// runs.
        /// </summary>
        static Mutex mutex;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool createdNew;
            mutex = new Mutex(true, "EvriZaMtx", out createdNew);
            if (!createdNew)
            {
                MessageBox.Show(null, "有一个和本程序相同的应用程序已经在运行，请不要同时运行多个本程序。" + "\n\n" + "这个程序即将退出。", "识别区域配置", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            // Any argument, even an unknown flag, selects the command-line constructor, where a
            // missing -h or -p arrives as null.
            if (args.Length > 0)
            {
                var commandMap = CommandLine.Parse(args);
                
                String host;
                String port;
                commandMap.TryGetValue("-h", out host);
                commandMap.TryGetValue("-p", out port);
                Console.WriteLine("命令行参数：-h={0} -p={1}", host, port);
                Application.Run(new Form1(commandMap));
                return;
            }

            Application.Run(new Form1());
        }
    }
}
