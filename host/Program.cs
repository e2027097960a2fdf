// The start: dotnet run --project host -- [--data DIR] [--lang en|ja] [SCENE]
// Reads one command a line from standard input (see Runner.Exec).
using System;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string data = "data", lang = "en", scene = "title";
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
                else if (args[i] == "--lang" && i + 1 < args.Length) lang = args[++i];
                else scene = args[i];
            }
            Runner.Start(data, lang, scene);
            string line;
            while (!UnityEngine.Engine.QuitRequested && (line = Console.ReadLine()) != null)
                Runner.Exec(line);
            return 0;
        }
    }
}
