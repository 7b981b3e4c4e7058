using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Forms, the registry and the stand-in server are shared: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class UI
{
    const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;

    public static T Get<T>(object o, string field)
    {
        return (T)o.GetType().GetField(field, ANY).GetValue(o);
    }

    public static void Set(object o, string field, object value)
    {
        o.GetType().GetField(field, ANY).SetValue(o, value);
    }

    public static object Call(object o, string method, params object[] args)
    {
        return o.GetType().GetMethod(method, ANY).Invoke(o, args);
    }

    // Runs the message loop until cond holds (10 s at most)
    public static bool PumpUntil(Func<bool> cond)
    {
        var sw = Stopwatch.StartNew();
        while (!cond())
        {
            if (sw.ElapsedMilliseconds > 10000)
                return false;
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return true;
    }
}

static class Keyboard
{
    public static void Type(Control c, string text)
    {
        foreach (var ch in text)
            UI.Call(c, "OnKeyPress", new KeyPressEventArgs(ch));
    }

    public static void Press(Control c, Keys key)
    {
        UI.Call(c, "OnKeyDown", new KeyEventArgs(key));
    }
}

// The stand-in server on 127.0.0.1 with the stubs' data, the player as the installer,
// and the launcher's address settings pointed at it
static class Stub
{
    public const string URL = "http://127.0.0.1:18642/";
    public static readonly string BinDir = Path.GetDirectoryName(typeof(Stub).Assembly.Location);
    public static readonly string PlayerExe = Path.Combine(BinDir, "player.exe");
    public static readonly string PlayerLog = Path.Combine(BinDir, "player.log");
    public static readonly string Www = Path.Combine(Path.GetTempPath(), "launcher-tests-www");

    static Stub()
    {
        var stubs = Path.GetFullPath(Path.Combine(BinDir, "../../../../../stubs"));
        Directory.CreateDirectory(Www);
        foreach (var f in Directory.GetFiles(Path.Combine(stubs, "www")))
            File.Copy(f, Path.Combine(Www, Path.GetFileName(f)), true);
        File.Copy(PlayerExe, Path.Combine(Www, "player_setup.exe"), true);
        StubServer.Start(18642, Www, Path.Combine(stubs, "users.txt"));
        Environment.SetEnvironmentVariable("LAUNCHER_UPDATE_HOST", URL);
        Environment.SetEnvironmentVariable("LAUNCHER_LOGIN_HOST", URL);
        File.Delete(PlayerLog);
    }

    // Starts it once, through the static constructor
    public static void Up()
    {
    }

    // Runs a with the setting pointed at a port where nothing listens
    public static void Down(string setting, Action a)
    {
        Environment.SetEnvironmentVariable(setting, "http://127.0.0.1:1/");
        try
        {
            a();
        }
        finally
        {
            Environment.SetEnvironmentVariable(setting, URL);
        }
    }

    // Waits for the stand-in player's next line in its log
    public static string NextPlayerRun()
    {
        Assert.True(UI.PumpUntil(() => File.Exists(PlayerLog) && File.ReadAllText(PlayerLog).EndsWith(Environment.NewLine)));
        var line = File.ReadAllText(PlayerLog).Trim();
        File.Delete(PlayerLog);
        return line;
    }
}
