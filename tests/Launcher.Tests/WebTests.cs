/*
 * Drives CHttpClient's asynchronous requests (version check, release notes, login and file
 * download) against a server started by Stub.Up. Each callback result is captured and UI.PumpUntil
 * pumps until it has fired. Expected values come from the files under Stub.Www, and Stub.Down runs
 * an assertion under a named host setting to check the failure results.
 */
using System;
using System.IO;
using Xunit;

// CHttpClient against the stand-in server
public class WebTests
{
    [Fact]
    public void ReqVersion_NewerSameAndServerDown()
    {
        Stub.Up();
        // The second line of vert.txt is the installer URL the client is expected to pass back.
        var installerUrl = File.ReadAllLines(Path.Combine(Stub.Www, "vert.txt"))[1];
        // Current version 1.0.0 is reported as outdated and 1.0.1 is not, yet both get the URL.
        Assert.Equal(Tuple.Create(true, installerUrl), ReqVersion("1.0.0"));
        Assert.Equal(Tuple.Create(false, installerUrl), ReqVersion("1.0.1"));
        // Under Stub.Down for LAUNCHER_UPDATE_HOST the callback reports no update and a null URL.
        Stub.Down("LAUNCHER_UPDATE_HOST", () => Assert.Equal(Tuple.Create(false, (string)null), ReqVersion("1.0.0")));
    }

    static Tuple<bool, string> ReqVersion(string currVer)
    {
        Tuple<bool, string> answer = null;
        new CHttpClient().ReqVersion(currVer, (isNew, url) => answer = Tuple.Create(isNew, url));
        // The callback fires later, so the UI queue is pumped until answer is set; a false result
        // from PumpUntil fails the test.
        Assert.True(UI.PumpUntil(() => answer != null));
        return answer;
    }

    [Fact]
    public void ReqInfo_ReturnsTheNotes()
    {
        Stub.Up();
        Tuple<bool, byte[]> answer = null;
        new CHttpClient().ReqInfo((isOk, data) => answer = Tuple.Create(isOk, data));
        Assert.True(UI.PumpUntil(() => answer != null));
        Assert.True(answer.Item1);
        Assert.Equal(File.ReadAllBytes(Path.Combine(Stub.Www, "versionInfoT.rtf")), answer.Item2);
    }

    [Fact]
    public void Login_FinishLoginCallback_GivesEachStatusCode()
    {
        Stub.Up();
        var web = new CHttpClient();
        // Status 2 marks the client logged in and sets role and login; the following status 1
        // clears login and password.
        Assert.Equal(2, Login(web, "anna@example.com", "secret1"));
        Assert.True(web.isLoginned);
        Assert.Equal(3, web.userRole);
        Assert.Equal("anna@example.com", web.userLogin);

        Assert.Equal(1, Login(web, "anna@example.com", "wrong"));
        Assert.False(web.isLoginned);
        Assert.Null(web.userLogin);
        Assert.Null(web.userPwd);
        Assert.Equal(0, Login(web, "nobody@example.com", "secret1"));
        Assert.Equal(5, Login(web, "bob@example.com", "secret2"));
        Assert.Equal(6, Login(web, "carl@example.com", "secret3"));
        // An empty body gives -2, and a body holding only status_code 2 gives -3, leaving the
        // client logged out.
        Assert.Equal(-2, Login(web, "anna@example.com", "secret1", ""));
        Assert.Equal(-3, Login(web, "anna@example.com", "secret1", "{\"status_code\": 2}"));
        Assert.False(web.isLoginned);
        Stub.Down("LAUNCHER_LOGIN_HOST", () => Assert.Equal(-1, Login(web, "anna@example.com", "secret1")));
        // The waiting flag that Login sets is cleared once FinishLoginCallback has run.
        Assert.False(web.isWaitLogin);
    }

    // Logs in; answer, when given, stands for the server's answer
    static int Login(CHttpClient web, string lgn, string pwd, string answer = null)
    {
        Tuple<bool, string> resp = null;
        web.Login(lgn, pwd, (isError, text) => resp = Tuple.Create(isError, text));
        Assert.True(web.isWaitLogin);
        Assert.True(UI.PumpUntil(() => resp != null));
        // The server's text is parsed unless a body is supplied, while the real error flag is
        // always passed on.
        return web.FinishLoginCallback(resp.Item1, answer ?? resp.Item2);
    }

    [Fact]
    public void DownloadFile_SavesInstallerBesideLauncherWithProgress()
    {
        Stub.Up();
        Tuple<bool, string> done = null;
        var progress = 0;
        new CHttpClient().DownloadFile(Stub.URL + "player_setup.exe", (isOk, path) => done = Tuple.Create(isOk, path),
            (sender, e) => progress = Math.Max(progress, e.ProgressPercentage));
        Assert.True(UI.PumpUntil(() => done != null));
        Assert.True(done.Item1);
        Assert.EndsWith("player_setup.exe", done.Item2);
        Assert.Equal(File.ReadAllBytes(Stub.PlayerExe), File.ReadAllBytes(done.Item2));
        Assert.True(progress > 0);
        // The downloaded copy is deleted once its bytes have matched Stub.PlayerExe.
        File.Delete(done.Item2);
    }
}
