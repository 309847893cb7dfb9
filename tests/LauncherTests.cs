/*
 * Tests the launcher end to end: valid addresses reach a fake viewer as host::port, bad arguments
 * raise the user-facing exception, and a failed launch in a child process is logged as fatal.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Miletia.ClientGateway;
using Miletia.VncLauncher;
using Xunit;

public class LauncherTests
{
    [Theory]
    [InlineData("vnc://example.test:5901", "example.test::5901")]
    [InlineData("vnc://example.test", "example.test::5900")]
    public void ViewerGetsTheAddress(string address, string expected)
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(dir);
        string args = Path.Combine(dir, "args");
        // The fake viewer writes to a temporary name and then renames the file, so the polling
        // loop never reads a half-written file.
        File.WriteAllText(Path.Combine(dir, "vncviewer"), "#!/bin/sh\necho \"$@\" > " + args + ".tmp && mv " + args + ".tmp " + args + "\n");
        Process.Start("chmod", "+x " + Path.Combine(dir, "vncviewer")).WaitForExit();
        // Putting the directory first on PATH makes the launcher start the fake viewer instead of
        // any installed one.
        Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));

        Launcher.Main(new[] { address });

        // The viewer runs as a separate process, so this waits up to 100 × 100 ms, about ten
        // seconds, for its output.
        for (int i = 0; i < 100 && !File.Exists(args); i++)
            Thread.Sleep(100);
        Assert.Equal(expected, File.ReadAllText(args).Trim());
    }

    [Theory]
    [InlineData]
    [InlineData("not an address")]
    [InlineData("localhost:5901")]
    public void WrongAddressIsTheUsersError(params string[] args)
    {
        Assert.Throws<LocalizedException>(() => Launcher.Main(args));
    }

    [Fact]
    public void UnexpectedErrorIsLogged()
    {
        var start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VncLauncher.exe") + " vnc://example.test")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
        };
        // With PATH holding only the build directory, the child cannot find vncviewer, and the
        // test expects the resulting Win32Exception in its log output.
        start.EnvironmentVariables["PATH"] = AppDomain.CurrentDomain.BaseDirectory;
        Process child = Process.Start(start);
        string output = child.StandardOutput.ReadToEnd();
        child.WaitForExit();

        Assert.Contains("FATAL", output);
        Assert.Contains("Win32Exception", output);
    }
}
