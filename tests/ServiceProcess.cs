using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// Starts a data service program as the README does (mono PROGRAM.exe PORT) and stops it.
/// </summary>
public class ServiceProcess : IDisposable
{
    private readonly Process process;

    public ServiceProcess(string program, int port)
    {
        this.Root = new Uri("http://localhost:" + port + "/Northwind.svc/");
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program + ".exe");
        ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" " + port);
        start.UseShellExecute = false;
        start.RedirectStandardOutput = true;
        this.process = Process.Start(start);
        if (this.process.StandardOutput.ReadLine() == null)
            throw new InvalidOperationException(program + " did not start.");
    }

    public Uri Root { get; private set; }

    public void Dispose()
    {
        this.process.Kill();
        this.process.WaitForExit();
    }
}
