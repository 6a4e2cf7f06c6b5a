/*
 * Launches python3 with the given arguments and tries a loopback TCP connect up to 100 times, 100
 * ms apart (about ten seconds). It returns the process on the first successful connect; otherwise
 * it kills the process and throws. TempFolder gives each test a new directory under the system
 * temp path, named by a GUID.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// Starts one of Debian's Python servers on loopback for a test and waits until its port answers.
/// </summary>
public static class PythonServer
{
    public static Process Start(string arguments, int port)
    {
        Process process = Process.Start(new ProcessStartInfo("/usr/bin/python3", arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
        // Draining stdout and stderr asynchronously keeps a full pipe from stalling the Python
        // process.
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        for (int i = 0; i < 100; i++)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port)) return process;
            }
            catch (SocketException)
            {
                Thread.Sleep(100);
            }
        }
        process.Kill();
        throw new InvalidOperationException("python3 " + arguments + " did not start");
    }

    public static string TempFolder()
    {
        return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
    }
}
