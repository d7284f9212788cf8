// Stand-in for the game's server (not rebuilt): command line, e.g. mono GameServer.exe --http 8080 --tcp 9000 --content <folder> --resource-version 3054
using System;
using System.Threading;

namespace LocalServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int http = 8080, tcp = 9000;
            string content = null;
            uint version = ConstTable.CurrentVersion, code = ConstTable.CodeVersion;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    switch (args[i])
                    {
                        case "--http": http = int.Parse(args[++i]); break;
                        case "--tcp": tcp = int.Parse(args[++i]); break;
                        case "--content": content = args[++i]; break;
                        case "--resource-version": version = uint.Parse(args[++i]); break;
                        case "--code-version": code = uint.Parse(args[++i]); break;
                        default: throw new FormatException(args[i]);
                    }
                }
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is OverflowException)
            {
                Console.Error.WriteLine("usage: GameServer.exe [--http 8080] [--tcp 9000] [--content <folder>] [--resource-version " + ConstTable.CurrentVersion + "] [--code-version " + ConstTable.CodeVersion + "]");
                return 2;
            }
            new GameServer(http, tcp, content, version) { CodeVersion = code }.Start();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
