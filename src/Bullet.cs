/*
 * Drives one fired projectile from its FireEvent. Assigning e looks up the skill level, base and
 * magic rows and works out the damage. LoadUnit then spawns the muzzle effect and the model, aims
 * them, and starts a movement chosen by move_type: a linear tween, an arc, a lightning chain or a
 * rail beam. Hits are resolved in OnHitTarget or in FixedRun, depending on hit_type. Targets come
 * from GetDamageTargets, and damage events are queued only inside an AttackScene. DeleteThis
 * releases the object according to magic type and bullet_effect_type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using GalvaTra;

/// <summary>
/// 子弹基类
/// 模型上的特效根据出炮点生成(多管则取中间一处)，与命中和伤害无关
/// </summary>
public class Bullet : DamageUnit
{
	/// <summary> 强化技能表数据 </summary>
	private skill.levelup_item _levelData;

	/// <summary> 初始技能表数据 </summary>
	private skill.base_item _baseData;

	/// <summary> 战斗效果表数据 </summary>
	private skill.magic_item _magicData;

	/// <summary> 战斗事件场景 </summary>
	private BattleEventScene eventScene;

	/// <summary> 攻击事件 </summary>
	private FireEvent _fireEvent;

	/// <summary> 飞机伤害碰撞对象集合 </summary>
	private List<GameObject> HurtColliderList;

	/// <summary> 已命中 </summary>
	private bool _haveHit;

	/// <summary> 开火时间 </summary>
	private float _fireTime;

	/// <summary> 铁轨子弹命中单位 </summary>
	private DamageUnit _railunit;

	/// <summary> 子弹移动的协程 </summary>
	private Coroutine _moveCoroutine;

	#region 子弹数据

	public skill.levelup_item LevelData
	{
		get { return _levelData; }
	}

	public skill.base_item BaseData
	{
		get { return _baseData; }
	}

	public skill.magic_item MagicData
	{
		get { return _magicData; }
	}

	public FireEvent e
	{
		get { return _fireEvent; }
		// Every derived field is reloaded from data tables on assignment, so the event's
		// skillLevelID must be valid before it is set.
		set
		{
			_fireEvent = value;
			_levelData = DataManager.skill_levelup[_fireEvent.skillLevelID];
			_baseData = DataManager.skill_base[DataManager.LevelID2BaseID(_fireEvent.skillLevelID)];
			_magicData = DataManager.skill_magic[_baseData.magic_id];
			//鱼雷
			if (GetType() == typeof(Torpedo))
			{
				// A torpedo reads its torpedo row at the same level as the skill. A mid-fire shot
				// with a follow-up skill switches all rows to that skill; otherwise only the magic
				// row is replaced with the torpedo's.
				uint levelID = DataManager.BaseID2LevelID(_magicData.torpedo_base_id, LevelData.level);
				var torpedo = DataManager.torpedo_levelup[levelID];
				uint skilllevupID = torpedo.skill_levelup;
				//追击弹
				if (e.isMidFire && skilllevupID != 0)
				{
					_fireEvent.skillLevelID = skilllevupID;
					_levelData = DataManager.skill_levelup[skilllevupID];
					_baseData = DataManager.skill_base[DataManager.LevelID2BaseID(skilllevupID)];
					_magicData = DataManager.skill_magic[_baseData.magic_id];
				}
				else _magicData = DataManager.skill_magic[torpedo.magic_id];
			}
			else if (SceneManager.Instance.CurrentScene as HomeScene)
			{
				//显示模式下(佳金页面 战船舱页面)
				_magicData = DataManager.skill_magic[BaseData.magic_id_home];
			}

			// With Attack scaling, damage 200, attribute_plus 150 and level damage 30 give
			// (uint)(200*150*0.01)+30 = 330; with any other type, the incoming damage is replaced
			// by the level damage alone.
			AttrPlusType attrType = (AttrPlusType)(int)_baseData.attribute_plus_type;

			if (attrType == AttrPlusType.Attack)
			{
				e.fireObjectDamage = (uint)(e.fireObjectDamage*_levelData.attribute_plus*0.01f) + _levelData.damage;
			}
			else e.fireObjectDamage = _levelData.damage;
		}
	}

	#endregion

	/// <summary> 增加开火效果 </summary>
	public static void AddStartEffect(GameObject parentObj, string start_effect)
	{
		// A null parent searches the whole scene by name instead of the children.
		Transform effect = null;
		if (null != parentObj) effect = parentObj.transform.Find(start_effect);
		else
		{
			var found = GameObject.Find(start_effect);
			if (null != found) effect = found.transform;
		}

		if (null != effect)
		{
			var effectScript = effect.GetComponent<DelayedDestroy>();
			// An existing effect that has a DelayedDestroy is restarted in place, so repeated
			// shots do not stack copies.
			if (null != effectScript)
			{
				effectScript.reset();
				return;
			}
		}
		ResourcesManager.Instance.GetGameObject(parentObj, "Prefabs/Effects/Battle/" + start_effect + ".prefab");
	}

	public override void LoadUnit(object data)
	{
		// Assigning e here runs the setter, so every table row is ready before the effect and
		// movement steps below.
		e = data as FireEvent;
		eventScene = SceneManager.Instance.CurrentScene as BattleEventScene;

		//生成开火效果
		if (_magicData.start_effect != string.Empty && null != e.fireObject)
		{
            
			Cannon gun = e.fireUnit as Cannon;
			if (null != gun)
			{
				// Guns with model type 6 stop their charging effect instead of spawning a start
				// effect.
				if (gun.BaseData.model_type == 6)
				{
					gun.FireControlSys.StopStoragePowerEffect();
				}
				else if (gun.FireControlSys.FireList.Count > 1)
				{
					if (gun.FireControlSys.Fire_Index == 1)
					{
						// A multi-barrel volley adds one effect only when Fire_Index is 1, at the
						// middle barrel; with 4 barrels that is index 2.
						int effectIdx = gun.FireControlSys.FireList.Count / 2;
						AddStartEffect(gun.FireControlSys.FireList[effectIdx], _magicData.start_effect);
					}
				}
				else AddStartEffect(e.fireObject.gameObject, _magicData.start_effect);
			}
			else AddStartEffect(e.fireObject.gameObject, _magicData.start_effect);
		}
		if (_magicData.prefab != string.Empty)
		{
			// Names without "Prefabs" are taken as relative to Prefabs/Effects/; names that
			// contain it are used as full paths.
			if (_magicData.prefab.IndexOf("Prefabs") == -1)
			{
				EntityObject = ResourcesManager.Instance.GetGameObject(gameObject, "Prefabs/Effects/" + _magicData.prefab + ".prefab");
			}
			else
			{
				EntityObject = ResourcesManager.Instance.GetGameObject(gameObject, _magicData.prefab + ".prefab");
			}
			transform.position = e.fireStartPos;
			// fireStartDir is added as a position offset only when the magic row allows a start
			// offset.
			if (MagicData.max_start_offset > 0f) transform.position += e.fireStartDir;
			if (_magicData.type == 3)
			{
				//穿甲弹
				transform.LookAt(e.firePosition + e.subfireDir);
				// Pitch is zeroed, so the shell only turns in yaw toward the offset aim point.
				Vector3 rot = transform.eulerAngles;
				rot.x = 0;
				transform.eulerAngles = rot;
			}
			else if(_magicData.type == 5)
			{
				//轨道电磁炮
				transform.eulerAngles = Vector3.zero;
			}
			else if (_magicData.type == 6 || _magicData.type == 9)
			{
				//激光类型特效
				if (null != e.fireObject)
				{
					// Laser effects are parented to the muzzle so they follow it; DeleteThis
					// relies on this to find the FireControlSystem above them.
					transform.SetParent(e.fireObject);
					transform.localPosition = Vector3.zero;
					transform.localScale = Vector3.one;
					transform.localEulerAngles = Vector3.zero;
				}
			}
			else transform.LookAt(e.firePosition);
		}
		
		switch (_magicData.move_type)
		{
			//移动
			case 1:
				switch (_magicData.hit_type)
				{
					//可命中任何单位
					case 1:
						// Tween duration is distance over combined speed; the same formula is used
						// in each linear branch below.
						transform.DOMove(e.firePosition, Vector3.Distance(transform.position, e.firePosition) / (_magicData.speed + e.speedFloat))
							.SetEase(Ease.Linear).OnComplete(OnHitTarget);
						break;
					//飞过目标
					case 2:
						float dist = 0f;
						// A torpedo runs exactly to the aim point, while other fly-past shots run
						// five times the distance: 20 units out becomes 100. Hits along the way
						// come from the raycast in FixedRun.
						if (GetType() == typeof(Torpedo)) dist = Vector3.Distance(transform.position, e.firePosition);
						else dist = Vector3.Distance(transform.position, e.firePosition) * 5;
						Vector3 dir = (e.firePosition - transform.position).normalized;
						transform.DOMove(transform.position + dir * dist, (dist / (_magicData.speed + e.speedFloat)))
							.SetEase(Ease.Linear).OnComplete(() => { Remove = true; });
						break;
					//穿透
					case 4:
						transform.DOMove(e.firePosition, Vector3.Distance(transform.position, e.firePosition) / (_magicData.speed + e.speedFloat)).SetEase(Ease.Linear).OnComplete(() =>
						{
							// On arrival, any target within range triggers the hit; otherwise the
							// shot keeps flying BulletFlyToRemoveDis forward and is then marked
							// for removal.
							if (0 < GetDamageTargets().Count) OnHitTarget();
							else
							{
								Vector3 forward = transform.forward;
								float dis = ConstTable.BulletFlyToRemoveDis;
								transform.DOMove(transform.position + forward * dis, dis / (_magicData.speed + e.speedFloat)).SetEase(Ease.Linear).OnComplete(() => { Remove = true; });
							}
						});
						break;
				}
				break;
			//抛物线
			case 2:
				_moveCoroutine = StartCoroutine(ProjectileRoutine());
				break;
			//闪电
			case 4:
				_moveCoroutine = StartCoroutine(ShowLightning());
				break;
			//穿甲弹
			case 5:
				Vector3 forward2 = transform.forward;
				float dis2 = ConstTable.BulletFlyToRemoveDis;
				transform.DOMove(transform.position + forward2 * dis2, dis2 / (_magicData.speed + e.speedFloat)).SetEase(Ease.Linear).OnComplete(() => { Remove = true; });

				break;
			//铁轨
			case 6:
				_moveCoroutine = StartCoroutine(ShowRail());
				break;
			//巡航导弹
			case 10 :
				// Cruise missiles skip travel and resolve the hit at once.
				OnHitTarget();
				break;
		}
	}

	/// <summary>
	/// Lets callers halt the arc, lightning or rail coroutine; tweens are not affected.
	/// </summary>
	public void StopMoveCoroutine()
	{
		if (null != _moveCoroutine)
		{
			StopCoroutine(_moveCoroutine);
			_moveCoroutine = null;
		}
	}


	/// <summary>命中</summary>
	protected void OnHitTarget()
	{
		// An empty target type skips all visuals and sound, but the torpedo spawn and damage below
		// still run.
		if (e.targetType != HitTargetType.empty)
		{
#region 命中的显示效果			
            string hitEffectName = string.Empty;
			//显示命中水面或岛屿的效果
			if (e.targetType == HitTargetType.water)
			{
				hitEffectName = _magicData.hit_water_effect;
			}
			else if (e.targetType == HitTargetType.island)
			{
				hitEffectName = _magicData.hit_island_effect;
			}
			else
			{
				hitEffectName = _magicData.hit_effect;
				//子弹命中音效
				if (null != e.targetObject)
				{
					var targetDamageUnit = e.targetObject.GetComponent<DamageUnit>();
					if (null != targetDamageUnit) targetDamageUnit.PlayHitSound();
					
					// A hit on a cannon applies the skill's hit effect to its parent ship rather
					// than to the cannon.
					if (_baseData.hit_effect != string.Empty && null != e.targetObject)
					{
						DamageUnit hitUnit = null;
						if (e.targetType == HitTargetType.cannon)
						{
							hitUnit = e.targetObject.GetComponent<Cannon>().ParentShip;
						}
						else 
							hitUnit = e.targetObject.GetComponent<DamageUnit>();

						if (null != hitUnit)
						{
							hitUnit.TriggerSkillEffect(_baseData.hit_effect, e.skillLevelID, e.firePosition);
						}
					}
				}
			}
			//显示命中效果
			if (hitEffectName != string.Empty)
			{
				string hitEffectPath = "Prefabs/Effects/" + hitEffectName + ".prefab";
				GameObject parentGameObj = null;
				//鱼雷不需要子弹(目标对象)的子item
				if (this is Torpedo) parentGameObj = null;
				else parentGameObj = null == e.targetObject ? null : e.targetObject.gameObject;
				
				// Torpedo hit effects are created with no parent, so they stay at the hit point
				// instead of following the target.
				var hitEffect = ResourcesManager.Instance.GetGameObject(parentGameObj, hitEffectPath);
				hitEffect.transform.position = e.firePosition;
				// Water and island effects are registered with the battle scene, because they have
				// no unit to attach to.
				if (e.targetType == HitTargetType.island || e.targetType == HitTargetType.water)
				{
					BattleScene battleScene = SceneManager.Instance.CurrentScene as BattleScene;
					if (null != battleScene) battleScene.AddEffect(hitEffect);
				}
			}
#endregion
			//播放命中声音
			SoundManager.Instance.PlayEffect(MagicData.blast_sound, 0);
		}

		// A type 3 shell that carries a torpedo spawns one here, starting past the hit point by
		// subfireDir and launched from this transform.
		if (MagicData.type == 3 && MagicData.torpedo_base_id != 0)
		{
			e.firePosition = e.firePosition + e.subfireDir;
			e.fireObject = transform;
			eventScene.AddFire<Torpedo>(e);
		}
		if (eventScene as AttackScene)
		{
			OnHurtTarget();
		}
		// Laser types stay alive after a hit; their removal is handled elsewhere.
		if (MagicData.type != 6 && MagicData.type != 9) Remove = true;
	}

	public override void FixedRun()
	{
		// Hit checks run only inside a battle event scene; hit types 1 and 4 are resolved when
		// their tween completes.
		if (eventScene)
		{
			switch (_magicData.hit_type)
			{
				//命中任何单位
				case 1:
				//穿透目标
				case 4:
					break;
				//飞过目标
				case 2:
					// The ray is raised 3 units so it passes over low geometry, and the hit point
					// is lowered back before the 2-unit proximity check.
					const float range = 3f;
					Vector3 srcPos = transform.position;
					srcPos.y += range;

					Vector3 endPos = e.firePosition;
					endPos.y += range;
					Ray hitRay = new Ray(srcPos, endPos - srcPos);
					RaycastHit hitinfo;
					var hittype = HitTargetType.empty;

					Torpedo t = this as Torpedo;
					//自己检测
					if (t != null && t.TorpedoBaseData.type == 1)
					{
						// Torpedoes of type 1 also test the bullet layer, so they can collide with
						// other torpedoes.
						hittype = eventScene.HitTest(hitRay, out hitinfo, LayerManager.AllAttackTargetMask | LayerManager.BulletMask);
					}
					else if (e.targetType == HitTargetType.plane)
					{
						//只攻击飞机
						hittype = eventScene.HitTest(hitRay, out hitinfo, LayerManager.BattlePlaneMask);
					}
					else hittype = eventScene.HitTest(hitRay, out hitinfo, LayerManager.AllAttackTargetMask);
					if (hittype != HitTargetType.empty)
					{
						Vector3 hitPos = hitinfo.point;
						hitPos.y -= range;
						if (Vector3.Distance(hitPos, transform.position) < 2f)
						{
							// Only a live type 2 torpedo is hit here: it detonates against this
							// shot, and this shot records it as its target without removing
							// itself.
							if (hittype == HitTargetType.bullet)
							{
								t = hitinfo.transform.GetComponent<Torpedo>();
								if (t != null && t.TorpedoBaseData.type == 2 && !t.IsDie && !t.Remove)
								{
									t.e.targetObject = transform;
									t.e.firePosition = hitPos;
									t.e.targetType = hittype;
									t.OnHitTarget();
									e.targetObject = hitinfo.transform;
									e.firePosition = hitPos;
									e.targetType = hittype;
								}
							}
							else
							{
								DamageUnit du = hitinfo.transform.GetComponent<DamageUnit>();
								if (du != null && !du.IsDie && !du.Remove)
								{
									// Completing the tween first stops the flight, then the shot
									// snaps to the hit point before resolving.
									transform.DOKill(true);
									e.targetObject = hitinfo.transform;
									e.firePosition = hitPos;
									e.targetType = hittype;
									transform.position = hitPos;
									OnHitTarget();
								}
							}
						}
					}
					break;
				//内部冷却命中
				case 3:
					// Repeats hits every inner_cd seconds; _fireTime starts at 0, so the first
					// check compares against inner_cd alone.
					if (Time.fixedTime >= _fireTime + LevelData.inner_cd)
					{
						OnHitTarget();
						_fireTime = Time.fixedTime;
					}
					break;
				//当前命中目标（穿刺）
				case 5:
					// Piercing shots apply damage on every fixed step while in an AttackScene.
					if (eventScene as AttackScene)
					{
						OnHurtTarget();
					}
					break;
				//铁轨命中
				case 6:
					// Rail damage lands on the unit locked by ShowRail, once per inner_cd.
					if (Time.fixedTime >= _fireTime + LevelData.inner_cd)
					{
						OnLightningHitTarget(_railunit);
						_fireTime = Time.fixedTime;
					}
					break;

            }
        }
		base.FixedRun();
	}

	/// <summary>删除</summary>
	public override void DeleteThis()
	{
		// Lasers end the parent fire control system's attack turn and are destroyed outright.
		if (MagicData.type == 6 || MagicData.type == 9)
		{
			var battleplay = GetComponentInParent<FireControlSystem>();
			if (null != battleplay)
			{
				battleplay.FinishThisAttackTurn();
			}
			Destroy(gameObject);
		}
		else
		{
			//根据类型删除
			switch (MagicData.bullet_effect_type)
			{
				//直接销毁
				case 2:
					// Branches 2 and 3 return at once, so their fire event is not deleted here.
					SceneUtility.DestroyParticleObject(gameObject);
					return;
				//淡出
				case 3:
					var particleSystems = GetComponentsInChildren<ParticleSystem>();
					if (null != particleSystems && 0 < particleSystems.Length)
					{
						foreach (var ps in particleSystems)
						{
							// Every particle system fades to zero alpha over 2 seconds, and each
							// fade's completion destroys the object.
							DOTween.ToAlpha(() => ps.startColor, x => ps.startColor = x, 0f, 2f).OnComplete(() => { Destroy(gameObject); });
						}
					}
					return;
				//path直线
				default:
					transform.DOKill();
					ResourcesManager.UnloadGameObject(gameObject);
					break;
			}
		}

		// The fire event is kept for type 3 shells, whose event is reused to launch a torpedo.
		if (null != eventScene && MagicData.type != 3)
		{
			eventScene.DeleteEvent(e);
		}
	}

	#region 攻击判定

	/// <summary>距离排序</summary>
	private int Compare(DamageUnit lhs, DamageUnit rhs)
	{
		// Sorts nearest first by distance from the firing transform, so e.fireObject must be set.
		Transform source = e.fireObject;
		float s1 = Vector3.Distance(source.position, lhs.transform.position);
		float s2 = Vector3.Distance(source.position, rhs.transform.position);
		return s1.CompareTo(s2);
	}

	/// <summary> 获取伤害对象 </summary>
	private List<DamageUnit> GetDamageTargets()
	{
		// Target type 1 returns the event's target unit alone; type 2 gathers units in a shape
		// picked by magic type; any other value returns an empty list.
		var targets = new List<DamageUnit>();
		//单体
		if (_baseData.target_type == 1)
		{
			if (e.targetObject)
			{
				var du = e.targetObject.GetComponent<DamageUnit>();
				if (du != null) targets.Add(du);
			}
		}
		//范围
		else if (_baseData.target_type == 2)
		{
			Collider[] colliders = null;

			//胶囊形攻击范围（单位范围+1）
			if (MagicData.type == 6)
			{
				// A cast distance of 0 makes this an overlap along a capsule that reaches one unit
				// past damage_range in front.
				RaycastHit[] hits = Physics.CapsuleCastAll(transform.position, transform.position + transform.forward * (BaseData.damage_range + 1), ConstTable.FireBulletRadio, transform.forward, 0, LayerManager.BattlePlaneMask);
				if (hits != null && hits.Length > 0)
				{
					var r = new List<Collider>();
					for (int i = 0; i < hits.Length; i++)
						r.Add(hits[i].collider);
					colliders = r.ToArray();
				}
			}
			//圆形（只有对飞机为圆形，本来就不会穿过任何东西）
			else if (MagicData.type == 7 || MagicData.type == 9)
				colliders = Physics.OverlapSphere(transform.position, BaseData.damage_range, LayerManager.BattlePlaneMask);
			//斜角方向延长射线
			else if (MagicData.type == 8)
			{
				RaycastHit[] hits = Physics.CapsuleCastAll(transform.position, transform.position + transform.forward * BaseData.damage_range, ConstTable.AirBulletRadio, transform.forward, 0, LayerManager.BattlePlaneMask);
				if (hits != null && hits.Length > 0)
				{
					// The list persists for this bullet's life, so each collider is returned at
					// most once across repeated calls.
					if (null == HurtColliderList) HurtColliderList = new List<GameObject>();
					List<Collider> colliderList = new List<Collider>();
					for (int i = 0; i < hits.Length; i++)
					{
						var hit = hits[i];
						if (HurtColliderList.Find(hitItem => hitItem.gameObject == hit.collider.gameObject) == null)
						{
							colliderList.Add(hit.collider);
							HurtColliderList.Add(hit.collider.gameObject);
						}
					}
					colliders = colliderList.ToArray();
				}
			}
			else
			{
				//只对飞机攻击
				if (e.targetType == HitTargetType.plane)
				{
					// Shots aimed at planes only look on the plane layer; all others test every
					// attackable layer.
					colliders = Physics.OverlapSphere(transform.position, BaseData.damage_range, LayerManager.BattlePlaneMask);
				}
				else colliders = Physics.OverlapSphere(transform.position, BaseData.damage_range, LayerManager.AllAttackTargetMask);
			}
			if (colliders != null)
			{
				for (int i = 0; i < colliders.Length; i++)
				{
					Collider col = colliders[i];
					var du = col.gameObject.GetComponent<DamageUnit>();
					if (du != null && !du.IsDie && !du.Remove)
					{
						targets.Add(du);
						// The cap applies in collider order, except for type 7, where it is
						// applied after the sort by distance.
						if (MagicData.type != 7 && targets.Count >= BaseData.max_damage_target) break;
					}
				}
				//招惹风暴等单体BUFF需要打距离最近的
				if (MagicData.type == 7 && null != targets && 1 < targets.Count)
				{
					targets.Sort(Compare);
					// Type 7 keeps at least one target: five found with max 3 keeps the nearest 3,
					// and a max of 0 keeps 1.
					int cap = Math.Max(1, (int)BaseData.max_damage_target);
					if (targets.Count > cap) targets.RemoveRange(cap, targets.Count - cap);
				}
			}
		}
		return targets;
	}

	/// <summary> 开始攻击对象 </summary>
	private void OnHurtTarget()
	{
		// Every unit gets the damage effect and a damage event, skipping any that died or were
		// removed after selection.
		var damageTargets = GetDamageTargets();
		foreach (var damageTarget in damageTargets)
		{
			if (null != damageTarget && !damageTarget.IsDie && !damageTarget.Remove)
			{
				damageTarget.TriggerSkillEffect(_baseData.damage_effect, e.skillLevelID);
				AddHurtEvent(damageTarget);
			}
		}
	}


	public override void OnDie()
	{
		Remove = true;
		base.OnDie();
	}

	private void AddHurtEvent(DamageUnit unit)
	{
		// Only an AttackScene receives damage events; in other scenes, hits are visual only.
		if (eventScene as AttackScene)
		{
			var damageEvent = eventScene.NewEvent<DamageEvent>();
			damageEvent.attackTarget = e.fireUnit;
			damageEvent.skillLevelID = e.skillLevelID;
			damageEvent.damage = e.fireObjectDamage; 
			// Penetration adds the skill level's value to the shooter's.
			damageEvent.penetrating = e.fireObjectPenetrating + _levelData.penetrating;
			damageEvent.damageTarget = unit;
			eventScene.AddEvent(damageEvent);
		}
	}

	#endregion

	/// <summary>轨迹路线</summary>
	private IEnumerator ProjectileRoutine()
	{
		var thisT = transform;
		var targetPos = e.firePosition;

		thisT.LookAt(targetPos);
		var angle = ConstTable.ShootAngle;
		// The shot starts pitched up by ShootAngle and bends down toward the target as it closes
		// in.
		thisT.rotation *= Quaternion.Euler(-angle, 0, 0);

		var startPos = thisT.position;

		var iniRotX = thisT.rotation.eulerAngles.x;

		// Horizontal progress is measured with the height flattened to the lower of the start and
		// target heights.
		var y = Mathf.Min(targetPos.y, startPos.y);
		var totalDist = Vector3.Distance(startPos, targetPos);

		while (!_haveHit)
		{
			var curPos = thisT.position;
			curPos.y = y;
			var currentDist = Vector3.Distance(curPos, targetPos);
			var curDist = Vector3.Distance(thisT.position, targetPos);
			var speed = (e.speedFloat + _magicData.speed) * Time.fixedDeltaTime;
			// A hit is declared when the target is closer than one step's travel, so the shot
			// never overshoots.
			if (curDist < speed && !_haveHit)
			{
				_haveHit = true;
				OnHitTarget();
				yield break;
			}
			if (curDist >= speed)
			{
				// invR is the fraction covered: with a total of 100 and 25 left it is 0.75,
				// blending the pitch three quarters of the way from the launch pitch to the direct
				// pitch.
				var invR = 1f - Mathf.Min(1f, (currentDist / totalDist));
				var wantedDir = targetPos - thisT.position;
				if (wantedDir != Vector3.zero)
				{
					var wantedRotation = Quaternion.LookRotation(wantedDir);
					var rotX = Mathf.LerpAngle(iniRotX, wantedRotation.eulerAngles.x, invR);
					thisT.rotation = Quaternion.Euler(rotX, wantedRotation.eulerAngles.y, wantedRotation.eulerAngles.z);

				}
			}
			else
			{
				thisT.LookAt(targetPos);
			}
			Vector3 forward = Vector3.forward;
			// Movement is along local forward, so the rotation set above shapes the arc.
			thisT.Translate(forward*speed);
			yield return new WaitForSeconds(Time.fixedDeltaTime);
		}
	}

	/// <summary>闪电命中（闪电命中后立刻伤害）</summary>
	private void OnLightningHitTarget(DamageUnit hitUnit)
	{
		// Only plane targets that are still alive are affected; the hit effect plays in any scene,
		// but damage only in an AttackScene.
		if (e.targetType == HitTargetType.plane && hitUnit != null && !hitUnit.IsDie && !hitUnit.Remove)
		{
			if (_baseData.hit_effect != string.Empty)
				hitUnit.TriggerSkillEffect(_baseData.hit_effect, e.skillLevelID, e.firePosition);
			if (this.eventScene as AttackScene)
			{
				hitUnit.TriggerSkillEffect(_baseData.damage_effect, e.skillLevelID);
				AddHurtEvent(hitUnit);
			}
		}
	}

	/// <summary>闪电</summary>
	private IEnumerator ShowLightning()
	{
		//闪电类型
		List<DamageUnit> units = GetDamageTargets();
		// The chain runs from the shooter to the first target, then from each target to the next,
		// in the order returned by GetDamageTargets.
		int count = units.Count;
		if (0 < count)
		{
			DamageUnit fireUnit = e.fireUnit;
			Transform fireTran = e.fireObject;
			LightningTarget target = new LightningTarget();
			// An empty-path object is created as a shared container for every segment of this
			// chain.
			GameObject lightingObj = ResourcesManager.Instance.GetGameObject(null, string.Empty);
			eventScene.AddLightingPath(lightingObj);
			string lightingPath = "Prefabs/Effects/" + _magicData.prefab + ".prefab";
			bool isFirst = true;
			for (int index = 0; index < count; index++)
			{
				DamageUnit unit = units[index];
				if (unit == null) continue;
				if (isFirst)
				{
					isFirst = false;
					target.startTarget = fireUnit;
					target.startTran = fireTran;
					target.endTran = unit.transform;
					target.endTarget = unit;
				}
				else
				{
					// A null predecessor skips this link entirely, including its damage.
					DamageUnit lastUnit = units[index - 1];
					if (lastUnit == null) continue;
					target.startTarget = lastUnit;
					target.startTran = lastUnit.transform;
					target.endTran = unit.transform;
					target.endTarget = unit;
				}
				eventScene.AddLightingEffect(target, lightingObj, lightingPath);
				// Each link waits distance over magic speed before damaging; 30 units at speed 60
				// waits half a second.
				float deltaTime = Vector3.Distance(target.startTran.position, target.endTran.position) / _magicData.speed;
				yield return new WaitForSeconds(deltaTime);
				//命中目标后伤害处理放这
				OnLightningHitTarget(units[index]);
			}

			// The container is removed one second after the last link.
			DelayedDestroy destory = lightingObj.AddComponent<DelayedDestroy>();
			if (destory != null)
				destory.destroyDelay = 1;
		}
		else
		{
			Debug.Log("闪电技能错误! 攻击目标为空！");
		}
		// The bullet is marked for removal whether or not any target was found.
		Remove = true;
		yield return null;
	}

	/// <summary>铁轨</summary>
	private IEnumerator ShowRail()
	{
		// The rail lasts last_time seconds unless no target can be found, which ends it early.
		float destroyTime = Time.fixedTime + _baseData.last_time;
		while (Time.fixedTime < destroyTime)
		{
			//锁定目标还在范围内，继续打
			if (_railunit != null && !_railunit.IsDie && Vector3.Distance(transform.position, _railunit.transform.position) <= BaseData.damage_range)
			{
				// A locked target that is alive and within damage_range is kept; the actual hits
				// come from FixedRun.
				yield return new WaitForSeconds(_levelData.cd);
			}
			else
			{
				List<DamageUnit> units = GetDamageTargets();
				if (units.Count > 0)
				{
					// A new target is picked at random from those in range, and the beam effect is
					// re-aimed at it.
					int index = UnityEngine.Random.Range(0, units.Count);
					_railunit = units[index];
					LightningTarget target = new LightningTarget();
					target.startTarget = e.fireUnit;
					target.startTran = e.fireObject;
					target.endTran = units[index].transform;
					target.endTarget = units[index];

					if (null != EntityObject)
					{
						LightningEffect effect = EntityObject.GetComponent<LightningEffect>();
						if (null == effect)
						{
							effect = EntityObject.AddComponent<LightningEffect>();
						}
						effect.SetTarget(target);
					}
					yield return new WaitForSeconds(_levelData.cd);
				}
				else break;
			}
		}
		// Removal is flagged when the time runs out or no target remains.
		Remove = true;
		yield return null;
	}
}
