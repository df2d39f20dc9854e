using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene and one clock, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts a scene as the example does and drives it with a user's typed commands, reading what they
/// print and the scene's objects.
/// </summary>
public abstract class SceneTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();
    readonly Shell shell = new Shell();

    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        Console.SetOut(output);
    }

    public void Dispose() => Console.SetOut(console);

    protected static void Start(string scene) => Scenes.Start(scene);

    /// <summary>Runs the commands and gives what they printed.</summary>
    protected string Run(params string[] lines)
    {
        output.GetStringBuilder().Clear();
        foreach (string line in lines)
            shell.Run(line);
        return output.ToString();
    }

    protected static GameObject Obj(string name) => EngineLoop.Objects.SingleOrDefault(go => go.name == name);

    protected static T Get<T>(string name) where T : class => Obj(name).GetComponent<T>();

    protected static string Sprite(string name) => Get<SpriteRenderer>(name).sprite?.name;

    protected static void At(float x, float y, string name)
    {
        Vector3 position = Obj(name).transform.position;
        Assert.Equal(x, position.x, 2);
        Assert.Equal(y, position.y, 2);
    }
}
