/*
 * Drags a plane card into the scene: the drop point becomes a route in an attack scene, or in a
 * replay scene only while GuideObject.EnableGuide is set; dragging is ignored while battling.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragPlane : DragObject
{
	public uint plane_level_id = 0;
	public uint plane_count = 0;
	public int teamID = 0;

	public bool battling = false;

	protected override void CreateDragObject(Vector3 pos)
	{
		AttackScene scene = SceneManager.Instance.CurrentScene as AttackScene;
		if (scene != null)
			scene.AddRoute(plane_level_id, plane_count, teamID, pos);
		else
		{
			ReplayScene replayScene = SceneManager.Instance.CurrentScene as ReplayScene;
			if (replayScene && GuideObject.EnableGuide )
				replayScene.AddRoute(plane_level_id, plane_count, teamID, pos);
		}
	}

	public override void OnDrag(PointerEventData data)
	{
		if (!battling)
			base.OnDrag (data);
	}
}
