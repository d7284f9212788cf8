using UnityEngine;
using Xunit;

public class EngineBehaviourTests
{
    // DelayShow hides its object at Start and shows it again through Invoke by name, while inactive.
    [Fact]
    public void DelayShowHidesThenShowsAfterItsDelay()
    {
        PlayerLoop.Reset();
        GameObject go = new GameObject("tip");
        go.AddComponent<DelayShow>().delayTime = 0.5f;
        PlayerLoop.RunFrame();
        Assert.False(go.activeSelf);
        GameHost.Frames(0.3f);
        Assert.False(go.activeSelf);
        GameHost.Frames(0.3f);
        Assert.True(go.activeSelf);
    }

    // SelfDeactivator waits its duration (1 s) in a coroutine started by OnEnable, then destroys its object, which then compares equal to null.
    [Fact]
    public void SelfDeactivatorDestroysItsObjectAfterTheDuration()
    {
        PlayerLoop.Reset();
        GameObject go = new GameObject("effect");
        go.AddComponent<SelfDeactivator>();
        GameHost.Frames(0.9f);
        Assert.True(go != null);
        GameHost.Frames(0.2f);
        Assert.True(go == null);
        Assert.Null(GameObject.Find("effect"));
    }
}
