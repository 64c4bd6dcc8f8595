using System;
using System.IO;

/// <summary>
/// dotnet run --project example -- SCENE [SAVE_FOLDER], then commands on standard input, a line
/// each (see README).
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.WriteLine("usage: dotnet run --project example -- SCENE [SAVE_FOLDER]");
            return;
        }
        string save = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "maze-example");
        Host.Start(args[0], Path.GetFullPath(save));
        string line;
        while (!Host.Quit && (line = Console.ReadLine()) != null)
        {
            Host.Run(line);
        }
    }
}
