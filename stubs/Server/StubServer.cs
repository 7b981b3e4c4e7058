// Stand-in for the launcher's two web servers, bound to 127.0.0.1:
//  - the update folder: any other path answers the file of that name from WWW_FOLDER (404 when missing);
//  - the site's login API: a POST of the form n=<e-mail>&p=<password> to /wp-json/vrapi/login answers {"status_code": N, "role": R}
//    from USERS_FILE, a line a user: "e-mail password state [role]", state active, inactive or locked.
// Usage: mono StubServer.exe PORT WWW_FOLDER USERS_FILE
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

public static class StubServer
{
    static void Main(string[] args)
    {
        Start(int.Parse(args[0]), args[1], args[2]);
        Console.WriteLine("StubServer: listening on 127.0.0.1:{0}", args[0]);
        Thread.Sleep(Timeout.Infinite);
    }

    public static HttpListener Start(int port, string wwwFolder, string usersFile)
    {
        var listener = new HttpListener();
        listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
        listener.Start();
        new Thread(() => Serve(listener, wwwFolder, usersFile)) { IsBackground = true }.Start();
        return listener;
    }

    static void Serve(HttpListener listener, string wwwFolder, string usersFile)
    {
        while (listener.IsListening)
        {
            HttpListenerContext ctx;
            try
            {
                ctx = listener.GetContext();
            }
            catch (Exception)
            {
                return;     // остановлен
            }

            var path = ctx.Request.Url.AbsolutePath;
            byte[] body = null;
            if (path.EndsWith("/wp-json/vrapi/login"))
            {
                var form = HttpUtility.ParseQueryString(new StreamReader(ctx.Request.InputStream).ReadToEnd());
                body = Encoding.UTF8.GetBytes(Login(usersFile, form["n"], form["p"]));
            }
            else
            {
                var file = Path.Combine(wwwFolder, Path.GetFileName(path));
                if (File.Exists(file))
                    body = File.ReadAllBytes(file);
                else
                    ctx.Response.StatusCode = 404;
            }
            Console.WriteLine("StubServer: {0} -> {1}", ctx.Request.Url.PathAndQuery, ctx.Response.StatusCode);

            if (body != null)
            {
                ctx.Response.ContentLength64 = body.Length;
                ctx.Response.OutputStream.Write(body, 0, body.Length);
            }
            ctx.Response.Close();
        }
    }

    static string Login(string usersFile, string email, string password)
    {
        foreach (var line in File.ReadAllLines(usersFile))
        {
            var f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (f.Length < 3 || f[0] != email)
                continue;
            if (f[1] != password)
                return "{\"status_code\": 1}";
            if (f[2] == "inactive")
                return "{\"status_code\": 5}";
            if (f[2] == "locked")
                return "{\"status_code\": 6}";
            return f.Length > 3 ? "{\"status_code\": 2, \"role\": " + f[3] + "}" : "{\"status_code\": 2}";
        }
        return "{\"status_code\": 0}";
    }
}
