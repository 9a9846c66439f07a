using Analytics;
using UnityEngine;
using Xunit;
using static TestScene;

public class SceneSingleton : MonoSingleton<SceneSingleton> { }

public class NewSingleton : MonoSingleton<NewSingleton> { }

public class EngineTests
{
    [Fact]
    public void MonoSingletonReusesTheSceneComponentElseMakesOneUntilDestroyed()
    {
        var inScene = new GameObject("Holder").AddComponent<SceneSingleton>();
        Assert.Same(inScene, SceneSingleton.Instance);
        UnityEngine.Object.Destroy(inScene.gameObject);

        var created = NewSingleton.Instance;
        Assert.Same(created, GameObject.Find("NewSingleton").GetComponent<NewSingleton>());
        Assert.Same(created, NewSingleton.Instance);
        UnityEngine.Object.Destroy(created);
        Assert.Null(NewSingleton.Instance);
        UnityEngine.Object.Destroy(GameObject.Find("NewSingleton"));
    }

    [Fact]
    public void GravityHasTheAndroidValues()
    {
        Assert.Equal(new[] { 17, 119, 8388611, 8388613, 85, 7, 112, 8388615 },
            new[] { Gravity.CENTER, Gravity.FILL, Gravity.START, Gravity.END, Gravity.BOTTOM_RIGHT,
                Gravity.HORIZONTAL_GRAVITY_MASK, Gravity.VERTICAL_GRAVITY_MASK, Gravity.RELATIVE_HORIZONTAL_GRAVITY_MASK });
    }
}
