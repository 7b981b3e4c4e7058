// Stand-in for the player that the launcher starts (and for the installer it downloads):
// writes its own file name and its arguments (one with spaces in quotes) as a line to player.log beside itself, and exits.
using System;
using System.IO;
using System.Reflection;

static class Player
{
    static void Main(string[] args)
    {
        var exe = Assembly.GetEntryAssembly().Location;
        var shown = Array.ConvertAll(args, a => a.Contains(" ") ? "\"" + a + "\"" : a);     // an argument with spaces in quotes
        var line = Path.GetFileName(exe) + " " + string.Join(" ", shown) + Environment.NewLine;
        File.AppendAllText(Path.Combine(Path.GetDirectoryName(exe), "player.log"), line);
    }
}
