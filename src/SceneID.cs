// Scene ids; the name of each id is also the name of its Unity scene (SceneManager).
public enum SceneID
{
    Initialize,
    Loading,
    Black,
    Login,
    Home,
    Attack,
    Factory,
    WorldMap,
    Recruit,
    Replay,
    IsLandManage,
    NpcHomeEditor,
    WorldMapGuide,
    Port,
}

// Whether the home scene is in formation-edit mode.
public enum EditorStatus
{
    Normal,
    Editor,
}
