// Plain stand-in for the game that the editor's Test Level button starts with "LoadCustomLevels":
// it reads the levels that the editor wrote beside it, prints what it read and runs until stopped.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

static class Game
{
    static void Main(string[] args)
    {
        string folder = AppDomain.CurrentDomain.BaseDirectory;
        var rows = File.ReadAllLines(Path.Combine(folder, "CustomLevels.lev"))
            .Select(line => Regex.Match(line, "^LevelData\\[(\\d+)\\]\\[(\\d+)\\] = \"(.*)\"$"))
            .Where(match => match.Success)
            .Select(match => new { Level = match.Groups[1].Value, Row = match.Groups[2].Value, Text = match.Groups[3].Value })
            .ToList();
        string start = File.ReadAllText(Path.Combine(folder, "CustomLevelStartWith.txt")).Trim();
        Console.WriteLine("Arguments: " + string.Join(" ", args));
        Console.WriteLine("Levels read: " + rows.Select(row => row.Level).Distinct().Count());
        Console.WriteLine("Starting with level: " + start);
        foreach (var row in rows.Where(row => row.Level == start))
            Console.WriteLine("Row " + row.Row + ": " + row.Text);
        Thread.Sleep(Timeout.Infinite);
    }
}
