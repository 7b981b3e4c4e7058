/*
 * Runs a post-update step on a thread-pool task and then reports completion through a callback.
 * The static Start creates one shared instance, stores the callback and a cancellation source, and
 * starts the instance Start. That method builds a data folder path under the executable and a path
 * under the LocalLow known folder, then calls Finish. Finish and Break both clear the shared
 * instance, so only one run is tracked at a time and a Break after completion does nothing.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;


public class CPostUpdate
{
	Action cbDone;

	Task task;
	CancellationTokenSource ts;
	CancellationToken ct;


    static string K_APPDPATH_S = @"/TempTVNGNA27nQTYhFG6/";
    static string K_APPDPATH_G = @"/TempGVNG87PPnQTYhXA1/";
    static string K_APPDPATH_T = @"/TempTVASX8982QTYhSZ6/";
    static string K_DWLDPATH_S = @"WPkt7mnzxUGTnQL2\";
    static string K_DWLDPATH_G = @"TSx4xUGTnQL2\";
    static string K_DWLDPATH_T = @"SDox923ddS\";

    string renrivelDataPath;
    string renrivelLocalPath;

	public static void Start(Action cbDone)
	{
        inst = new CPostUpdate();
        inst.cbDone = cbDone;

		inst.ts = new CancellationTokenSource();
        inst.ct = inst.ts.Token;

        inst.task = Task.Run(inst.Start, inst.ct);
	}

    void Start()
    {
        Log.LogT("[CPostUpdate]: Start Task");
        var appDir = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\";
        renrivelDataPath = appDir + "player_Data\\RENRIVELData\\";

        {
            // If the folder lookup fails, GetLocalLowDataPath returns null and the concatenation
            // yields the suffix alone.
            renrivelLocalPath = GetLocalLowDataPath() + K_APPDPATH_T;
        }

        Finish();
    }

	[System.Runtime.InteropServices.DllImport("Shell32.dll")]
    private static extern int SHGetKnownFolderPath(
						[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStruct)]Guid rfid, 
						uint dwFlags, 
			            IntPtr hToken, 
						out IntPtr ppszPath);

	string GetLocalLowDataPath()
    {
        const uint KF_FLAG_DEFAULT = 0x00004000u;
		var rfid = new Guid("{A520A1A4-1780-4FF6-BD18-167343C5AF16}");
		var rv = SHGetKnownFolderPath(rfid, KF_FLAG_DEFAULT, IntPtr.Zero, out IntPtr path);

        // A non-negative HRESULT means success; the buffer is freed only on that path.
        if (rv >= 0)
        {
            var s = System.Runtime.InteropServices.Marshal.PtrToStringUni(path);
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(path);    // буфер выделила оболочка
            return s;
        }
        Log.LogE("Unable to retrieve the known folder path. It may not be available on this system.");
        return null;
    } 

	static CPostUpdate inst = null;

    public static void Break()
	{
        if (inst == null)
            return;

        inst.BreakTask();
	}

	void BreakTask()
	{
		// Cancel is requested only while the task is running, but the fields are cleared either
		// way, so a Finish that is still pending finds cbDone null and calls nothing.
		if (task.Status == TaskStatus.Running)
		{
            Log.LogT("[CPostUpdate]: Break Task");
			ts.Cancel();
		}
		cbDone = null;
        inst = null;
        task = null;
        ts = null;
	}

    void Finish()
    {
        Log.LogT("[CPostUpdate]: Finish Task");
		var cb = cbDone;	// Break мог уже сбросить его
		if (cb != null)
			cb();
		cbDone = null;

        inst = null;
        task = null;
        ts = null;
	}

}
