using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Launcher {
    public partial class FormMain : Form {

        public CHttpClient web;
        protected string   playerPath;
        protected bool     isPlayerAvailable = false;
        protected string   playerFileName = "player.exe";
        protected string   infoFileName  = "versionInfo.rtf";

        protected Color    btnColorNorm;
        protected Color    btnColorOver;
        protected Color    btnColorDown;

        protected Image    imgBackNorm;
        protected Image    imgBackOver;

        protected Image    imgInfoNorm;
        protected Image    imgInfoOver;

        protected Image    imgNVRed;
        protected Image    imgNVWhite;

        private bool    isHaveSaveLogin = false;
        private bool    isHaveNewVer = false;
        private bool    isHaveVerInfo = false;

        private string  appVersion;
        private string  newVersionUrl;
        private byte[]  rtfBytes;

        private string  urlRegister = "https://cynerex.example/join-now/";
        private string  urlForgot   = "https://cynerex.example/forgot-password/";

        private string userLgn;
        private string userPwd;

        private bool isShowPwd;

        public FormMain() {
            InitializeComponent();

            imgBackNorm = Properties.Resources.ui_arrow_white;
            imgInfoNorm = Properties.Resources.ui_info_white;
            imgNVWhite = Properties.Resources.update_bg_w;
            {
                this.Text = "CalreRa Player";
                btnColorNorm = Color.FromArgb(200, 240, 128, 128);
                btnColorOver = Color.FromArgb(200, 220, 108, 108);
                btnColorDown = Color.FromArgb(200, 200, 088, 088);

                imgBackOver = Properties.Resources.ui_arrow_oran;
                imgInfoOver = Properties.Resources.ui_info_oran;

                imgNVRed = Properties.Resources.update_bgT;

                this.Icon = Properties.Resources.icot;
                this.BackgroundImage = Properties.Resources.ui_launcher_main_bgT;

                urlRegister = "https://calrera.example/join-now/";
                urlForgot = "https://calrera.example/forgot-password/";
            }


            labelLinkForgot.VisitedLinkColor = btnColorDown;
            labelLinkForgot.ActiveLinkColor = btnColorOver;
            labelLinkForgot.TabStop = false;
            labelLinkRegister.VisitedLinkColor = btnColorDown;
            labelLinkRegister.ActiveLinkColor = btnColorOver;
            labelLinkRegister.TabStop = false;
            labelLinkNewVersion.VisitedLinkColor = btnColorDown;
            labelLinkNewVersion.ActiveLinkColor = btnColorOver;
            labelLinkNewVersion.TabStop = false;

            pbDwl.ColorFill = btnColorDown;
            panelDownload.Visible = false;

            this.TransparencyKey = SystemColors.InactiveBorder;

            string playerDir = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar;
            playerPath = playerDir + playerFileName;

            InitBtn(btnLogin);
            InitBtn(btnFreeTour);
            InitBtn(btn_ReqLogin);
            InitBtnBack(btnBack);
            InitBtnInfo(btnInfo);


            tbUserName.onPressTab = OnPressTab_UserName;
            tbPassword.onPressTab = OnPressTab_Pass;
            tbUserName.onPressEnter = OnPressEnter_UserName;
            tbPassword.onPressEnter = OnPressEnter_Pass;

            tbPassword.isUseMask = true;

            if (File.Exists(playerPath)) {
                isPlayerAvailable = true;
            } else {
                playerPath = playerDir + "..\\..\\..\\..\\BUILDs\\x64T\\" + playerFileName;
                playerPath = Path.GetFullPath(playerPath);
                isPlayerAvailable = File.Exists(playerPath);
            }

            Log.LogT("isPlayerAvailable = {0}", isPlayerAvailable);

            btn_ReqLogin.Enabled = isPlayerAvailable;
            btnFreeTour.Enabled = isPlayerAvailable;


            RegistryKey regSoftware = Registry.CurrentUser.OpenSubKey("Software", true);
            RegistryKey reg = OpenKey(regSoftware, "CyneRex VRPLayer");
            tbUserName.Value = LoadVal(reg, "lastUserLng");
            tbPassword.Value = Unprotect(LoadVal(reg, "lastUserPwd"));
            reg.Close();
            regSoftware.Close();

            isHaveSaveLogin = !string.IsNullOrEmpty(tbUserName.Value) && !string.IsNullOrEmpty(tbPassword.Value);

            isNewVerVisible = false;


            tbUserName.PlaceHolderText = "Email";
            tbPassword.PlaceHolderText = "Password";


            panelPassword.BackColor = Color.FromArgb(190, 255, 255, 255);
            panelUserName.BackColor = Color.FromArgb(190, 255, 255, 255);

            SetPanelLoginVisible(false);
        }

        private void InitBtn(Button b) {
            b.FlatAppearance.BorderSize = 0;
            b.FlatAppearance.MouseOverBackColor = btnColorOver;
            b.FlatAppearance.MouseDownBackColor = btnColorDown;
            b.BackColor = btnColorNorm;
        }

        private void InitBtnBack(Button b) {
            b.BackgroundImage = imgBackNorm;
            b.MouseEnter += Button_MouseEnter;
            b.MouseLeave += Button_MouseLeave;
            b.FlatAppearance.BorderSize = 0;
            b.FlatAppearance.MouseOverBackColor = Color.Transparent;
            b.FlatAppearance.MouseDownBackColor = Color.Transparent;
            b.BackColor = Color.Transparent;
        }

        private void InitBtnInfo(Button b) {
            b.BackgroundImage = imgInfoNorm;
            b.MouseEnter += ButtonInfo_MouseEnter;
            b.MouseLeave += ButtonInfo_MouseLeave;
            b.FlatAppearance.BorderSize = 0;
            b.FlatAppearance.MouseOverBackColor = Color.Transparent;
            b.FlatAppearance.MouseDownBackColor = Color.Transparent;
            b.BackColor = Color.Transparent;
        }

        private void Button_MouseEnter(object sender, EventArgs e) {
            Button b = sender as Button;
            b.BackgroundImage = imgBackOver;
            b.BackColor = Color.Transparent;
        }

        private void Button_MouseLeave(object sender, EventArgs e) {
            Button b = sender as Button;
            b.BackgroundImage = imgBackNorm;
            b.BackColor = Color.Transparent;
        }

        private void ButtonInfo_MouseEnter(object sender, EventArgs e) {
            Button b = sender as Button;
            b.BackgroundImage = imgInfoOver;
        }

        private void ButtonInfo_MouseLeave(object sender, EventArgs e) {
            Button b = sender as Button;
            b.BackgroundImage = imgInfoNorm;
        }


        #region -------------------ON_LOAD---------------------

        private void FormMain_Load(object sender, EventArgs e) {
            appVersion = Application.ProductVersion;
            string[] pts = appVersion.Split(new string[] { "." }, StringSplitOptions.None);
            appVersion = string.Format("{0}.{1}.{2}", pts[0], pts[1], pts[2]);

            lblVersion.Text = string.Format("v {0}", appVersion);

            btnInfo.Visible = false;
            btnFreeTour.Visible = false;
            btnLogin.Visible = false;
            panelPostInstall.Visible = true;

            CPostUpdate.Start(InvOnPostInstallDone);
        }

        private void InvOnPostInstallDone() {
            this.Invoke(new MethodInvoker(OnPostInstallDone));
        }

        private void OnPostInstallDone() {
            btnFreeTour.Visible = true;
            btnLogin.Visible = true;
            panelPostInstall.Visible = false;

            web = new CHttpClient();

            bool isFindNewVer = false;
#if !DEBUG
            isFindNewVer = true;
#endif
            if (isFindNewVer) {
                web.ReqVersion(appVersion, OnReqVersion);
            }

            UpdateUserState();

        }

        #endregion ------------------ON_LOAD --------------


        #region -------------------HAVE_NEW_VERSION--------
        protected void OnReqVersion(bool isNewAvailable, string newUrl) {
            isHaveNewVer = isNewAvailable;
            newVersionUrl = newUrl;
            if (isNewAvailable) {
                web.ReqInfo(TOnReqInfo);
            } else {
                TOnReqInfo(false, null);
            }
        }

        protected void TOnReqInfo(bool isOk, byte[] rtfBytesData) {
            rtfBytes = rtfBytesData;
            isHaveVerInfo = isOk;

            this.Invoke(new MethodInvoker(OnReqVerInfoDone));
        }

        private void OnReqVerInfoDone() {
            if (!panelLogin.Visible) {
                isNewVerVisible = isHaveNewVer;
            }
        }


        #endregion ----------- HAVE_NEW_VERSION-------------

        #region -------------------LOGIN_SECTION---------------------

        protected void UpdateUserState() {
        }

        private void btnLogin_Click(object sender, EventArgs e) {
            SetPanelLoginVisible(true);
            Log.LogT("SHOW_LOGIN: isHaveSaveLogin = {0}", isHaveSaveLogin);
            if (isHaveSaveLogin) {
                btn_ReqLogin.Select();
            } else {
                tbUserName.Select();
            }
        }

        private void btn_ReqLogin_Click(object sender, EventArgs e) {
            if(web.isWaitLogin) {
                return;
            }
            userLgn = tbUserName.Value;
            userPwd = tbPassword.Value;
            btn_ReqLogin.Text = "Please wait ...";
            tbUserName.Enabled = false;
            tbPassword.Enabled = false;
            btnBack.Enabled = false;
            web.Login(userLgn, userPwd, (bool err, string text) => { OnReqLogin(err, text); });
        }

        protected void OnReqLogin(bool isError, string responseString) {
            this.Invoke(new MethodInvoker(() => { LoginCallback(isError, responseString); }));
        }

        protected void LoginCallback(bool isError, string responseString) {
            int errMode = web.FinishLoginCallback(isError, responseString);

            tbUserName.Enabled = true;
            tbPassword.Enabled = true;
            btnBack.Enabled = true;
            btn_ReqLogin.Text = "LET'S BANG";

            switch (errMode) {
                case -1: MessageBox.Show("Unknown server reason", "Login error"); break;
                case -2: MessageBox.Show("Empty response from server", "Login error"); break;
                case -3: MessageBox.Show("The user role not received.", "Login error"); break;
                case 1:  MessageBox.Show("Incorrect user name or password", "Login error"); break;
                case 5:
                    if (MessageBox.Show("Your account is inactive.\nTo activate your account please complete the SUBSCRIBE PAYMENT\nWant to visit the site?", "Login error", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                        Process.Start("https://calrera.example/login/");
                    }
                    break;

                case 6: MessageBox.Show("Uh-Oh! You account is locked!\nNo worries, we have sent you an email with unlocking instructions.", "You account is locked!", MessageBoxButtons.OK);
                    break;
                case 0:  break;
                case 2:  break;
                default: MessageBox.Show("Unknown reason", "Login error"); break;
            }

            if (web.isLoginned) {
                btnLogin.Enabled = true;
                btn_ReqLogin.Enabled = isPlayerAvailable;
                SetPanelLoginVisible(false);
                UpdateUserState();
            } else {
                userLgn = null;
                userPwd = null;
            }

            RegistryKey regSoftware = Registry.CurrentUser.OpenSubKey("Software", true);
            RegistryKey reg = OpenKey(regSoftware, "CyneRex VRPLayer");
            SaveVal(reg, "lastUserLng", userLgn);
            SaveVal(reg, "lastUserPwd", Protect(userPwd));
            reg.Close();
            regSoftware.Close();

            if (web.isLoginned) {
                StartVR();
            }
        }

        private void SaveVal(RegistryKey reg, string key, string val) {
            if (val == null) {
                reg.DeleteValue(key, false);
            } else {
                reg.SetValue(key, val, RegistryValueKind.String);
            }
        }

        private string LoadVal(RegistryKey reg, string key) {
            Object v = reg.GetValue(key, null);
            if (v == null) return null;

            return v as string;
        }

        // Пароль хранится в реестре зашифрованным для текущего пользователя Windows
        private string Protect(string val) {
            if (val == null) return null;
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(val), null, DataProtectionScope.CurrentUser));
        }

        private string Unprotect(string val) {
            if (val == null) return null;
            try {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(val), null, DataProtectionScope.CurrentUser));
            } catch (Exception ex) {
                Log.LogW("Saved password not readable: {0}", ex.Message);    // сохранён открытым текстом или другим пользователем
                return null;
            }
        }

        private RegistryKey OpenKey(RegistryKey prn, string subKeyName) {
            RegistryKey result = prn.OpenSubKey(subKeyName, true);
            if (result == null) {
                result = prn.CreateSubKey(subKeyName);
            }
            return result;
        }

        private void btnBack_Click(object sender, EventArgs e) {
            SetPanelLoginVisible(false);
         }

        private void SetPanelLoginVisible(bool isVis) {
            panelLogin.Visible = isVis;
            btnBack.Visible = isVis;
            btnFreeTour.Visible = !isVis;
            btnLogin.Visible = !isVis;
            isNewVerVisible = !isVis && isHaveNewVer;
        }
        #endregion ----------- LOGIN_SECTION-----------
        #region -------------------START_PLAYER--------------

        private void btn_Start_Click(object sender, EventArgs e) {
            StartVR();
        }
        protected void StartVR() {
            string uargs;
            if (web.isLoginned) {
                uargs = string.Format("lgn={0} pwd={1} rol={2}", QuoteArg(web.userLogin), QuoteArg(web.userPwd), web.userRole);
            } else {
                uargs = "tour=YES";
            }
            Process.Start(playerPath, uargs);
            Close();
        }

        // Значение в кавычках, чтобы пробелы и кавычки не делили его на несколько аргументов
        private static string QuoteArg(string val) {
            val = Regex.Replace(val, "(\\\\*)\"", "$1$1\\\"");
            return "\"" + Regex.Replace(val, "(\\\\+)$", "$1$1") + "\"";
        }
        #endregion
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e) {
            CPostUpdate.Break();
            if (web != null) {
                web.Clear();
            }
        }

        private void panelPassword_MouseClick(object sender, MouseEventArgs e) {
            tbPassword.OnSelect();
        }

        private void panelUserName_MouseClick(object sender, MouseEventArgs e) {
            tbUserName.OnSelect();
        }


        private void OnPressTab_UserName() {
            tbPassword.OnSelect();
        }

        private void OnPressEnter_UserName() {
            tbPassword.OnSelect();
        }

        private void OnPressTab_Pass() {
            btn_ReqLogin.Focus();
        }

        private void OnPressEnter_Pass() {
            btn_ReqLogin.Focus();
            btn_ReqLogin_Click(null, null);
        }

        private void labelLinkForgot_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Process.Start(urlForgot);
        }

        private void labelLinkRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Process.Start(urlRegister);
        }

        private void labelLinkNewVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            btnLogin.Enabled = false;
            btnFreeTour.Enabled = false;
            panelDownload.Visible = true;
            isNewVerVisible = false;
            web.DownloadFile(newVersionUrl, TOnDownloadDone, TOnDownloadProgressChanged);
        }

        private void TOnDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e) {
            if (this.InvokeRequired) {
                this.Invoke(new MethodInvoker(() => { OnDownloadProgressChanged(sender, e); }));
            } else {
                OnDownloadProgressChanged(sender, e);
            }
        }

        private void OnDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e) {
            pbDwl.Value = e.ProgressPercentage;
            lblDwl.Text = e.ProgressPercentage.ToString();
        }

        private void TOnDownloadDone(bool isOk, string filePath) {
            if (this.InvokeRequired) {
                this.Invoke(new MethodInvoker(() => { OnDownloadDone(isOk, filePath); }));
            } else {
                OnDownloadDone(isOk, filePath);
            }
        }

        private void OnDownloadDone(bool isOk, string filePath) {
            Log.LogT("DWL_DONE: isOK={0}", isOk);
            btnLogin.Enabled = true;
            btnFreeTour.Enabled = true;
            panelDownload.Visible = false;
            isNewVerVisible = !isOk;
            isHaveNewVer = !isOk;

            if (isOk) {
                Process.Start(filePath);
                Close();
            }
        }

        protected bool isNewVerVisible {
            set {
                btnInfo.Visible = isHaveVerInfo && value;

                if (blinkTimer == null) {
                    blinkTimer = new Timer();
                    blinkTimer.Interval = 500;
                    blinkTimer.Tick += BlinkTimer_Tick;
                }

                panelNewVer.Visible = value;
                if (value) {
                    blinkTimer.Start();
                } else {
                    blinkTimer.Stop();
                }
            }
        }

        protected override void OnClosing(CancelEventArgs e) {
            if (blinkTimer != null) { blinkTimer.Stop(); }
            blinkTimer = null;
            base.OnClosing(e);
        }

        private Timer blinkTimer;
        private bool blinkIsRed;

        private void BlinkTimer_Tick(object sender, EventArgs e) {
            blinkIsRed = !blinkIsRed;
            panelNewVer.BackgroundImage = blinkIsRed ? imgNVRed : imgNVWhite;
        }

        private void btnInfo_Click(object sender, EventArgs e) {

            FrmInfo f = new FrmInfo();
            f.rtfBytesData = rtfBytes;
            f.StartPosition = FormStartPosition.CenterParent;
            f.btnColorNorm = btnColorNorm;
            f.btnColorDown = btnColorDown;
            f.btnColorOver = btnColorOver;
            f.ShowDialog();

        }


        private void btn_Eye_Click(object sender, EventArgs e) {
            isShowPwd = !isShowPwd;
            btn_Eye.BackgroundImage = isShowPwd ? Properties.Resources.ui_lau_eye_1 : Properties.Resources.ui_lau_eye_0;
            tbPassword.isUseMask = !isShowPwd;
            tbPassword.Invalidate();
        }
    }
}
