-- Main.lua in its least form: the global functions the C# side calls, each doing the least it needs.
-- The login dialogue and the rest of the game's UI are not written here.

function main()
	print("Main.lua: main")
end

-- Scenes (SceneBase): the scene's class name.
function beforeSceneLoad(sceneName) end
function afterSceneLoad(sceneName)
	print("Main.lua: afterSceneLoad " .. sceneName)
end
function onSceneActive(sceneName) end

-- Network (LuaCommandHandler, NetConnector, GameManager).
function DispatchProtoMsg(name, body) end
function OnSendProtoMsg(name) end
function OnSocketError() end
function OnReConnect(count) end
function OnLoginOut(state, tips) end
function OnLoginGameCenter(ok) end
function OnApplicationFocus(focus) end
function PayAndroidSuccess(receipt) end

-- Bridges of UI objects, scenes and scene units (UILuaBridge, SceneLuaBridge, DamageUnit).
function UILuaBridgeInvoke(bridge, name, ...) end
function SceneLuaBridgeCall(sceneName, name, ...) end
function SceneUnitLuaBridgeCall(unit, name, ...) end
function PanelManagerInvok(name, ...) end

-- Guides and the Recruit and Factory scenes.
function OnRequestGuide(obj) end
function OnTriggerGuide(obj) end
function OnCheckTriggerGuide(obj) end
function OnEndWeakGuide() end
function startCurrentAttackGuide(ship, flag) end
function RecruitUintInfo(...) end
function ShowRecruitUintInfo(type) end
function ShowMessagePanel(i) end
function hideUI() end
