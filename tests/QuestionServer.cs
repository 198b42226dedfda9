// Test helper: makes sure the question server of stubs/ answers at the app's default address,
// starting it from its build output when nothing answers there yet.
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class QuestionServer : IDisposable
{
    public const string Url = "http://localhost:5080";
    readonly Process process;

    public QuestionServer()
    {
        if (Answers()) return;
        var build = AppContext.BaseDirectory.Replace(Path.Combine("tests", "bin"), Path.Combine("stubs", "QuestionServer", "bin"));
        process = Process.Start(new ProcessStartInfo("dotnet", $"\"{Path.Combine(build, "QuestionServer.dll")}\" --urls {Url}")
        {
            WorkingDirectory = build,
            RedirectStandardOutput = true,
        });
        // Its request log is read and dropped, so that a full pipe never stalls it.
        process.OutputDataReceived += (_, _) => { };
        process.BeginOutputReadLine();
        for (var tries = 0; tries < 100 && !Answers(); tries++) Thread.Sleep(100);
    }

    static bool Answers()
    {
        try
        {
            using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(1) };
            return client.GetAsync(Url + "/testprep/630").Result.IsSuccessStatusCode;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public void Dispose()
    {
        process?.Kill();
    }
}

[CollectionDefinition("server")]
public class ServerCollection : ICollectionFixture<QuestionServer> { }
