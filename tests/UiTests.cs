/*
 * Builds a minimal overlay canvas with an EventSystem and two Tabs in one TabGroup, then clicks
 * through simulated mouse input. The clicked tab turns on, its sibling turns off, the on tab stops
 * being interactable, and its callback fires once.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class UiTests
{
    static Tab AddTab(Transform canvas, TabGroup group, float x)
    {
        // The Image gives the GraphicRaycaster a graphic to hit, so clicks reach this 100x50 tab.
        GameObject go = new GameObject("tab" + x, typeof(RectTransform), typeof(Image));
        go.transform.SetParent(canvas, false);
        RectTransform rt = (RectTransform)go.transform;
        rt.anchoredPosition = new Vector2(x, 0);
        rt.sizeDelta = new Vector2(100, 50);
        Tab tab = go.AddComponent<Tab>();
        tab.group = group;
        return tab;
    }

    /// <summary>
    /// Press and release span two frames, so the input module sees both a down and an up.
    /// </summary>
    static void Click(Vector2 screen)
    {
        Input.SetMouse(screen, true);
        PlayerLoop.RunFrame();
        Input.SetMouse(screen, false);
        PlayerLoop.RunFrame();
    }

    // A click fed through the input reaches the game's Tab, and its TabGroup keeps one tab on.
    [Fact]
    public void ClickedTabTurnsOnAndTheGroupTurnsTheOtherOff()
    {
        PlayerLoop.Reset();
        new GameObject("EventSystem", typeof(EventSystem), typeof(StandaloneInputModule));
        GameObject canvasGo = new GameObject("Canvas", typeof(RectTransform), typeof(Canvas), typeof(GraphicRaycaster));
        canvasGo.GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceOverlay;
        TabGroup group = canvasGo.AddComponent<TabGroup>();
        Tab left = AddTab(canvasGo.transform, group, -200);
        Tab right = AddTab(canvasGo.transform, group, 200);
        int callbacks = 0;
        right.onClickCallBack.AddListener(() => callbacks++);
        PlayerLoop.RunFrame();

        // The left tab starts on, so the group must turn it off when the right one turns on.
        left.isOn = true;
        // The camera is null because a screen-space overlay canvas maps world positions directly
        // to screen points.
        Click(RectTransformUtility.WorldToScreenPoint(null, right.transform.position));

        Assert.True(right.isOn);
        Assert.False(left.isOn);
        Assert.False(right.interactable);
        Assert.Equal(1, callbacks);

        // The tab that is on is no longer interactable, so a second click leaves it on.
        Click(RectTransformUtility.WorldToScreenPoint(null, right.transform.position));
        Assert.True(right.isOn);
    }
}
