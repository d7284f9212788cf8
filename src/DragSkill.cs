/*
 * Drags a skill out of the UI to a marker on the water whose scale follows the skill's deviation
 * radius. While the marker exists, OnDragCallBack runs a listener that marks living BattleShips
 * inside the radius as selected, unmarks those that left and keeps the current set in
 * OverlapShips. Camera control is turned off when the marker appears and restored on end drag; the
 * marker is then removed at once if no ships are under it, or after 0.6 seconds otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class DragSkill : DragObject
{
	public uint SkillLevelID = 0;
	bool cameraCtrlEnable;
	UnityAction _dragListener;

	public List<BattleShip> OverlapShips = new List<BattleShip> ();

	public void AddSkillRoute(Vector3 pos)
	{
		// clear before.
		Clear();

		StopDelayDestroySkill();

		// Clear has just left DragObj null, so this block runs on every call.
		if (DragObj == null)
		{
			var skill = DataManager.skill_levelup[SkillLevelID];
			var baseSkill = DataManager.skill_base[DataManager.LevelID2BaseID(SkillLevelID)];

			DragObj = ResourcesManager.Instance.GetGameObject(null, "Prefabs/Effects/Battle/drag_skill.prefab", true);

			float radius = DataManager.skill_magic[baseSkill.magic_id].deviation_radius;
			// For example, a radius of 10 with a scale parameter of 5 gives a uniform scale of 2.
			float value = radius / ConstTable.DragSkillObjectScaleParam;

			// The previous camera state is saved before disabling it so OnEndDrag can restore it.
			cameraCtrlEnable = SceneManager.Instance.CurrentScene.SceneCameraControl.EnableControl;
			SceneManager.Instance.CurrentScene.SceneCameraControl.EnableControl = false;
			DragObj.transform.position = pos;
			DragObj.transform.localScale = new Vector3(value, value, value);

			AttackScene scene = SceneManager.Instance.CurrentScene as AttackScene;
			if (scene != null)
				scene.CanclePlaneFmBattle();

			// The listener of the last marker is removed before this one is added; it returns
			// early once the marker is gone.
			if (_dragListener != null)
				OnDragCallBack.RemoveListener(_dragListener);
			_dragListener = ()=>
				{
					if (DragObj == null)
						return; 

					Collider[] cs = Physics.OverlapSphere(DragObj.transform.position, radius, LayerManager.BattleShipMask);
					List<BattleShip> tmpship = new List<BattleShip>();
					if (cs != null && cs.Length > 0)
						for (int i = 0; i < cs.Length; ++i)
						{
							var c = cs[i];
							var ship = c.GetComponent<BattleShip>();
							if (ship != null && !ship.IsDie)
								tmpship.Add(ship);
						}
					for (int i = 0; i < tmpship.Count; ++i)
						tmpship[i].IsSelected = true;
					if (OverlapShips.Count > 0)
					{
						// Ships selected on the last pass but no longer inside the sphere lose
						// their selection here.
						IEnumerable<BattleShip> except = OverlapShips.Except(tmpship);
						foreach (BattleShip ship in except)
							ship.IsSelected = false;
					}
					OverlapShips.Clear();
					tmpship.ForEach(i => OverlapShips.Add(i));
				};
			OnDragCallBack.AddListener(_dragListener);
			// Runs the listener once so ships under the new marker are selected right away.
			OnDragCallBack.Invoke();
		}
	}

	void Clear()
	{
		ClearOverlapShips();

		if (DragObj != null)
		{
			ResourcesManager.UnloadGameObject (DragObj);
			DragObj = null;
		}
	}

	protected override void CreateDragObject(Vector3 pos)
	{
		AddSkillRoute(pos);
	}

	public void ClearOverlapShips()
	{
		for (int i = 0; i < OverlapShips.Count; i++)
		{
			OverlapShips[i].IsSelected = false;
		}
		OverlapShips.Clear ();
	}

	public override void OnDrag(PointerEventData data)
	{
		base.OnDrag(data);

		// m_EndDrag stops the marker from following the pointer after the drag has ended; unlike
		// the initial placement, the hit point here is not flattened to y = 0.
		if (DragObj != null && !m_EndDrag)
		{
			Vector3 screenPos = data.position;
			Ray ray = Camera.main.ScreenPointToRay(new Vector3(screenPos.x, screenPos.y, 0f));
			RaycastHit hit;
			bool active = Physics.Raycast(ray, out hit, Mathf.Infinity, LayerManager.WaterMask);
			if (active)
			{
				DragObj.transform.position = hit.point;
			}

			OnDragCallBack.Invoke();
		}
	}

	IEnumerator CDelayedDestroy()
	{
		yield return new WaitForSeconds(0.6f);
		Clear();
	}

	Coroutine _DelayDestroySkill;

	/// <summary>
	/// The handle is not cleared when the coroutine finishes, so only StopDelayDestroySkill, called
	/// from AddSkillRoute, lets a new delay start.
	/// </summary>
	void StartDelayDestroySkill()
	{
		if (null == _DelayDestroySkill)
			_DelayDestroySkill = StartCoroutine (CDelayedDestroy ());
	}

	void StopDelayDestroySkill()
	{
		if ( null != _DelayDestroySkill)
		{
			StopCoroutine (_DelayDestroySkill);
			_DelayDestroySkill = null;
		}
	}

	public override void OnEndDrag(PointerEventData eventData)
	{
		SceneManager.Instance.CurrentScene.SceneCameraControl.EnableControl = cameraCtrlEnable;
		m_EndDrag = true;
		base.OnEndDrag(eventData);

		if (DragObj != null)
		{
			if (OverlapShips.Count == 0)
				Clear();
			else
				StartDelayDestroySkill();
		}
	}
}
