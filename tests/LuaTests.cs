using LuaInterface;
using UnityEngine;
using Xunit;

public class LuaTests
{
    const string Main = @"
import('GalvaTra.StringParser')
function SetProgress(n) g_SceneManager:UpdateLoadingState(n, 100) end
function Faults()
    local ok1, e1 = pcall(GalvaTra.StringParser.ParseIntArray, '1,x', 44)
    local ok2, e2 = pcall(function() g_SceneManager:UpdateLoadingState(1) end)
    return ok1, e1, ok2, e2, GalvaTra.StringParser.WordCount('ab')
end
function Unprotected() return GalvaTra.StringParser.ParseIntArray('x', 44) end
function SetHome()
    import('SceneID')
    g_SceneManager.CurrSceneID = SceneID.Home
    return g_SceneManager.CurrSceneID == SceneID.Home
end
function Reparent()
    local t = g_SoundManager.transform
    t:SetParent(g_GameManager.transform)
    g_SoundManager.gameObject:SetActive(false)
    return t.parent.gameObject.name
end
function ReadMe()
    local me = g_MainCharacter
    me.userInfo.level = 9
    local ships = me.homeInfo.ships
    return me.userInfo.userName, ships.Count, ships:get_Item(0).uuid, (pcall(function() return me.Terminate end))
end
function NewEditorShips()
    local scene = g_SceneManager.CurrentScene
    return scene:requestShipInfo().uuid, scene:requestShipInfo().uuid
end
function Formats()
    local P = GalvaTra.StringParser
    return P.ToString(Vector3.New(1.5, 2, 3)), P.ToString(Color.New(0.5, 0.25, 1, 1))
end
Enum = { RingID = { Fire = 4 } }
function OnRequestGuide(guide)
    guide.delayTime = 5
end
";

    // Job: C# calls a Lua global through LuaBridge (script read by the game's loader from the scripts
    // bundle), and Lua calls a bound method of a game class through its wrap (SceneManagerWrap).
    [Fact]
    public void LuaBridgeCallReachesABoundGameMethod()
    {
        GameHost.Start(Main);
        LuaBridge.Invoke("SetProgress", 40);
        Assert.Equal(40, SceneManager.Instance.GetLoadingProcess());
    }

    // The wraps' error rule: a C# exception and a luaL_error in a bound function become Lua errors a
    // pcall catches, with their messages, and the state keeps working; an error no pcall catches is
    // logged, not thrown to C#, and so is a call of a global Main.lua lacks.
    [Fact]
    public void ErrorsInBoundFunctionsAreCaughtByPcall()
    {
        GameHost.Start(Main);
        object[] r = LuaScriptMgr.Instance.CallLuaFunction("Faults");
        Assert.Equal(false, r[0]);
        Assert.Contains("FormatException", (string)r[1]);
        Assert.Equal(false, r[2]);
        Assert.Contains("no overload for method takes '2' arguments", (string)r[3]);
        Assert.Equal(2.0, r[4]);
        Assert.Null(LuaScriptMgr.Instance.CallLuaFunction("Unprotected"));
        Assert.Null(LuaScriptMgr.Instance.CallLuaFunction("NoSuchGlobal", 1));
    }

    // Of a wrap's overloads that each take a table, Lua's call reaches the one of its value's type
    // (StringParser's Vector3 and Color, a,r,g,b).
    [Fact]
    public void OverloadTakingATableIsPickedByTheValuesType()
    {
        GameHost.Start(Main);
        Assert.Equal(new object[] { "1.5,2,3", "1,0.5,0.25,1" }, LuaScriptMgr.Instance.CallLuaFunction("Formats"));
    }

    // Added wraps: an enum read through SceneIDWrap and set through a wrapped property.
    [Fact]
    public void EnumFromAnAddedWrapSetsAGameProperty()
    {
        GameHost.Start(Main);
        object[] r = LuaScriptMgr.Instance.CallLuaFunction("SetHome");
        Assert.Equal(SceneID.Home, SceneManager.Instance.CurrSceneID);
        Assert.Equal(true, r[0]);
    }

    // Added wraps: a game MonoBehaviour reaches transform and gameObject through the base-type chain
    // (Component, Object, Transform and GameObject wraps).
    [Fact]
    public void GameComponentReachesTransformAndGameObjectThroughItsBases()
    {
        GameHost.Start(Main);
        object[] r = LuaScriptMgr.Instance.CallLuaFunction("Reparent");
        Assert.Same(GameManager.Instance.transform, SoundManager.Instance.transform.parent);
        Assert.False(SoundManager.Instance.gameObject.activeSelf);
        Assert.Equal("GameManager", r[0]);
    }

    // A C# object pushed to Lua gets its type bound on first use: a guide object handed to Lua's
    // OnRequestGuide by the game, with no GuideObject wrap registered before.
    [Fact]
    public void ObjectPushedToLuaIsBoundOnFirstUse()
    {
        GameHost.Start(Main);
        Assert.DoesNotContain("GuideObject", LuaBinder.wrapList);
        GuideObject guide = new GameObject("guide").AddComponent<GuideObject>();
        GuideObject.EnableGuide = true;
        try
        {
            PlayerLoop.RunFrame();
            PlayerLoop.RunFrame();
        }
        finally { GuideObject.EnableGuide = false; }
        Assert.Equal(5f, guide.delayTime);
    }

    // C# reads ids from Lua's Enum table by dotted key (MagicRingManager, DamageUnit).
    [Fact]
    public void EnumTableIsReadByDottedKey()
    {
        GameHost.Start(Main);
        Assert.Equal(4, new MagicRingManager().RingName2ID("Fire"));
    }

    // An object whose own type has no wrap, pushed by a wrap (MainCharacterWrap's userInfo and homeInfo):
    // its public properties are read and set and its methods called by name; MainCharacter, which has its
    // own wrap, keeps exactly its wrap's members (not its base's Terminate).
    [Fact]
    public void ObjectWithoutAWrapIsReachedByMemberName()
    {
        GameHost.Start(Main);
        MainCharacter.Instance.userInfo = new PBCommon.user_info { userName = "captain" };
        MainCharacter.Instance.homeInfo = new PBCommon.home_info();
        MainCharacter.Instance.homeInfo.ships.Add(new PBCommon.ship_info { uuid = 7 });
        object[] r = LuaScriptMgr.Instance.CallLuaFunction("ReadMe");
        Assert.Equal(new object[] { "captain", 1.0, 7.0, false }, r);
        Assert.Equal(9, MainCharacter.Instance.userInfo.level);
    }

    // A scene whose class has no wrap reaches Lua as the current scene, and Lua calls its own public
    // methods, which no C# calls: NpcHomeEditorScene hands out ship infos with free uuids.
    [Fact]
    public void SceneWithoutAWrapHasItsOwnMethodsCalled()
    {
        GameHost.Start(Main);
        SceneManager.Instance.CurrentScene = new GameObject("NpcHomeEditorScene").AddComponent<NpcHomeEditorScene>();
        object[] r = LuaScriptMgr.Instance.CallLuaFunction("NewEditorShips");
        Assert.NotEqual(r[0], r[1]);
        Assert.InRange((double)r[0], 1, 100);
        Assert.InRange((double)r[1], 1, 100);
    }
}
