using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

// The scripts keep static state (their singletons): the tests run one at a time in the one scene that the
// example loads, and read what the scene and the Java side's stand-ins wrote.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class TestScene
{
    static readonly StringWriter output = new StringWriter();

    // Before any test runs, as the player loads the scene before any message.
    [ModuleInitializer]
    internal static void Load()
    {
        Console.SetOut(output);
        Scene.Load();
        StartOutput = Take();
    }

    public static string StartOutput { get; private set; }

    // What was written since the last take.
    public static string Take()
    {
        var text = output.ToString();
        output.GetStringBuilder().Clear();
        return text;
    }

    // Delivers a message as a UI button or the Java side does, and returns what it wrote.
    public static string Send(string objectName, string methodName, string value = null)
    {
        Take();
        GameObject.Find(objectName).SendMessage(methodName, value);
        return Take();
    }

    public static void AssertCalls(string written, params string[] calls)
    {
        foreach (var call in calls)
            Assert.Contains(call, written);
    }
}
