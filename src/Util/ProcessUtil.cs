using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;

namespace EvdaRen.ElsaRenSDK.CameraArea.Util
{
    class ProcessUtil
    {
        /// <summary>
        /// 查找指定名称的进程在候选端口中监听的端口
        /// </summary>
        /// <param name="processName">进程名称（不含 .exe）</param>
        /// <param name="ports">候选端口，按此顺序返回</param>
        /// <returns>该进程监听的端口；进程不存在时为 null</returns>
        public static int[] GetProcessNamePorts(string processName, int[] ports)
        {
            var pids = Process.GetProcessesByName(processName).Select(p => p.Id).ToList();
            if (pids.Count == 0)
            {
                return null;
            }
            // Windows 下由 netstat 得到端口所属进程；其他系统无法对应进程，取该进程运行时正在监听的端口
            var listening = Environment.OSVersion.Platform == PlatformID.Win32NT
                ? GetListeningPorts(pids)
                : IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Select(ep => ep.Port);
            return ports.Intersect(listening).ToArray();
        }

        /// <summary>
        /// 读取 netstat -ano 中各进程正在监听的 TCP 端口
        /// </summary>
        private static IEnumerable<int> GetListeningPorts(List<int> pids)
        {
            var netstat = Process.Start(new ProcessStartInfo("netstat", "-ano -p TCP")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true,
            });
            var ports = new List<int>();
            string line;
            while ((line = netstat.StandardOutput.ReadLine()) != null)
            {
                // 例如：TCP    0.0.0.0:5001    0.0.0.0:0    LISTENING    1234；监听中的外部地址端口为 0，状态文字随系统语言而变
                var cols = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (cols.Length == 5 && cols[0] == "TCP" && cols[2].EndsWith(":0") && pids.Contains(int.Parse(cols[4])))
                {
                    ports.Add(int.Parse(cols[1].Substring(cols[1].LastIndexOf(':') + 1)));
                }
            }
            netstat.WaitForExit();
            return ports;
        }
    }
}
