// Starts the stand-in camera service of CameraService.cs: elsarensdk [PORT], 5001 when no port is given.
using System;
using System.Threading;

namespace ElsaRenSdkStub
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5001;
            new CameraService(port).Start();
            Console.WriteLine("stand-in camera service on http://127.0.0.1:{0}/", port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
