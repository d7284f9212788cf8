/*
 * Runs a unit's weapon timing: SkillContext caches the table rows for one skill level along with
 * its last use time, and FireControlSystem keeps one normal skill, a set of hero skills and a list
 * of fire points. TryNormalAttack and TryShootIsland fire from the points one by one, starting a
 * new turn at index 0 once the full cooldown has passed and moving to the next point once the
 * inner cooldown has passed; each returns true when the turn's last point has fired. Hero skills
 * are checked with GetUseSkillState and fired over time by UseSkill's coroutine, and a
 * storage-power effect sits on the first fire point.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SkillContext
{
	uint _level_id;
	public skill.base_item Base;
	public skill.levelup_item LevelUp;
	public skill.magic_item Magic;

	public float InnerCD;
	public float StoragePowerTime;

	/// <summary>
	/// Starts far in the past so the first cooldown check passes: fixedTime minus this is at least
	/// 999999, larger than any cd below that.
	/// </summary>
	public float UseTime = -999999f;

	/// <summary>
	/// Setting a level reloads the levelup, base and magic rows, Base before Magic since Magic is
	/// looked up by Base.magic_id, and resets InnerCD to the table value.
	/// </summary>
	public uint LevelID
	{
		get{ return _level_id; }
		set
		{
			_level_id = value;
			LevelUp = DataManager.skill_levelup [_level_id];
			Base = DataManager.GetSkillBaseByLevelID (_level_id);
			Magic = DataManager.skill_magic [Base.magic_id];
			InnerCD = LevelUp.inner_cd;
		}
	}
}

public class FireControlSystem : MonoBehaviour
{

	INormlSkillSystem _fireUint;
	IHeroSkillSystem _heroSkillUnit;

	/// <summary>
	/// Next fire point to use in the current turn; equals FireList.Count once the turn is finished.
	/// </summary>
	int _fire_index = 0;

	bool _isStoragePower = false;
	bool _isStoragePowerOk = false;

	List<GameObject> _fireList = new List<GameObject>();

	SkillContext _normal_skill = new SkillContext();
	Dictionary<uint, SkillContext> _hero_skills = new Dictionary<uint, SkillContext> ();

	public INormlSkillSystem FireUint
	{
		get{ return _fireUint; }
		set{ _fireUint = value; }
	}

	public IHeroSkillSystem HeroSkillUnit
	{
		get{ return _heroSkillUnit; }
		set{ _heroSkillUnit = value; }
	}

	public int Fire_Index
	{
		get{ return _fire_index; }
		set{ _fire_index = value; }
	}

	public List<GameObject> FireList
	{
		get{ return _fireList; }
	}

	public bool IsOneTurnLastShoot()
	{
		return _fire_index == _fireList.Count;
	}

	public void AddFire(GameObject obj)
	{
		_fireList.Add (obj);
	}

	public void ClearFire()
	{
		_fireList.Clear ();
	}

	public SkillContext Normal_Skill
	{ 
		get{ return _normal_skill; } 
	}

	public uint NormalSkillLevelID
	{
		get{ return Normal_Skill.LevelID; }
	}

	public Dictionary<uint, SkillContext> Hero_Skills
	{ 
		get{ return _hero_skills; } 
	}


	/// <summary>
	/// Ids already present are replaced with a fresh context, which resets their use time; skills
	/// missing from the list stay in the dictionary, and a null or empty list changes nothing.
	/// </summary>
	public void SetHeroSkill(List<uint> levelupids)
	{
		if (levelupids != null && levelupids.Count > 0) 
		{
			for (int i = 0; i < levelupids.Count; ++i) 
			{
				uint levelid = levelupids [i];
				SkillContext skillItem = new SkillContext ();
				skillItem.LevelID = levelid;
				if (_hero_skills.ContainsKey(skillItem.LevelID))
					_hero_skills.Remove(skillItem.LevelID);
				_hero_skills.Add (skillItem.LevelID, skillItem);
			}
		}
	}

	private Vector3 RandomPos(uint skillLevelID, Vector3 pos)
	{
		skill.base_item skillBase = DataManager.skill_base [DataManager.LevelID2BaseID (skillLevelID)];
		skill.magic_item magic = DataManager.skill_magic [skillBase.magic_id];
		float radius = magic.deviation_radius;
		// Picks a random horizontal direction and a random distance from 0 to radius, so points
		// fall within a disc around pos, more densely near the centre; a radius of 0 or less
		// returns pos unchanged.
		if (radius > 0)
		{
			Vector3 dir = Vector3.forward;
			dir = GalvaTra.HelperTool.HorizRotate (ref dir, Random.Range (0f, 360f), true);
			dir = dir.normalized;
			return pos + Random.Range(0, radius) * dir;
		}
		return pos;
	}

	private Ray RandomDirectionRay(uint skillLevelID, Vector3 fromPos, Vector3 touchWorldPos)
	{
		Ray ray = new Ray(fromPos, RandomPos (skillLevelID, touchWorldPos) - fromPos);
		return ray;
	}


	public bool IsNormalSkillCD_OK()
	{
		float cd = _normal_skill.LevelUp.cd;

		DamageUnit obj = _fireUint as DamageUnit;
		if (obj != null)
		{
			// AddCDPer is a percentage: cd 2 with AddCDPer 50 gives 2 * 1.5 = 3 seconds.
			cd = _normal_skill.LevelUp.cd * (1 + (obj.AddCDPer * 0.01f));
		}
		return Time.fixedTime - _normal_skill.UseTime > cd;
	}

	/// <summary>
	/// Rotates the formation's forward by the size of the fire point's local yaw, with the rotation
	/// flag taken from whether the yaw is positive, and scales it to the torpedo's max_move_dis at
	/// the normal skill's level; returns zero for non-planes or an index past the list.
	/// </summary>
	public Vector3 GetTorpetoMoveDir(int index)
	{
		BattlePlane unit = _fireUint as BattlePlane;
		if (unit != null && index < _fireList.Count)
		{
			Vector3 dir = unit.Formation.transform.forward;
			uint level_id = DataManager.BaseID2LevelID (Normal_Skill.Magic.torpedo_base_id, Normal_Skill.LevelUp.level);
			float dis = DataManager.torpedo_levelup [level_id].max_move_dis;
			Transform trans = _fireList[index].transform;
			float angle = trans.localEulerAngles.y;
			dir = unit.HorizRotate(ref dir, Mathf.Abs(angle), angle > 0);
			return dir.normalized * dis;
		}
		return Vector3.zero;
	}

	public void FinishThisAttackTurn()
	{
		_normal_skill.UseTime = Time.fixedTime;
	}

	public bool TryNormalAttack(Vector3 worldPos)
	{
		// Preconditions: a normal skill is set, neither the unit nor a cannon's parent ship is
		// silenced, and an attack scene is running that is not over; otherwise nothing fires.
		if (_normal_skill.LevelID == 0)
			return false;
		DamageUnit damageUnit = _fireUint as DamageUnit;
		if (damageUnit != null && damageUnit.Silence)
		{
			return false;
		}
		Cannon unitCannon = damageUnit as Cannon;
		if (unitCannon != null && unitCannon.ParentShip.Silence)
		{
			return false;
		}

		AttackScene scene = SceneManager.Instance.CurrentScene as AttackScene;
		if (scene == null || scene.isGameOver())
			return false;

		bool active = false;
		// Example with cd 3, InnerCD 0.2 and three fire points: a shot at t=10 uses point 0,
		// t=10.25 point 1 and t=10.5 point 2, which returns true; the index is then 3, so nothing
		// fires until t passes 13.5, since UseTime moves with every shot.
		if (IsNormalSkillCD_OK())
		{
			active = true;
            _fire_index = 0;
		}
		else
		{
			if (Time.fixedTime - _normal_skill.UseTime > _normal_skill.InnerCD && _fire_index < _fireList.Count)
				active = true;
		}

		if(active && scene != null)
		{
			FireUnitType type = _fireUint.GetFireUnitType();

			if (type == FireUnitType.plane)
			{
                BattlePlane plane = _fireUint as BattlePlane;

                RaycastHit rayHit;
                Transform fromTf = _fireList[_fire_index].transform;
                HitTargetType hitType = HitTargetType.empty;

                // Heavy bombers aim straight at worldPos against ships and water; torpedo planes
                // use a scattered ray against water only; other planes use a scattered ray against
                // every attack target.
                if (plane.IsHeavyBomber())
                {
                    Ray ray = new Ray(fromTf.position, worldPos - fromTf.position);
                    hitType = scene.HitTest(ray, out rayHit, LayerManager.BattleShipMask | LayerManager.WaterMask);
                }
                else if(plane.IsTorpedo())
                {
                    hitType = scene.HitTest(RandomDirectionRay(_normal_skill.LevelID, fromTf.position, worldPos), out rayHit, LayerManager.WaterMask);
                }
                else
                {
                    hitType = scene.HitTest(RandomDirectionRay(_normal_skill.LevelID, fromTf.position, worldPos), out rayHit, LayerManager.AllAttackTargetMask);
                }

                // A miss builds no event, but UseTime and the index still advance below, so the
                // fire point is used up.
                if (hitType != HitTargetType.empty)
                {
					FireEvent e = scene.NewEvent<FireEvent>();
					e.skillLevelID = _normal_skill.LevelID;
					e.fireUnit = _fireUint as DamageUnit;
					e.fireObject = fromTf;
					e.targetType = hitType;
					e.targetObject = rayHit.transform;
					e.fireObjectDamage = _fireUint.GetDamage ();
					e.fireObjectPenetrating = _fireUint.GetPenetrating ();
                    e.firePosition = rayHit.point;

                    if (plane.IsTorpedo())
                    {
                        e.subfireDir = GetTorpetoMoveDir(_fire_index);
                        e.isMidFire = (_fire_index == 1);
                    }
					e.speedFloat = e.fireUnit.BulletSpeed;
					if (plane.IsHeavyBomber ())
					{
						e.speedFloat += UnityEngine.Random.Range (0, ConstTable.HeavyBomberBulletSpeedFloat);
					}

					scene.AddEvent (e);

					plane.PullUnitTrigger (TriggerItemType.Shoot, true);
				}
			}
			else if (type == FireUnitType.cannon)
			{
				Transform fromTf = _fireList[_fire_index].transform;
				Cannon cannon = _fireUint as Cannon;
				if (cannon != null)
				{
					// For magic types 6 and 9 a cannon fires only while its fire point has no
					// children; otherwise no event is built, though the turn still advances below.
					if ((Normal_Skill.Magic.type != 6 && Normal_Skill.Magic.type != 9) || fromTf.childCount == 0)
					{
						bool target_state = true;

						// EM cannons need a collider on the battle-plane layer within the skill's
						// damage_range of this object; without one, the method returns false
						// before UseTime or the index change.
						if(cannon.IsEMCannon())
						{
							Collider[] cs = null;
							skill.base_item allSkillBase = DataManager.GetSkillBaseByLevelID(_normal_skill.LevelID);
							if (allSkillBase != null)	
								cs = Physics.OverlapSphere(transform.position, allSkillBase.damage_range, LayerManager.BattlePlaneMask);
							if (cs == null || cs.Length == 0)
							{
								target_state = false;
							}
						}

						if (!target_state)
							return false; 
						
						if (target_state)
						{
							FireEvent e = scene.NewEvent<FireEvent>();
							e.skillLevelID = _normal_skill.LevelID;
							e.fireUnit = _fireUint as DamageUnit;
							e.fireObject = fromTf;
							e.targetType = HitTargetType.plane;
							e.fireObjectDamage = _fireUint.GetDamage ();
							e.fireObjectPenetrating = _fireUint.GetPenetrating ();
							e.speedFloat = e.fireUnit.BulletSpeed;
							// 增加弹道偏差
							if (Normal_Skill.Magic.type == 3)
								e.firePosition = RandomPos(e.skillLevelID, worldPos);
							else
								e.firePosition = worldPos;
							scene.AddEvent (e);
						}
					}
				}
			}

			_normal_skill.UseTime = Time.fixedTime;
			_fireUint.OnFire (_normal_skill.LevelID);

			// Advances to the next fire point and reports whether it was the turn's last.
			return (++_fire_index) == _fireList.Count;
		}

		return false;
	}
	
    /// <summary>
    /// Stops every bullet this unit fired in the current scene and flags it for removal.
    /// </summary>
    public void RemoveMyFires()
    {
        BattleEventScene scene = SceneManager.Instance.CurrentScene as BattleEventScene;
        if (scene != null)
        {
            List<Bullet> listBullet = scene.SceneFires;
            for (int i = 0; i < listBullet.Count; ++i )
            {
                Bullet bullet = listBullet[i];
                if (bullet != null && bullet.e != null && bullet.e.fireUnit == _fireUint)
                {
					bullet.StopMoveCoroutine ();
                    bullet.Remove = true;
                }
            }
        }
    }
	public bool TryShootIsland(Vector3 worldPos)
	{
		if (_normal_skill.LevelID == 0)
			return false;

		HomeScene scene = SceneManager.Instance.GetHomeScene ();
		if (scene == null)
			return false;

		bool active = false;
		// Unlike TryNormalAttack, the full cooldown here is the raw table value with no AddCDPer
		// scaling, and no silence or game-over checks are made.
		if(Time.fixedTime - _normal_skill.UseTime > _normal_skill.LevelUp.cd)
		{
            active = true;
            _fire_index = 0;
		}
        else
        {
            if (Time.fixedTime - _normal_skill.UseTime > _normal_skill.InnerCD && _fire_index < _fireList.Count)
                active = true;
        }


		if(active)
		{
			FireUnitType type = _fireUint.GetFireUnitType();

			// Only cannons create an event; other unit types still use up the fire point below.
			if (type == FireUnitType.cannon) 
			{
				FireEvent e = new FireEvent();
				PBBattle.fire_event pbBase = new PBBattle.fire_event();
				pbBase.@base = new PBBattle.battle_event();
				e.SetData (pbBase);
				e.skillLevelID = _normal_skill.LevelID;
				e.fireUnit = _fireUint as DamageUnit;
				e.fireObject = _fireList [_fire_index].transform;
				e.targetType = HitTargetType.island;
				e.fireObjectDamage = _fireUint.GetDamage ();
				e.fireObjectPenetrating = _fireUint.GetPenetrating ();
				e.firePosition = worldPos;

				scene.AddEvent (e);

                if (e.fireUnit != null)
					e.fireUnit.PlayAttackSound();
			}

			_normal_skill.UseTime = Time.fixedTime;
			_fireUint.OnFire (_normal_skill.LevelID);

			return (++_fire_index) == _fireList.Count;
		}

		return false;
	}

	IEnumerator StartShoot(SkillContext sc)
	{
		AttackScene scene = SceneManager.Instance.CurrentScene as AttackScene;
		if (scene != null)
		{
			// Waits for the camera focus first, then fires shoot_point_count shots spaced by
			// InnerCD, each along a scattered ray from the main camera toward the scene's focus
			// point, with damage from MainCharacter rather than the unit.
			yield return new WaitForSeconds (ConstTable.FocusCameraTime);

			float cd = sc.InnerCD;
			for (int i = 0; i < sc.Base.shoot_point_count; ++i)
			{
				RaycastHit hit;
				HitTargetType hitType = scene.HitTest(RandomDirectionRay(sc.LevelID, Camera.main.transform.position, scene.FocusPos), out hit, LayerManager.WaterMask | LayerManager.AllAttackTargetMask);
				FireEvent e = scene.NewEvent<FireEvent>();
				e.skillLevelID = sc.LevelID;
				e.fireUnit = transform.GetComponent<DamageUnit> ();
				e.fireObject = transform;
				e.targetType = hitType;
				e.fireObjectDamage = GalvaTra.Singleton<MainCharacter>.Instance.GetAllSkillDamage(sc.LevelID);
				e.fireObjectPenetrating = 0;
				e.firePosition = hit.point;
				scene.AddEvent (e);

				SoundManager.Instance.PlayEffect (125, 0f, false);
				yield return new WaitForSeconds (cd);
			}
		}
	}

	public UseSkillError GetUseSkillState(uint skill_levelid)
	{
		// Checks run in order, so the first failing one is reported: not in an attack scene,
		// unknown skill, cooldown, then energy; energy is only compared, not spent.
		AttackScene scene = SceneManager.Instance.CurrentScene as AttackScene;
		if (scene != null)
		{
			SkillContext skillItem = null;
			if(!_hero_skills.TryGetValue(skill_levelid, out skillItem))
			{
				return UseSkillError.Skill;
			}
		
			if (Time.fixedTime - skillItem.UseTime < skillItem.LevelUp.cd)
			{
				return UseSkillError.CD;
			}

			uint _need_energy = DataManager.GetSkillBaseByLevelID(skill_levelid).need_energy;

			if(scene.EnergyCount < _need_energy)
			{
				return UseSkillError.Energy;
			}
		}
		else
		{
			return UseSkillError.Unknown;
		}

		return UseSkillError.None;
	}

	public void UseSkill(uint skill_levelid)
	{
		BattleEventScene scene = SceneManager.Instance.CurrentScene as BattleEventScene;
		if (scene != null && scene.isGameOver ())
			return;
		// The id must be in Hero_Skills, since the dictionary indexer throws otherwise; UseTime is
		// stamped when the coroutine starts, so the cooldown counts from the first delay, not the
		// last shot.
		SkillContext sc = _hero_skills[skill_levelid];
		StartCoroutine(StartShoot(sc));

		sc.UseTime = Time.fixedTime;
	}

	public bool IsStoragePower
	{ 
		get{ return _isStoragePower; }
	}

	public bool IsStoragePowerOK
	{
		get{ return _isStoragePowerOk; }
	}

	void setStoragePowerOK()
	{
		_isStoragePowerOk = true;
	}

	public void PlayStoragePowerEffect()
	{
		// Needs at least one fire point; the OK flag is set by name through Invoke once InnerCD
		// has passed.
		if (Normal_Skill.Magic.start_effect != string.Empty)
		{
			Bullet.AddStartEffect (FireList [0], Normal_Skill.Magic.start_effect);
			_isStoragePower = true;
			Invoke ("setStoragePowerOK", Normal_Skill.InnerCD);
		}
	}

	public void StopStoragePowerEffect()
	{
		// Treats the first child of the first fire point as the effect; removing it clears both
		// flags and restarts the normal cooldown.
		if (FireList [0].transform.childCount > 0)
		{
			Transform obj = FireList [0].transform.GetChild (0);
			if (obj != null)
			{
				_isStoragePower = false;
				_isStoragePowerOk = false;
				MemoryDataManager.Instance.UnloadGameObject (obj.gameObject);
				Normal_Skill.UseTime = Time.fixedTime;
			}
		}
	}
}
