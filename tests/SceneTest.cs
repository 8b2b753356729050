using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, with no saved prefs and level 0.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
        PlayerPositionManager.currentLevel = 0;
    }

    /// <summary>A body with a collider and that tag, as a trigger would see it.</summary>
    protected static Collider Body(string tag) => Scenes.Add<Collider>(tag, tag);

    protected static void Send(Component to, string message, object arg) => to.gameObject.SendMessage(message, arg);

    protected static GameObject Find(string name) => Engine.objects.SingleOrDefault(o => o.name == name);

    /// <summary>Runs to just before the mark, where the object is still hidden, then just past it.</summary>
    protected static void ShowsAfter(float seconds, GameObject shown)
    {
        Engine.RunSeconds(seconds - 0.1f);
        Assert.False(shown.activeSelf);
        Engine.RunSeconds(0.2f);
        Assert.True(shown.activeSelf);
    }

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
        Assert.Equal(expected.z, actual.z, 3);
    }
}
