/*
 * Starts a data service program under mono with its port, and stops it again. It gives tests the
 * service's root URI and a way to send requests without a body. The constructor blocks until the
 * program prints its first line, taking that line as the sign that the program is ready. Dispose
 * kills the process, so each fixture or using block owns one running service.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;

/// <summary>
/// Starts a data service program as the README does (mono PROGRAM.exe PORT) and stops it.
/// </summary>
public class ServiceProcess : IDisposable
{
    private readonly Process process;

    public ServiceProcess(string program, int port)
    {
        // Relative paths passed to Send resolve under this root because it ends with a slash.
        this.Root = new Uri("http://localhost:" + port + "/Northwind.svc/");
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program + ".exe");
        ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" " + port);
        start.UseShellExecute = false;
        start.RedirectStandardOutput = true;
        this.process = Process.Start(start);
        // A null line means the output closed before the program wrote anything, so the program
        // exited without starting.
        if (this.process.StandardOutput.ReadLine() == null)
            throw new InvalidOperationException(program + " did not start.");
    }

    public Uri Root { get; private set; }

    /// <summary>
    /// Sends a request without a body; answers its status code.
    /// </summary>
    public int Send(string method, string path)
    {
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(this.Root, path));
        request.Method = method;
        // POST, PUT, DELETE and MERGE are sent with an empty body; GET sends none.
        if (method != "GET")
            request.ContentLength = 0;
        try
        {
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                return (int)response.StatusCode;
        }
        catch (WebException e)
        {
            // Error statuses such as 400, 403 and 404 arrive as a WebException, whose response
            // still holds the code.
            return (int)((HttpWebResponse)e.Response).StatusCode;
        }
    }

    public void Dispose()
    {
        // Waiting after Kill makes Dispose return only once the process has ended.
        this.process.Kill();
        this.process.WaitForExit();
    }
}
