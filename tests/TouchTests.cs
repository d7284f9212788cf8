/*
 * Checks that a short press fed through the mouse input becomes a simple tap and is dispatched to
 * touch listeners by priority. The scene listener gets the tap before the camera listener, and
 * dispatch stops at the first listener whose On_SimpleTap returns true. Listener counts its taps
 * and returns its handles flag.
 */
using UnityEngine;
using Xunit;

public class TouchTests
{
    class Listener : TouchListener
    {
        public bool handles;
        public int taps;
        public override bool On_SimpleTap(Gesture g) { taps++; return handles; }
    }

    static Listener AddListener(bool handles, int priority)
    {
        Listener l = new GameObject("listener").AddComponent<Listener>();
        l.handles = handles;
        TouchDispatcher.Instance.AddTouchListener(l, priority);
        return l;
    }

    /// <summary>
    /// Press and release fall in separate frames at the same point, so the press stays short and
    /// still.
    /// </summary>
    static void Tap()
    {
        Input.SetMouse(new Vector3(300, 200, 0), true);
        PlayerLoop.RunFrame();
        Input.SetMouse(new Vector3(300, 200, 0), false);
        PlayerLoop.RunFrame();
    }

    // EasyTouch turns a short press into a simple tap, and the dispatcher hands it to the scene
    // before the camera, stopping at the first listener that handles it.
    [Fact]
    public void TapReachesTheSceneFirstAndStopsWhenHandled()
    {
        PlayerLoop.Reset();
        new GameObject("EasyTouch").AddComponent<EasyTouch>();
        TouchDispatcher.Create();
        Listener camera = AddListener(false, TouchDispatcher.Priority.Camera);
        Listener scene = AddListener(true, TouchDispatcher.Priority.SceneHandler);
        // The scene listener is registered a second time at the same priority, yet one tap still
        // counts once.
        TouchDispatcher.Instance.AddTouchListener(scene, TouchDispatcher.Priority.SceneHandler);
        PlayerLoop.RunFrame();

        Tap();
        Assert.Equal(1, scene.taps);
        Assert.Equal(0, camera.taps);
        Assert.True(TouchDispatcher.Instance.LastTouchEventTime > 0);

        // Once the scene declines the tap, it passes on to the camera: scene 2 taps, camera 1.
        scene.handles = false;
        Tap();
        Assert.Equal(2, scene.taps);
        Assert.Equal(1, camera.taps);
        TouchDispatcher.Instance.Terminate();
    }
}
