/*
 * Talks to the update and login servers for the launcher. ReqVersion and ReqInfo each fetch a file
 * from the update host on a thread-pool task, then report through a callback from a continuation.
 * DownloadFile saves the installer beside the executable using an async WebClient. Login posts the
 * credentials and hands the raw response to its callback; FinishLoginCallback then parses that
 * response, sets the login state and disposes the login client. The download and login flows each
 * keep one client and one callback in fields, which are set when the request starts and cleared
 * when it completes. The constructor installs a certificate validation callback that applies to
 * the whole process.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Text;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Net.Security;
using System.Threading.Tasks;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Web;


public class CHttpClient
{
	const string hostS = @"https://updates.example/vr_app/s_player/";   // обычная синяя версия
	const string hostG = @"https://updates.example/vr_app/g_player/"; // голубая версия
	const string hostT = @"https://updates.example/vr_app/t_player/"; // розовая версия

    /// <summary>
    /// Login state written by FinishLoginCallback and cleared by Logout; userRole is set only on a
    /// successful login and is not reset by Logout.
    /// </summary>
    public bool isLoginned;
    public int userRole;
    public string userLogin;
    public string userPwd;
    
	/// <summary>
	/// Set true by Login and back to false by FinishLoginCallback, and also by the failure paths of
	/// ReqVersion and ReqInfo.
	/// </summary>
	public bool isWaitLogin;
    public bool isRememberUser;

	/// <summary>
	/// Callbacks for the pending download and login; each is cleared once it has been invoked.
	/// </summary>
	Action<bool, string> cbDownloadDone;
    Action<bool, string> cbLoginDone;

	string setupFilePath;

	WebClient dwlClient;
    WebClient lgnClient;

	public void Clear()
	{
		
	}


	// Проверка версии
	public void ReqVersion(string currVer, Action<bool, string> cbDone)
	{
        string responseString = null;
        bool isError = false;

		// responseString and isError are captured by both lambdas; the continuation starts only
		// after the download task has ended, so it reads the values written there.
		Task.Run(() =>
		{

			var wc = new WebClient();

			try
			{
				// The override must end with a slash, because the file name is appended to it
				// directly.
				var srv = Environment.GetEnvironmentVariable("LAUNCHER_UPDATE_HOST") ?? hostT;   // адрес обновлений можно задать снаружи
				var url = srv + "vert.txt";
				Log.LogT("Req.Ver: {0}", url);
                responseString = wc.DownloadString(url);
                isError = false;
			}
			catch (Exception ex)
			{
                Log.LogE("ReqVersion.Error: {0}", ex.Message);
                isError = true;
            }
            finally
            {
                wc.Dispose();
            }
		})
		.ContinueWith(t =>
		{
            if (isError)
            {
				isWaitLogin = false;
                cbDone(false, null);
                return;
            }
            else
            {
				Log.LogT("ReqVersion.RESP: {0}", responseString);

                if (string.IsNullOrEmpty(responseString))
                {
					isWaitLogin = false;
                    cbDone(false, null);	// нет новой версии/LOCAL==REMOTE
                    return;
                }

                // The body is expected to hold the remote version on the first line and the patch
                // value on the second. CR is stripped so CRLF and LF bodies split the same way,
                // and blank lines are dropped; e.g. "1.2.3\r\n45\r\n" gives parts {"1.2.3","45"}.
                var delimStr = responseString.Replace("\r", "");
				var parts = delimStr.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);

				string remoteV = parts[0];
                string patchN = parts[1];

				// Any difference counts as new, not only a higher number: a local "1.2.4" against
				// a remote "1.2.3" also reports true.
				bool isNewAvailable = remoteV != currVer;

                Log.LogT("CheckVer local={0} remote={1} isNewAv={2}", currVer, remoteV, isNewAvailable);

				cbDone(isNewAvailable, patchN);
				return;
			}
		});
	}

    public void ReqInfo(Action<bool, byte[]> cbDone)
    {
        byte[] responseData = null;
        bool isError = false;

        Task.Run(() =>
        {

            var wc = new WebClient();

            try
            {
                var srv = Environment.GetEnvironmentVariable("LAUNCHER_UPDATE_HOST") ?? hostT;   // адрес обновлений можно задать снаружи

                var url = srv + "versionInfoT.rtf";
                Log.LogT("Req.Info: {0}", url);

                responseData = wc.DownloadData(url);

                isError = false;

            }
            catch (Exception ex)
            {
                Log.LogE("ReqInfo.Error: {0}", ex.Message);
                isError = true;
            }
            finally
            {
                wc.Dispose();
            }
        })
        .ContinueWith(t =>
        {
            // An empty body counts as failure even when the download itself succeeded.
            if (responseData == null || responseData.Length == 0) 
            {
                Log.LogW("ReqInfo.RESP: receive 0 bytes");
                isError = true;
            }

            if (isError)
            {
                isWaitLogin = false;
                cbDone(false, null);
                return;
            }
            else
            {
                Log.LogT("ReqInfo.RESP: bytes={0}", responseData.Length);
                cbDone(true, responseData);
                return;
            }
        });
    }

    // Для нормальной работы SSL на Windows XP
    // Без этого куска метод DownloadFile НЕ РАБОТАЕТ!
    public CHttpClient()
    {
        // ServicePointManager is static, so this callback applies to every HTTPS request in the
        // application domain, not only to this instance, and each new CHttpClient sets it again.
        ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(MyRemoteCertificateValidationCallback);
    }

    // ЗАПЛАТКА для различных cipher Windows XP/7/10
    public bool MyRemoteCertificateValidationCallback(Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {
        bool isOk = true;
        // A wrong host name or a missing certificate is rejected outright, before any chain checks
        // run.
        if ((sslPolicyErrors & (SslPolicyErrors.RemoteCertificateNameMismatch | SslPolicyErrors.RemoteCertificateNotAvailable)) != 0)
            return false;
        // If there are errors in the certificate chain, look at each error to determine the cause.
        if (sslPolicyErrors != SslPolicyErrors.None)
        {
            // Statuses that are only RevocationStatusUnknown are passed over. For any other status
            // the chain is rebuilt with online revocation checking of the whole chain, a
            // one-minute retrieval timeout and unknown-revocation results ignored, and a single
            // failed rebuild rejects the certificate. If every status is RevocationStatusUnknown,
            // the result stays true.
            for (int i = 0; i < chain.ChainStatus.Length; i++)
            {
                if (chain.ChainStatus[i].Status != X509ChainStatusFlags.RevocationStatusUnknown)
                {
                    chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;
                    chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
                    chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 1, 0);
                    chain.ChainPolicy.VerificationFlags = X509VerificationFlags.IgnoreCertificateAuthorityRevocationUnknown |
                                                          X509VerificationFlags.IgnoreEndRevocationUnknown |
                                                          X509VerificationFlags.IgnoreRootRevocationUnknown |
                                                          X509VerificationFlags.IgnoreCtlSignerRevocationUnknown;
                    bool chainIsValid = chain.Build((X509Certificate2)certificate);
                    if (!chainIsValid)
                    {
                        isOk = false;
                        break;
                    }
                }
            }
        }
        return isOk;
    }

    public void DownloadFile(string url, Action<bool, string> cbDone, DownloadProgressChangedEventHandler cbProgress)
	{
        // The file is always written to player_setup.exe beside the executable, replacing any
        // existing one; the same path is passed to the completion callback.
        cbDownloadDone = cbDone;
        setupFilePath = Path.GetDirectoryName(Application.ExecutablePath) + "\\player_setup.exe";
		Log.LogT("StartDownload: {0}", url);

        dwlClient = new WebClient();
        dwlClient.DownloadFileCompleted += Client_DownloadFileCompleted;
        if (cbProgress != null)
        {
            dwlClient.DownloadProgressChanged += cbProgress;
        }
		// WebClient raises its completion and progress events through the synchronization context
		// captured at this call, so when the download is started from the UI thread, the events
		// arrive there.
		dwlClient.DownloadFileAsync(new Uri(url), setupFilePath);
    }

    void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
    {
        var isOk = (!e.Cancelled && e.Error == null);

		if (cbDownloadDone != null)
            cbDownloadDone(isOk, setupFilePath);

		// Clearing and disposing here lets DownloadFile be called again.
		cbDownloadDone = null;
		dwlClient.Dispose();
		dwlClient = null;
    }

 		
	public void Login(string _userLogin, string _userPwd, Action<bool,string> cbDone)
	{
        cbLoginDone = cbDone;

        userLogin = _userLogin;
        userPwd = _userPwd;

		// Both values are URL-encoded so that characters such as & or = cannot break the form body
		// built below.
		var encLgn = HttpUtility.UrlEncode(userLogin);
		var encPwd = HttpUtility.UrlEncode(userPwd);

        isWaitLogin = true;
    
        lgnClient = new WebClient();
        var site = Environment.GetEnvironmentVariable("LAUNCHER_LOGIN_HOST") ?? "https://site.example/";    // адрес сайта можно задать снаружи
        var url = site + "wp-json/vrapi/login";
        // After URL encoding the body is plain ASCII, so Encoding.ASCII loses nothing.
        var body = Encoding.ASCII.GetBytes(string.Format("n={0}&p={1}", encLgn, encPwd));    // логин и пароль в теле POST, не в адресе
        Log.LogT("Login.REQ: {0}", encLgn);
        lgnClient.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
        lgnClient.UploadDataCompleted += LgnClient_UploadDataCompleted;
		lgnClient.UploadDataAsync(new Uri(url), "POST", body);
	}

    private void LgnClient_UploadDataCompleted(object sender, UploadDataCompletedEventArgs e)
    {
		// The callback's first argument is true on failure, the reverse of the download callback;
		// every failure comes with a null response text.
		var isError = (e.Cancelled || e.Error != null || e.Result == null);
        var trResp = isError ? null : Encoding.UTF8.GetString(e.Result);

        Log.LogT("Login.Callback: {0}", trResp);

		// lgnClient is not disposed here; FinishLoginCallback disposes it, so that method must run
		// after Login and only once per Login.
		cbLoginDone(isError, trResp);
        cbLoginDone = null;
	}


	/// <summary>
	/// Maps the login response to a code: -1 for a transport error or an unexpected body, -2 for an
	/// empty body, -3 when status_code is 2 but role is absent, and otherwise the server's
	/// status_code. E.g. {"status_code":2,"role":3} sets userRole to 3 and sets isLoginned, keeps
	/// the credentials and returns 2, while {"status_code":1} returns 1 and clears them.
	/// </summary>
	public int FinishLoginCallback(bool isError, string responseString)
	{
		var isResetVars = true;
        int code = -1;  // Неизвестная ошибка

		if (isError)
		{
            code = -1;  // Неизвестная ошибка
		}
        else if (string.IsNullOrEmpty(responseString))
        {
            code = -2;  // Неверный формат ответа сервера
        }
		else
		{
            // isLoginned is cleared only on this branch; after a transport error or an empty body
            // it keeps its previous value.
            isLoginned = false;
            code = -1;  // Неизвестная ошибка

			// JSON that is not an object, or that has no status_code, leaves code at -1.
			var js = Jayrock.Json.Conversion.JsonConvert.Import(responseString);
            if (js is Jayrock.Json.JsonObject)
            {
                var jo = js as Jayrock.Json.JsonObject;
                if (jo.Contains("status_code"))
                {
                    // 0 - Пользователь не существует
                    // 1 - Неправильный email или пароль
                    // 2 - Вы успешно вошли в систему.
                    code = JSON.JsonDic_GetInt32(jo, "status_code");

                    if (code == 2)
                    {
                        if (JSON.JsonDic_IsHaveKey(jo, "role"))
                        {
                            userRole = JSON.JsonDic_GetInt32(jo, "role");
                            isLoginned = true;
                            isResetVars = false;
                        }
                        else
                        {
                            code = -3;   // Нет ключа role в ответе сервера
                        }
                    }
                }
            }
		}

		isWaitLogin = false;
		// The credentials are kept only after a successful login that carried a role.
		if (isResetVars)
		{
			userLogin = null;
			userPwd = null;
		}

		lgnClient.Dispose();
		lgnClient = null;

		return code;
	}

	private void LgnClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
	{
		Log.LogT("LoginPRG: {0}", e.ProgressPercentage);
	}

	public void Logout()
	{
		isLoginned = false;
        userPwd = null;
        userLogin = null;
	}

}
