using System.Windows.Forms;
using Launcher;
using Microsoft.Win32;
using Trestan;
using Xunit;

// The launcher's jobs through FormMain, as Program starts it
public class LauncherTests
{
    /// <summary>
    /// Stub.Up runs first so the server and address settings exist before FormMain is built; the
    /// visible login button marks the end of start-up.
    /// </summary>
    static FormMain Started()
    {
        Stub.Up();
        var form = new FormMain();
        form.Show();
        Assert.True(UI.PumpUntil(() => UI.Get<Button>(form, "btnLogin").Visible));
        return form;
    }

    [Fact]
    public void Start_PostInstallHandsBack_ShowsLoginFreeTourAndVersion()
    {
        using (var form = Started())
        {
            Assert.True(UI.Get<Button>(form, "btnFreeTour").Visible);
            Assert.False(UI.Get<Panel>(form, "panelPostInstall").Visible);
            Assert.Equal("v 1.0.0", UI.Get<Label>(form, "lblVersion").Text);
            Assert.Equal("", UI.Get<TCTextBox>(form, "tbUserName").Text + UI.Get<TCTextBox>(form, "tbPassword").Text);     // no built-in account
        }
    }

    [Fact]
    public void UpdateCheck_NewVersionBlinksBannerAndShowsInfo_SameVersionHidesThem()
    {
        using (var form = Started())
        {
            var panel = UI.Get<Panel>(form, "panelNewVer");
            var info = UI.Get<Button>(form, "btnInfo");
            // The callback passes isNew and the url to the private OnReqVersion. The banner and
            // info button are expected to show for 1.0.0 and to hide for 1.0.1.
            form.web.ReqVersion("1.0.0", (isNew, url) => UI.Call(form, "OnReqVersion", isNew, url));
            Assert.True(UI.PumpUntil(() => panel.Visible && info.Visible));

            // Two image changes in a row show that the banner keeps blinking rather than switching
            // once.
            var img = panel.BackgroundImage;
            Assert.True(UI.PumpUntil(() => panel.BackgroundImage != img));
            img = panel.BackgroundImage;
            Assert.True(UI.PumpUntil(() => panel.BackgroundImage != img));

            form.web.ReqVersion("1.0.1", (isNew, url) => UI.Call(form, "OnReqVersion", isNew, url));
            Assert.True(UI.PumpUntil(() => !panel.Visible && !info.Visible));
        }
    }

    [Fact]
    public void ReleaseNotes_FrmInfoShowsTheRtfText()
    {
        using (var f = new FrmInfo())
        {
            // A minimal RTF document: "Hello world" comes out without the bold markup only if the
            // box parsed it as rich text.
            f.rtfBytesData = System.Text.Encoding.ASCII.GetBytes(@"{\rtf1\ansi Hello \b world\b0\par}");
            f.Show();
            Assert.Equal("Hello world", UI.Get<RichTextBox>(f, "rtbInfo").Text.Trim());
        }
    }

    [Fact]
    public void UpdateDownload_InstallerMissing_BannerComesBack()
    {
        using (var form = Started())
        {
            // The stub server answers 404 for this file, so the download fails; the banner comes
            // back and the download panel hides.
            UI.Call(form, "OnReqVersion", true, Stub.URL + "missing_setup.exe");
            var panel = UI.Get<Panel>(form, "panelNewVer");
            Assert.True(UI.PumpUntil(() => panel.Visible));

            UI.Call(form, "labelLinkNewVersion_LinkClicked", null, null);
            Assert.True(UI.Get<Panel>(form, "panelDownload").Visible);
            Assert.False(panel.Visible);
            Assert.True(UI.PumpUntil(() => panel.Visible));
            Assert.False(UI.Get<Panel>(form, "panelDownload").Visible);
        }
    }

    [Fact]
    public void LoginPanel_KeysAndEye_EnterInPasswordLogsInSavesAndStartsPlayer()
    {
        using (var form = Started())
        {
            UI.Get<Button>(form, "btnLogin").PerformClick();
            Assert.True(UI.Get<Panel>(form, "panelLogin").Visible);
            Assert.False(UI.Get<Button>(form, "btnLogin").Visible);

            var user = UI.Get<TCTextBox>(form, "tbUserName");
            var pwd = UI.Get<TCTextBox>(form, "tbPassword");
            Assert.True(pwd.isUseMask);
            UI.Get<Button>(form, "btn_Eye").PerformClick();
            Assert.False(pwd.isUseMask);
            UI.Get<Button>(form, "btn_Eye").PerformClick();
            Assert.True(pwd.isUseMask);

            user.Value = null;
            pwd.Value = null;
            Keyboard.Type(user, "anna@example.com");
            Keyboard.Press(user, Keys.Tab);
            Keyboard.Type(pwd, "secret1");

            UI.Set(form, "playerPath", Stub.PlayerExe);     // the player stands beside the tests, not beside the test host
            Keyboard.Press(pwd, Keys.Enter);
            Assert.Equal("Please wait ...", UI.Get<Button>(form, "btn_ReqLogin").Text);
            Assert.Equal("player.exe lgn=anna@example.com pwd=secret1 rol=3", Stub.NextPlayerRun());

            var reg = Registry.CurrentUser.OpenSubKey("Software\\CyneRex VRPLayer");
            Assert.Equal("anna@example.com", reg.GetValue("lastUserLng"));
            Assert.NotEqual("secret1", reg.GetValue("lastUserPwd"));      // not in plain text
        }
        // A second form reads the saved login from the registry and fills the password back in
        // clear.
        using (var again = Started())
        {
            Assert.Equal("secret1", UI.Get<TCTextBox>(again, "tbPassword").Value);

            again.web.isLoginned = true;                // a password with a space stays one argument
            again.web.userLogin = "anna@example.com";
            again.web.userPwd = "my secret";
            UI.Set(again, "playerPath", Stub.PlayerExe);
            UI.Call(again, "StartVR");
            Assert.Equal("player.exe lgn=anna@example.com \"pwd=my secret\" rol=0", Stub.NextPlayerRun());
        }
    }

    [Fact]
    public void FreeTour_DisabledWithoutPlayer_StartsPlayerWithTourAndCloses()
    {
        using (var form = Started())
        {
            Assert.False(UI.Get<Button>(form, "btnFreeTour").Enabled);     // no player beside the test host
            Assert.False(UI.Get<Button>(form, "btn_ReqLogin").Enabled);

            UI.Set(form, "playerPath", Stub.PlayerExe);
            // After starting the tour, the form is expected to be closed or hidden.
            UI.Call(form, "btn_Start_Click", null, null);
            Assert.Equal("player.exe tour=YES", Stub.NextPlayerRun());
            Assert.True(form.IsDisposed || !form.Visible);
        }
    }

    [Fact]
    public void Closing_StopsBlinkTimer()
    {
        // Start-up is not awaited here: the form closes at once, and blinkTimer must be null
        // afterwards.
        var form = new FormMain();
        form.Show();
        form.Close();
        Assert.Null(UI.Get<Timer>(form, "blinkTimer"));
    }
}
