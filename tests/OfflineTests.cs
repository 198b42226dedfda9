/*
 * Runs the built host program as a separate process whose name lookups the test controls, so the
 * app's connection check can be switched between offline and online between typed commands. While
 * offline, the session tap and the next-question tap show a pop-up instead of moving on, and Retry
 * keeps it shown until the hosts file says online again. The host process never runs App, so a
 * startup hook sets its purchase flag to paid.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

/// <summary>Loaded into the host started below: the purchase set to paid by the tests alone.</summary>
class StartupHook
{
    /// <summary>
    /// The runtime calls this static Initialize, in a class named StartupHook, before the host's
    /// entry point because DOTNET_STARTUP_HOOKS points at this assembly.
    /// </summary>
    public static void Initialize() { StudyPlanManager.libraryAvail = true; }
}

[Collection("server")]
public class OfflineTests : IDisposable
{
    /// <summary>
    /// These temp files are bind-mounted over /etc/hosts and /etc/resolv.conf; the resolver file is
    /// never written and stays empty, so only the hosts file answers lookups.
    /// </summary>
    readonly string hosts = Path.GetTempFileName();
    readonly string resolver = Path.GetTempFileName();
    readonly Process host;

    /// <summary>
    /// Starts the host program in a mount namespace of its own, whose /etc/hosts is a file that the
    /// test edits to take the connection check online or offline, and which has no name server.
    /// </summary>
    public OfflineTests()
    {
        // Written before the host starts, so the host begins offline.
        Online(false);
        // unshare --mount gives the child its own mount namespace, so the bind mounts reach only
        // it; exec replaces the shell, so dotnet keeps the redirected streams.
        var start = new ProcessStartInfo("unshare", "--mount sh -c \"mount --bind \\\"$HOSTS\\\" /etc/hosts && mount --bind \\\"$RESOLVER\\\" /etc/resolv.conf && exec dotnet Host.dll\"")
        {
            WorkingDirectory = AppContext.BaseDirectory,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        start.Environment["HOSTS"] = hosts;
        start.Environment["RESOLVER"] = resolver;
        start.Environment["DOTNET_STARTUP_HOOKS"] = typeof(StartupHook).Assembly.Location;
        host = Process.Start(start);
        // Standard error, where Debug.Log writes, is read and dropped so that a full pipe never
        // stalls the host.
        host.ErrorDataReceived += (_, _) => { };
        host.BeginErrorReadLine();
        // Reads the output of the first frame, so the first test command reads only its own lines.
        Do("frame");
    }

    /// <summary>
    /// Offline keeps only localhost; online also maps a second host name to 127.0.0.1.
    /// </summary>
    void Online(bool online) =>
        File.WriteAllText(hosts, "127.0.0.1 localhost\n" + (online ? "127.0.0.1 www.google.com\n" : ""));

    /// <summary>Types the command, then an unknown one whose error marks the end of what it printed.</summary>
    string Do(string command)
    {
        host.StandardInput.WriteLine(command);
        // The host answers "sync" with an unknown-command error, which marks where this command's
        // output ends.
        host.StandardInput.WriteLine("sync");
        var screen = new StringBuilder();
        // Reading stops at that marker, or at end of stream if the host has exited.
        for (string line; (line = host.StandardOutput.ReadLine()) != null && line != "error: unknown command: sync";)
            screen.AppendLine(line);
        return screen.ToString();
    }

    [Fact]
    public void OfflineTheSessionAndNextQuestionShowThePopUpUntilRetryFindsTheNetworkBack()
    {
        Do("click Start_Button.OnMouseDown");
        Do("click StudyPlanManager.onIdiomsClick");

        var session = Do("click studySessionManager.onStudySessionClicked");
        var closed = Do("click studySessionManager.OnPop_up_Button");
        Online(true);
        var quiz = Do("click studySessionManager.onStudySessionClicked");
        Do("click TestPrepQuestionComponent.OnSubmit ObjArray[0]");
        Online(false);
        var next = Do("click TestPrepQuestionComponent.OnNextQuestion");
        // Retry while still offline leaves the pop-up shown.
        var retry = Do("click TestPrepQuestionComponent.OnRetry");
        Online(true);
        var retried = Do("click TestPrepQuestionComponent.OnRetry");
        var back = Do("click TestPrepQuestionComponent.OnNextQuestion");

        Assert.Contains("shown studySessionManager.pop_up_panel", session);
        Assert.DoesNotContain("scene 3", session);
        Assert.Contains("hidden studySessionManager.pop_up_panel", closed);
        Assert.Contains("Question 1 of 10", quiz);
        Assert.Contains("shown TestPrepQuestionComponent.pop_up_panel", next);
        Assert.DoesNotContain("Question 2", next);
        Assert.DoesNotContain("hidden TestPrepQuestionComponent.pop_up_panel", retry);
        Assert.Contains("hidden TestPrepQuestionComponent.pop_up_panel", retried);
        Assert.Contains("Question 2 of 10", back);
    }

    public void Dispose()
    {
        // "quit" ends the host, and the test waits up to 10 seconds before it deletes the mounted
        // files.
        host.StandardInput.WriteLine("quit");
        host.WaitForExit(10000);
        File.Delete(hosts);
        File.Delete(resolver);
    }
}
