using System;

/// <summary>
/// Starts the game at the splash screen and reads one command a line from stdin until its end.
/// </summary>
public static class Program
{
    public static void Main()
    {
        var host = new Host();
        host.Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            foreach (var output in host.Run(line)) Console.WriteLine(output);
        }
    }
}
