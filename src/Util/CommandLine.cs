/*
 * Pairs arguments as flag and value, so "-h x -p 8" maps -h to x and -p to 8. A trailing flag with
 * no value maps to an empty string, and a repeated flag keeps its last value.
 */
using System.Collections.Generic;

namespace EvdaRen.ElsaRenSDK.CameraArea.Util
{
    class CommandLine
    {
        public static Dictionary<string, string> Parse(string [] args)
        {
            Dictionary<string, string> kvs = new Dictionary<string, string>();
            for (int i = 0; i < args.Length; i+=2)
            {
                if(i+1== args.Length)
                {
                    kvs[args[i]] = "";
                    break;
                }
                kvs[args[i]] = args[i+1];
            }
            return kvs;
        }
    }
}
