/*
 * Checks how MonoSingleton finds, creates and stops creating its instance, using two empty
 * subclasses, and that the Gravity constants have Android's values.
 */
using Analytics;
using UnityEngine;
using Xunit;
using static TestScene;

public class SceneSingleton : MonoSingleton<SceneSingleton> { }

public class NewSingleton : MonoSingleton<NewSingleton> { }

public class EngineTests
{
    [Fact]
    public void MonoSingletonReusesTheSceneComponentElseMakesOneUntilTheApplicationQuits()
    {
        var inScene = new GameObject("Holder").AddComponent<SceneSingleton>();
        Assert.Same(inScene, SceneSingleton.Instance);
        var duplicate = new GameObject("Duplicate").AddComponent<SceneSingleton>();
        // Only the later duplicate is destroyed here; the first component must stay alive and
        // remain the instance.
        UnityEngine.Object.Destroy(duplicate.gameObject);
        Assert.True(inScene);
        Assert.Same(inScene, SceneSingleton.Instance);
        // A new scene loads: the scene's component goes, and a kept one takes its place.
        UnityEngine.Object.Destroy(inScene.gameObject);
        var kept = SceneSingleton.Instance;
        Assert.True(kept);
        // An instance made this way lives on a new GameObject named after the type.
        Assert.Same(kept, GameObject.Find("SceneSingleton").GetComponent<SceneSingleton>());
        UnityEngine.Object.Destroy(kept.gameObject);

        var created = NewSingleton.Instance;
        Assert.Same(created, GameObject.Find("NewSingleton").GetComponent<NewSingleton>());
        Assert.Same(created, NewSingleton.Instance);
        // After OnApplicationQuit, Instance gives null once the object is gone, rather than making
        // another.
        created.gameObject.SendMessage("OnApplicationQuit");
        UnityEngine.Object.Destroy(created.gameObject);
        Assert.Null(NewSingleton.Instance);
    }

    [Fact]
    public void GravityHasTheAndroidValues()
    {
        // Each expected number pairs by position with the constant named below it.
        Assert.Equal(new[] { 17, 119, 8388611, 8388613, 85, 7, 112, 8388615 },
            new[] { Gravity.CENTER, Gravity.FILL, Gravity.START, Gravity.END, Gravity.BOTTOM_RIGHT,
                Gravity.HORIZONTAL_GRAVITY_MASK, Gravity.VERTICAL_GRAVITY_MASK, Gravity.RELATIVE_HORIZONTAL_GRAVITY_MASK });
    }
}
