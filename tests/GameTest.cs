using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a new, empty world, built and driven by the start's own host, with the log captured.
public abstract class GameTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter log = new StringWriter();

    protected GameTest()
    {
        Console.SetOut(log);
        Program.Setup();
    }

    public void Dispose() => Console.SetOut(console);

    protected static void Run(params string[] lines)
    {
        foreach (string line in lines) Program.Run(line);
    }

    protected static GameObject Find(string path) => Host.Find(path);

    protected static void AssertActive(bool active, params string[] paths)
    {
        foreach (string path in paths) Assert.True(Find(path).activeInHierarchy == active, path);
    }
}
