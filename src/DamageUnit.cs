/*
 * Models a battle unit that can take damage and carry timed status effects called buffers.
 * CauseDamage queues DamageEvent objects on the current AttackScene, and Hurt resolves such
 * events: it applies restraint, defence, reduction and drain, then lowers HP and may call Kill.
 * SetBuffer switches buffers on and off; it keeps one bit per buffer id in _state and a list of
 * live BufferEffect instances per id in _bufferEffect. ChangeAttribute adds each effect item to,
 * or subtracts it from, the matching stat property, and FixedRun expires or re-fires those
 * instances each fixed step. Every stat setter reports old and new values to Lua, and trigger
 * tables loaded in LoadUnit spread buffers to other units when events such as low HP fire.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

	public class DamageUnit : BattleUnit
	{
		/// <summary>
		/// One bit per buffer id, set while that buffer is active on this unit; HasBuffer reads it
		/// and SetBuffer flips it.
		/// </summary>
		private BitStream _state = new BitStream();
		/// <summary>
		/// Returns the live dictionary, not a copy, so changes made through it affect what
		/// BufferEffectRun ages and expires.
		/// </summary>
		public Dictionary<uint, List<BufferEffect>> BufferEffect
		{
			get { return _bufferEffect; }
		}
		/// <summary>
		/// Seconds left of the red hit blink; Blink(float) sets it and BlinkingRun counts it down.
		/// </summary>
		private float _blinkTime;
		

		/// <summary>
		/// Damage history as (Time.fixedTime, HP actually lost) pairs. Hurt creates it on the first
		/// hit and appends in time order; GetAllDamagesOfLastTime reads it newest first.
		/// </summary>
		protected List<KeyValuePair<float, uint>> _damageList;
		protected bool _isDie;
		/// <summary>
		/// Live instances of each active buffer, keyed by buffer id; a list holds more than one
		/// entry only when the buffer stacks through OverlapBufferEffect.
		/// </summary>
		private Dictionary<uint, List<BufferEffect>> _bufferEffect = new Dictionary<uint, List<BufferEffect>>();

		//触发器信息
		private Dictionary<TriggerItemType, List<UnitTriggerItem>> _unitTrigger = new Dictionary<TriggerItemType, List<UnitTriggerItem>>();
		/// <summary>
		/// Keyed by the event type that fires the triggers; LoadUnitTrigger fills it and
		/// PullUnitTrigger(TriggerItemType) reads it.
		/// </summary>
		public Dictionary<TriggerItemType, List<UnitTriggerItem>> UnitTrigger
		{
			get { return _unitTrigger; }
			set { _unitTrigger = value; }
		}
		
		/// <summary>
		/// Appends trigger unless the list is null, its skillLevelupID is 0, or an item with the
		/// same skillLevelupID is already present, so each id appears at most once.
		/// </summary>
		private void AddTriggerItem(ref List<PassiveSkillTriggerItem> items, PassiveSkillTriggerItem trigger)
		{
			if (items != null && trigger.skillLevelupID != 0)
			{
				bool exsit = false;
				for (int i = 0; i < items.Count; i++)
				{
					PassiveSkillTriggerItem cur = items[ i ];
					if (cur.skillLevelupID == trigger.skillLevelupID)
					{
						exsit = true;
						break;
					}
				}
				if (!exsit)
				{
					items.Add(trigger);
				}
			}
		}

		#region 血量触发字段
		/// <summary>
		/// Threshold and chance pairs that InitHPPerTriggerItems parses and TriggerHPPerEvent
		/// checks on every HP write.
		/// </summary>
		private List<HPTriggerPerItem> _hpTriggerInfo = new List<HPTriggerPerItem>();
		/// <summary>
		/// Parses entries of the form per:rate separated by ';'. For example, "50:30;20:100" gives
		/// a 50% threshold with a 30% chance and a 20% threshold with a 100% chance. Empty entries
		/// and entries without exactly one ':' are skipped, and non-numeric parts make
		/// Convert.ToUInt32 throw. Existing items are cleared first, so a second call replaces the
		/// set.
		/// </summary>
		protected void InitHPPerTriggerItems(string str)
		{
			_hpTriggerInfo.Clear();
			if (str != string.Empty)
			{
				string[] arr = str.Split(';');
				for (int i = 0; i < arr.Length; i++)
				{
					string curStr = arr[i];
					if (curStr != string.Empty)
					{
						string[] itemArr = curStr.Split(':');
						if (itemArr.Length == 2)
						{
							HPTriggerPerItem curItem = new HPTriggerPerItem();
							curItem.per = Convert.ToUInt32(itemArr[0]);
							curItem.rate = Convert.ToUInt32(itemArr[1]);
							curItem.bTrigger = false;
							_hpTriggerInfo.Add(curItem);
						}
					}
				}
			}
		}

		/// <summary>
		/// Called from the HP setter. It compares current HP as a 0–100 percentage against each
		/// item not yet triggered; HP 400 of MaxHP 1000 gives 40, which crosses a per of 50 but not
		/// one of 20.
		/// </summary>
		public void TriggerHPPerEvent()
		{
			if (_hpTriggerInfo != null)
			{
				float hpPer = (float)HP / (float)MaxHP * 100.0f;
				for (int i = 0; i < _hpTriggerInfo.Count; i++)
				{
					HPTriggerPerItem curItem = _hpTriggerInfo[ i ];
					if (!curItem.bTrigger)
					{
						if (hpPer <= curItem.per)
						{
							// Unity's integer Random.Range excludes its upper bound, so the roll
							// is 1–99: a rate of 100 or more always passes and a rate of 0 never
							// does.
							if (UnityEngine.Random.Range(1, 100) <= curItem.rate)
							{
								SceneUnitLuaBridge.Invoke(this, "OnHPPerTrigger", hpPer);
							}
							// Set once the threshold is crossed, whether or not the roll passed.
							curItem.bTrigger = true;
						}
					}
				}
			}
		}
		#endregion		
		

		//是否死亡
		public bool IsDie
		{
			get { return _isDie; }
		}

		//最大血量
		protected int _maxHP = 1;
		//当前血量
		protected int _curHP;
		//当前血量 百分比
		protected int _curAddHPPer;
		//当前最大血量 百分比
		protected int _curAddMaxHPPer;
		//当前攻击力
		protected int _curAttack;
		//当前攻击力 百分比
		protected int _curAddAttackPer;
		//当前防御力
		protected int _curDefense;
		//当前防御力 百分比
		protected int _curAddDefensePer;
		//当前根据力
		protected int _curDodge;
		//当前根据力 百分比
		protected int _curAddDodgePer;
		//当前命中力
		protected int _curHit;
		//当前命中力 百分比
		protected int _curAddHitPer;
		//当前简化防御力
		protected int _curPenetrating;
		//当前简化防御力 百分比
		protected int _curAddPenetratingPer;
		//当前移动速度
		protected float _curSpeed = 1.0f;
		//当前移动速度 百分比
		protected float _curAddSpeed;
		//当前CD时间
		protected float _curCD;
		//当前CD时间 百分比
		protected float _curAddCD;
		//当前内功CD时间
		protected float _curInnerCD;
		//当前内功CD时间 百分比
		protected float _curAddInnerCD;

		//减伤
		protected float _damageReduction;
		//减伤系数
		protected float _damageReductionPer;
		//禁言
		protected bool _bSilence;

		//当前子弹速度
		protected float _bulletSpeed;
		//当前子弹速度 百分比
		protected float _bulletSpeedPer;

		//绝对值
		//当前最小攻击距离
		protected float _minAttackDistance;
		//当前相对值
		//当前最小攻击距离
		protected float _minAttackDistancePer;

		//绝对值
		//当前最大攻击距离
		protected float _maxAttackDistance;
		//当前相对值
		//当前最大攻击距离
		protected float _maxAttackDistancePer;

		//怒气回复
		protected float _energyAddPer;

		//吸血BufferID
		private uint _damageBufferID;
		//吸血
		protected int _damageDrain;

		/// <summary>
		/// UI objects attached to this unit, assigned from outside through the BattleHeader, Bubble
		/// and FlyBuffIcon properties.
		/// </summary>
		protected BattleHeader _battlerHader;
		protected BattleHeader _bubble;
		protected BattleHeader _flyBuffIcon;

		/// <summary>
		/// Hurt sets this the first time HP falls to ConstTable.HPWarningPer of MaxHP or below, so
		/// the LowHP trigger is pulled only once; nothing in this class resets it.
		/// </summary>
		public bool hasTriggerLowHP = false;

		/// <summary>
		/// PlayAnimation fills this lazily from the first Animation component among the children.
		/// </summary>
		protected Animation _animation;

		/// <summary>
		/// Writes are capped at MaxHP but not floored here; Hurt clamps to 0 itself. Each write
		/// runs the HP-percentage triggers first and then reports the change to Lua.
		/// </summary>
		public int HP
		{
			get { return _curHP; }
			set
			{
				int valueOld = _curHP;
				//当前血量
				_curHP = Mathf.Min(value, MaxHP);

				TriggerHPPerEvent();
				OnAttributeChange(BufferAttributeType.HP, BufferValueType.Value, valueOld, _curHP);
			}
		}

		/// <summary>
		/// Whole-number percent that is stored and reported, but no HP calculation in this class
		/// uses it.
		/// </summary>
		public int AddHPPer
		{
			get { return _curAddHPPer; }
			set
			{
				int valueOld = _curAddHPPer;
				//当前血量
				_curAddHPPer = value;
				OnAttributeChange(BufferAttributeType.HP, BufferValueType.Percent, valueOld, _curAddHPPer);
			}
		}

		/// <summary>
		/// The effective maximum is the base _maxHP scaled by AddMaxHPPer as a whole-number
		/// percent, then truncated: base 1000 with 20 gives 1200.
		/// </summary>
		public int MaxHP
		{
			get { return (int)(_maxHP * (1.0f + AddMaxHPPer * 0.01f)); }
			// Sets the base, floored at 1. Any growth in the effective maximum is added to current
			// HP, while a drop only caps HP. At base 1000 with 20% and HP 900, a new base of 1500
			// gives a max of 1800, so HP becomes 1500; a new base of 800 gives a max of 960, so HP
			// stays 900.
			set
			{
				int valueOld = MaxHP;
				
				_maxHP = Mathf.Max(1, value);

				int maxHP = MaxHP;
				int maxHPMargin = maxHP - valueOld;
				int curHP = HP;
				if (maxHPMargin > 0)
				{
					curHP += maxHPMargin;
				}
				HP = Mathf.Min(curHP, maxHP);
				OnAttributeChange(BufferAttributeType.Maxhp, BufferValueType.Value, valueOld, _maxHP);
			}
		}

		/// <summary>
		/// Follows the same HP rule as MaxHP. Raising the percent from 0 to 50 on base 1000 lifts
		/// the max from 1000 to 1500 and HP by 500; lowering it only caps HP.
		/// </summary>
		public int AddMaxHPPer
		{
			get { return _curAddMaxHPPer; }
			set
			{
				int valueOld = _curAddMaxHPPer;
				int maxHPOld = MaxHP;
				_curAddMaxHPPer = value;
				int maxHP = MaxHP;

				int curHP = HP;
				int maxHPMargin = maxHP - maxHPOld;
				if (maxHPMargin > 0)
				{
					curHP += maxHPMargin;
				}
				HP = Mathf.Min(curHP, maxHP);
				OnAttributeChange(BufferAttributeType.Maxhp, BufferValueType.Percent, valueOld, _curAddMaxHPPer);
			}
		}

		void UpdateHP()
		{
		}

		/// <summary>
		/// Returns a 0–1 fraction, unlike the 0–100 value that TriggerHPPerEvent compares.
		/// </summary>
		public float HPPer
		{
			get { return (float)HP / (float)MaxHP; }
		}

		/// <summary>
		/// This flat value, like the other flat and percent pairs below, is only stored and
		/// reported to Lua; these setters never combine a base with its percent.
		/// </summary>
		public int Attack
		{
			get { return _curAttack; }
			set
			{
				int valueOld = _curAttack;
				_curAttack = value;
				OnAttributeChange(BufferAttributeType.Attack, BufferValueType.Value, valueOld, _curAttack);
			}
		}

		public int AddAttackPer
		{
			get { return _curAddAttackPer; }
			set
			{
				int valueOld = _curAddAttackPer;
				_curAddAttackPer = value;
				OnAttributeChange(BufferAttributeType.Attack, BufferValueType.Percent, valueOld, _curAddAttackPer);
			}
		}

		public int Defense
		{
			get { return _curDefense; }
			set
			{
				int valueOld = _curDefense;
				_curDefense = value;
				OnAttributeChange(BufferAttributeType.Defense, BufferValueType.Value, valueOld, _curDefense);
			}
		}

		public int AddDefensePer
		{
			get { return _curAddDefensePer; }
			set
			{
				int valueOld = _curAddDefensePer;
				_curAddDefensePer = value;
				OnAttributeChange(BufferAttributeType.Defense, BufferValueType.Percent, valueOld, _curAddDefensePer);
			}
		}

		public int Dodge
		{
			get { return _curDodge; }
			set
			{
				int valueOld = _curDodge;
				_curDodge = value;
				OnAttributeChange(BufferAttributeType.Dodge, BufferValueType.Value, valueOld, _curDodge);
			}
		}

		public int AddDodgePer
		{
			get { return _curAddDodgePer; }
			set
			{
				int valueOld = _curAddDodgePer;
				_curAddDodgePer = value;
				OnAttributeChange(BufferAttributeType.Dodge, BufferValueType.Percent, valueOld, _curAddDodgePer);
			}
		}

		public int Hit
		{
			get { return _curHit; }
			set
			{
				int valueOld = _curHit;
				_curHit = value;
				OnAttributeChange(BufferAttributeType.Hit, BufferValueType.Value, valueOld, _curHit);
			}
		}

		public int AddHitPer
		{
			get { return _curAddHitPer; }
			set
			{
				int valueOld = _curAddHitPer;
				_curAddHitPer = value;
				OnAttributeChange(BufferAttributeType.Hit, BufferValueType.Percent, valueOld, _curAddHitPer);
			}
		}

		public int Penetrating
		{
			get { return _curPenetrating; }
			set
			{
				int valueOld = _curPenetrating;
				_curPenetrating = value;
				OnAttributeChange(BufferAttributeType.Penetrating, BufferValueType.Value, valueOld, _curPenetrating);
			}
		}

		public int AddPenetratingPer
		{
			get { return _curAddPenetratingPer; }
			set
			{
				int valueOld = _curAddPenetratingPer;
				_curAddPenetratingPer = value;
				OnAttributeChange(BufferAttributeType.Penetrating, BufferValueType.Percent, valueOld, _curAddPenetratingPer);
			}
		}

		/// <summary>
		/// Changing Speed or AddSpeedPer also rescales the playing animation through GetAnimSpeed.
		/// Lua receives both values truncated to int.
		/// </summary>
		public float Speed
		{
			get { return _curSpeed; }
			set
			{
				float valueOld = _curSpeed;
				_curSpeed = value;
				OnAttributeChange( BufferAttributeType.Speed, BufferValueType.Value, (int)valueOld, (int)_curSpeed );
				UpdateAniSpeed();
			}
		}

		public float AddSpeedPer
		{
			get { return _curAddSpeed; }
			set
			{
				float valueOld = _curAddSpeed;
				_curAddSpeed = value;
				OnAttributeChange( BufferAttributeType.Speed, BufferValueType.Percent, (int)valueOld, (int)_curAddSpeed );
				UpdateAniSpeed();
			}
		}

		void UpdateAniSpeed()
		{
			SetAniSpeed(GetAnimSpeed());
		}

		/// <summary>
		/// Does nothing when _entityAnim is null.
		/// </summary>
		protected virtual void SetAniSpeed(float speed)
		{
			if (_entityAnim != null)
			{
				_entityAnim.speed = speed;	
			}
		}

		/// <summary>
		/// This float stat and most below are sent to Lua through the int overload of
		/// OnAttributeChange, so fractions are dropped: 0.5 is reported as 0.
		/// </summary>
		public float CD
		{
			get { return _curCD; }
			set
			{
				float valueOld = _curCD;
				_curCD = value;
				OnAttributeChange( BufferAttributeType.CD, BufferValueType.Value, (int)valueOld, (int)_curCD );
			}
		}

		public float AddCDPer
		{
			get { return _curAddCD; }
			set
			{
				float valueOld = _curAddCD;
				_curAddCD = value;
				OnAttributeChange( BufferAttributeType.CD, BufferValueType.Percent, (int)valueOld, (int)_curAddCD );
			}
		}
		
		public float InnerCD
		{
			get { return _curInnerCD; }
			set
			{
				float valueOld = _curInnerCD;
				_curInnerCD = value;
				OnAttributeChange( BufferAttributeType.InnerCD, BufferValueType.Value, (int)valueOld, (int)_curInnerCD );
			}
		}
		
		public float AddInnerCDPer
		{
			get { return _curAddInnerCD; }
			set
			{
				float valueOld = _curAddInnerCD;
				_curAddInnerCD = value;
				OnAttributeChange( BufferAttributeType.InnerCD, BufferValueType.Percent, (int)valueOld, (int)_curAddInnerCD );
			}
		}
		
		public float DamageReduction
		{
			get { return _damageReduction; }
			set
			{
				float valueOld = _damageReduction;
				_damageReduction = value;
				OnAttributeChange( BufferAttributeType.DamageReduction, BufferValueType.Value, (int)valueOld, (int)_damageReduction );
			}
		}
		
		public float DamageReductionPer
		{
			get { return _damageReductionPer; }
			set
			{
				float valueOld = _damageReductionPer;
				_damageReductionPer = value;
				OnAttributeChange( BufferAttributeType.DamageReduction, BufferValueType.Percent, (int)valueOld, (int)_damageReductionPer );
			}
		}

		/// <summary>
		/// Uses the bool overload and reports the change as BufferValueType.Bool.
		/// </summary>
		public bool Silence
		{
			get { return _bSilence; }
			set
			{
				bool valueOld = _bSilence;
				_bSilence = value;
				OnAttributeChange(BufferAttributeType.Silence, BufferValueType.Bool, valueOld, value);
			}
		}

		/// <summary>
		/// BulletSpeed, MinAttackDistance and MaxAttackDistance use the float overload, so their
		/// fractions reach Lua; their percent twins are truncated.
		/// </summary>
		public float BulletSpeed
		{
			get { return _bulletSpeed; }
			set
			{
				float valueOld = _bulletSpeed;
				_bulletSpeed = value;
				OnAttributeChange(BufferAttributeType.BulletSpeed, BufferValueType.Value, valueOld, value);
			}
		}
		
		public float BulletSpeedPer
		{
			get { return _bulletSpeedPer; }
			set
			{
				float valueOld = _bulletSpeedPer;
				_bulletSpeedPer = value;
				OnAttributeChange( BufferAttributeType.BulletSpeed, BufferValueType.Percent, (int)valueOld, (int)_bulletSpeedPer );
			}
		}
		
		public float MinAttackDistance
		{
			get { return _minAttackDistance;}
			set
			{
				float valueOld = _minAttackDistance;
				_minAttackDistance = value;
				OnAttributeChange(BufferAttributeType.MinAttackDistance, BufferValueType.Value, valueOld, value);
			}
		}

		public float MinAttackDistancePer
		{
			get { return _minAttackDistancePer; }
			set
			{
				float valueOld = _minAttackDistancePer;
				_minAttackDistancePer = value;
				OnAttributeChange( BufferAttributeType.MinAttackDistance, BufferValueType.Percent, (int)valueOld, (int)_minAttackDistancePer );
			}
		}

		public float MaxAttackDistance
		{
			get { return _maxAttackDistance; }
			set
			{
				float valueOld = _maxAttackDistance;
				_maxAttackDistance = value;
				OnAttributeChange(BufferAttributeType.MaxAttackDistance, BufferValueType.Value, valueOld, value);
			}
		}
		
		public float MaxAttackDistancePer
		{
			get { return _maxAttackDistancePer;}
			set
			{
				float valueOld = _maxAttackDistancePer;
				_maxAttackDistancePer = value;
				OnAttributeChange( BufferAttributeType.MaxAttackDistance, BufferValueType.Percent, (int)valueOld, (int)_maxAttackDistancePer );
			}
		}

		/// <summary>
		/// Maps the runtime subclass to a hit category. Anything that is not a BattleShip or a
		/// BattlePlane gets cannon, whether or not it is a Cannon.
		/// </summary>
		public HitTargetType GetHitTargetType()
		{
			HitTargetType hitTarget = HitTargetType.cannon;
			if (this is BattleShip)
			{
				hitTarget = HitTargetType.ship;
			}
			else if (this is BattlePlane)
			{
				hitTarget = HitTargetType.plane;
			}
			else if (this is Cannon)
			{
				hitTarget = HitTargetType.cannon;
			}
			return hitTarget;
		}
		
		public float EnergyAddPer
		{
			get { return _energyAddPer; }
			set
			{
				float valueOld = _energyAddPer;
				_energyAddPer = value;
				OnAttributeChange( BufferAttributeType.EnergyAdd, BufferValueType.Percent, (int)valueOld, (int)_energyAddPer );
			}
		}

		/// <summary>
		/// A pool that absorbs damage in Hurt. Writing the current value does nothing; other values
		/// are floored at 0 and reported. Writing exactly 0 also clears the buffer that granted the
		/// pool, which ChangeAttribute records in _damageBufferID.
		/// </summary>
		public int DamageDrain
		{
			get { return _damageDrain; }
			set
			{
				if (_damageDrain != value)
				{
					int valueOld = _damageDrain;
					_damageDrain = Mathf.Max(0, value);
					OnAttributeChange( BufferAttributeType.DamageDrain, BufferValueType.Percent, valueOld, _damageDrain );
					if (value == 0)
					{
						ClearBuffer((int)_damageBufferID);
					}
				}
			}
		}


		/// <summary>
		/// Does not change HP itself. It queues a DamageEvent on the current scene carrying the
		/// fields Hurt reads: damage, penetrating, and target as the attacker later credited as
		/// killer. Outside an AttackScene nothing happens.
		/// </summary>
		public void CauseDamage(uint damage, uint penetrating = 0, DamageUnit target = null)
		{
			AttackScene scene = GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as AttackScene;
			if (scene != null)
			{
				DamageEvent damageEvent = scene.NewEvent<DamageEvent>();
				damageEvent.attackTarget = target;
				damageEvent.damage = damage;
				damageEvent.damageTarget = this;
				damageEvent.penetrating = penetrating;
				scene.AddEvent(damageEvent);
			}
		}

		/// <summary>
		/// Passes this unit's own GetDefence as penetrating, so in Hurt defence minus penetrating
		/// is 0 and the defence formula is skipped.
		/// </summary>
		public void CauseDamageIgnoreDefense(uint damage, DamageUnit target = null)
		{
			CauseDamage(damage, GetDefence(), target);
		}

		/// <summary>
		/// Skill casting is handed to the Lua side.
		/// </summary>
		public virtual void CauseSkill(uint skilllevelid)
		{
			SceneUnitLuaBridge.Invoke(this, "CauseSkill", skilllevelid);
		}

		/// <summary>
		/// Three overloads let float, int and bool values reach the Lua OnAttributeChange handler
		/// with their own types; subclasses may override them to react locally.
		/// </summary>
		protected virtual void OnAttributeChange(BufferAttributeType attribType, BufferValueType valueType, float oldValue, float newValue)
		{
			SceneUnitLuaBridge.Invoke(this, "OnAttributeChange", attribType, valueType, oldValue, newValue);
		}

		protected virtual void OnAttributeChange(BufferAttributeType attribType, BufferValueType valueType, int oldValue, int newValue)
		{
			SceneUnitLuaBridge.Invoke(this, "OnAttributeChange", attribType, valueType, oldValue, newValue);
		}

		protected virtual void OnAttributeChange(BufferAttributeType attribType, BufferValueType valueType, bool oldValue, bool newValue)
		{
			SceneUnitLuaBridge.Invoke(this, "OnAttributeChange", attribType, valueType, oldValue, newValue);
		}

		//第一次显示飘血 是否需要设置为false //用来处理，大镜死亡以后不显示飘血
		protected bool _isNeedNotifyHurt = true; //预留，暂不需要
		public bool IsNeedNotifyHurt
		{
			get { return _isNeedNotifyHurt; }
		}

		/// <summary>
		/// Builds the stat changes for one buffer level, capping the level at max_level before
		/// forming the level id; level 7 with max_level 5 uses level 5. buffer.effect lists
		/// attribute_valueType codes separated by ';', and the level row's value string holds the
		/// same number of numbers, matched by position. Returns null when the level row is missing
		/// or the counts differ.
		/// </summary>
		List<BufferEffectItem> ParseBufferEffect(skill.buffer_item buffer, int level)
		{
			uint lv_id = DataManager.BaseID2LevelID(buffer.id, (uint)Mathf.Min((int)buffer.max_level, level));
			if (DataManager.skill_buffer_effect.ContainsKey(lv_id))
			{
				string valueStr = DataManager.skill_buffer_effect[ lv_id ].value;
				string[] attrs = buffer.effect.Split(';');
				string[] values = valueStr.Split(';');
				if (attrs.Length == values.Length)
				{
					List<BufferEffectItem> list = new List<BufferEffectItem>();
					for (int i = 0; i < attrs.Length; i++)
					{
						// An entry without exactly one '_' is skipped but still uses up its value
						// slot, so later pairs keep their alignment.
						string[] element = attrs[i].Split('_');
						if (element.Length == 2)
						{
							BufferEffectItem item = new BufferEffectItem();
							item.attributeType = (BufferAttributeType)(int)Convert.ToUInt32(element[0]);
							item.valueType = (BufferValueType)(int)Convert.ToUInt32(element[1]);
							// Values are parsed as floats with the invariant culture and then
							// truncated, so "12.7" becomes 12.
							item.value = (int)Convert.ToSingle(values[i], CultureInfo.InvariantCulture);
							list.Add(item);
						}
					}
					return list;
				}
			}
			return null;
		}

		/// <summary>
		/// Applies one effect item to its stat: bAdd true adds the value and false subtracts it, so
		/// recovering with the same item undoes an earlier add. Attribute types not listed here,
		/// Damage and Skill among them, are ignored; TriggerEffect handles those two.
		/// </summary>
		protected void ChangeAttribute(BufferEffectItem effect, bool bAdd)
		{
			switch (effect.attributeType)
			{
				case BufferAttributeType.HP:
					if (effect.valueType == BufferValueType.Value)
					{
						HP += bAdd ? effect.value : -effect.value;
					}
					else
					{
						AddHPPer += bAdd ? effect.value : -effect.value;
					}
					break;
				case BufferAttributeType.Maxhp:
					if (effect.valueType == BufferValueType.Value)
					{
						// Adjusts the base rather than the effective MaxHP, so the percent bonus
						// still applies on top.
						MaxHP = _maxHP + (bAdd ? effect.value : -effect.value);
					}
					else
					{
						AddMaxHPPer += bAdd ? effect.value : -effect.value;
					}
					break;
				case BufferAttributeType.Attack:
					if (effect.valueType == BufferValueType.Value)
					{
						Attack += bAdd ? effect.value : -effect.value;
					}
					else
					{
						AddAttackPer += bAdd ? effect.value : -effect.value;
					}
					break;
				case BufferAttributeType.Defense:
					if (effect.valueType == BufferValueType.Value)
					{
						Defense += bAdd ? effect.value : -effect.value;
					}
					else
					{
						AddDefensePer += bAdd ? effect.value : -effect.value;
					}
					break;
				case BufferAttributeType.Dodge:
					if (effect.valueType == BufferValueType.Value)
					{
						Dodge += bAdd ? effect.value : -effect.value;
					}
					else
					{
						AddDodgePer += bAdd ? effect.value : -effect.value;
					}
					break;
				case BufferAttributeType.Hit:
					if (effect.valueType == BufferValueType.Value)
					{
						Hit += bAdd ? effect.value : -effect.value;
					}
					else
					{
						AddHitPer += bAdd ? effect.value : -effect.value;
					}
					break;
				case BufferAttributeType.Penetrating:
					if (effect.valueType == BufferValueType.Value)
					{
						Penetrating += bAdd ? effect.value : -effect.value;
					}
					else
					{
						AddPenetratingPer += bAdd ? effect.value : -effect.value;
					}
					break;
				case BufferAttributeType.Speed:
					if (effect.valueType == BufferValueType.Value)
					{
						Speed += bAdd ? effect.value : -effect.value;
					}
					else
					{
						AddSpeedPer += bAdd ? effect.value : -effect.value;
					}
					break;
				case BufferAttributeType.CD:
					if (effect.valueType == BufferValueType.Value)
					{
						CD += bAdd ? effect.value : -effect.value;
					}
					else
					{
						AddCDPer += bAdd ? effect.value : -effect.value;
					}
					break;
				case BufferAttributeType.InnerCD:
					if (effect.valueType == BufferValueType.Value)
					{
						InnerCD += bAdd ? effect.value : -effect.value;
					}
					else
					{
						AddInnerCDPer += bAdd ? effect.value : -effect.value;
					}
					break;
				case BufferAttributeType.DamageReduction:
					if (effect.valueType == BufferValueType.Value)
					{
						DamageReduction += bAdd ? effect.value : -effect.value;
					}
					else
					{
						DamageReductionPer += bAdd ? effect.value : -effect.value;
					}
					break;
				case BufferAttributeType.Silence:
					// Silence is a flag, not a sum: adding sets it and recovering clears it.
					Silence = bAdd;
					break;
				case BufferAttributeType.BulletSpeed:
					if (effect.valueType == BufferValueType.Value)
					{
						BulletSpeed += bAdd ? effect.value : -effect.value;
					}
					else
					{
						BulletSpeedPer += bAdd ? effect.value : -effect.value;
					}
					break;
				case BufferAttributeType.MinAttackDistance:
					if (effect.valueType == BufferValueType.Value)
					{
						MinAttackDistance += bAdd ? effect.value : -effect.value;
					}
					else
					{
						MinAttackDistancePer += bAdd ? effect.value : - effect.value;
					}
					break;
				case BufferAttributeType.MaxAttackDistance:
					if (effect.valueType == BufferValueType.Value)
					{
						MaxAttackDistance += bAdd ? effect.value : -effect.value;
					}
					else
					{
						MaxAttackDistancePer += bAdd ? effect.value : -effect.value;
					}
					break;
				case BufferAttributeType.EnergyAdd:
					// Only percent items count for EnergyAdd; a Value item has no effect.
					if (effect.valueType == BufferValueType.Percent)
					{
						EnergyAddPer += bAdd ? effect.value : -effect.value;
					}
					break;
				case BufferAttributeType.DamageDrain:
					if (effect.valueType == BufferValueType.Value)
					{
						// Only Value items apply. The granting buffer's id is stored so the
						// DamageDrain setter can clear that buffer when the pool reaches 0.
						_damageBufferID = effect.parent.id;
						DamageDrain += bAdd ? effect.value : -effect.value;
					}
					break;
			}
		}

		/// <summary>
		/// Fires one instance. Damage items queue damage against this unit with itself as attacker;
		/// a percent value is a share of effective MaxHP, so 10 on MaxHP 1500 is 150. Skill items
		/// roll a chance, and every other item is added to its stat. trigger_time is stamped first
		/// so that BufferEffectRun measures the next interval from now.
		/// </summary>
		protected virtual void TriggerEffect(BufferEffect effect)
		{
			effect.trigger_time = Time.fixedTime;
			List<BufferEffectItem> effects = effect.effects;
			for (int i = 0; i < effects.Count; i++)
			{
				BufferEffectItem item = effects[i];
				if (item.attributeType == BufferAttributeType.Damage)
				{
					if(item.valueType == BufferValueType.Percent)
					{
						CauseDamage( (uint)((item.value / 100.0f) * (float)MaxHP), 0, this );
					}
					else
					{
						CauseDamage( ( uint )item.value, 0, this );
					}
				}
				else if (item.attributeType == BufferAttributeType.Skill)
				{
					// For Skill items, valueType carries the chance in percent and value carries
					// the skill level id; with the 1–99 roll, 100 always casts.
					int randNum = UnityEngine.Random.Range( 1, 100 );
					if ( randNum <= (int)item.valueType)
					{
						CauseSkill((uint)item.value);
					}
				}
				else
				{
					ChangeAttribute(item, true);
				}
			}
		}

		/// <summary>
		/// Calls ChangeAttribute with subtraction for every item; Damage and Skill items fall
		/// through it with no effect.
		/// </summary>
		protected void RecoveryEffect(BufferEffect effect)
		{
			List<BufferEffectItem> effects = effect.effects;
			for (int i = 0; i < effects.Count; i++)
			{
				ChangeAttribute(effects[i], false);
			}
		}

		/// <summary>
		/// Creates one live instance of a buffer at the given level and files it under the buffer
		/// id. Nothing is created when effect is empty, max_level is 0 or parsing fails. Each
		/// item's parent points back at the instance so ChangeAttribute can read its id. A buffer
		/// with interval 0 applies its items once right away; others wait for BufferEffectRun.
		/// </summary>
		void AddBufferEffect(skill.buffer_item buffer_data, int level)
		{
			if (buffer_data.effect != string.Empty && buffer_data.max_level > 0)
			{
				List<BufferEffectItem> effects = ParseBufferEffect(buffer_data, level);
				if (effects != null)
				{
					if (!_bufferEffect.ContainsKey(buffer_data.id))
					{
						_bufferEffect.Add(buffer_data.id, new List<BufferEffect>());
					}
					// Turns on the ring visual named by magic_ring_id; ClearBufferEffect turns it
					// off.
					Ring.Set((uint)buffer_data.magic_ring_id);
					BufferEffect buffer = new BufferEffect();
					buffer.start_time = Time.fixedTime;
					buffer.buffer_data = buffer_data;
					buffer.buffer_level = (uint)level;
					buffer.effects = effects;
					buffer.ring = (uint)buffer_data.magic_ring_id;
					_bufferEffect[buffer_data.id].Add(buffer);
					for (int i = 0; i < effects.Count; i++)
					{
						effects[i].parent = buffer;
					}
					if (buffer_data.interval == 0.0f)
					{
						TriggerEffect(buffer);
					}
				}
			}
		}

		/// <summary>
		/// Handles a repeat application of an active buffer. With max_overlap_time 0 there is no
		/// stacking: the single instance's start_time is reset, so its duration starts over.
		/// Otherwise a new instance is added while the count is below max_overlap_time; with 3, a
		/// fourth application is ignored.
		/// </summary>
		void OverlapBufferEffect(skill.buffer_item buffer_data, int level)
		{
			if (!_bufferEffect.ContainsKey(buffer_data.id))
			{
				return;
			}

			//无重叠
			if (buffer_data.max_overlap_time == 0)
			{
				List<BufferEffect> buffers = _bufferEffect[ buffer_data.id ];
				if (buffers.Count == 1)
				{
					BufferEffect buffer = buffers[ 0 ];
					buffer.start_time = Time.fixedTime;
				}
			}
			else //重叠
			{
				if ((uint)_bufferEffect[ buffer_data.id ].Count < buffer_data.max_overlap_time)
				{
					AddBufferEffect(buffer_data, level);
				}
			}
		}

		void FinishBufferEffect(BufferEffect effect)
		{

		}

		/// <summary>
		/// Drops every instance and the ring but does not undo stat changes. Callers that need the
		/// stats restored call RecoveryEffect first, as ClearBufferByID and BufferEffectRun do.
		/// </summary>
		void ClearBufferEffect(int buffer_id)
		{
			if (_bufferEffect.ContainsKey((uint)buffer_id))
			{
				_bufferEffect.Remove((uint)buffer_id);
				Ring.Clear((uint)DataManager.skill_buffer[ (uint)buffer_id ].magic_ring_id);
			}
		}

		/// <summary>
		/// Looks up the numeric id for a buffer name in the Lua Enum table under the key
		/// "BufferID.&lt;name&gt;". Returns -1 when there is no Lua manager.
		/// </summary>
		protected int StateName2ID(string name)
		{
			if (GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.LuaMgr != null)
			{
				return Convert.ToInt32(GalvaTra.UnityAllSceneSingleton<GameManager>.Instance.LuaMgr.GetLuaTable("Enum")["BufferID." + name]);
			}
			return -1;
		}

		/// <summary>
		/// Central switch for buffers. On a change of state it sets the bit and then either builds
		/// the effects before notifying (on) or notifies before dropping the effects (off).
		/// Re-applying an active buffer goes to OverlapBufferEffect and notifies again, while
		/// clearing an inactive one does nothing. Turning a buffer off does not restore its stats
		/// by itself; ClearBufferByID does that.
		/// </summary>
		public virtual void SetBuffer(int buffer, int buffer_level = 1, bool value = true)
		{
			if (_state.Get(buffer) != value)
			{
				_state.Set(buffer, value);
				skill.buffer_item buffer_data = DataManager.skill_buffer[(uint)buffer];
				if (value)
				{
					AddBufferEffect(buffer_data, buffer_level);
					OnStateChange(buffer, value);
				}
				else
				{
					OnStateChange(buffer, value);
					ClearBufferEffect(buffer);
				}
			}
			else
			{
				if (value)
				{
					skill.buffer_item buffer_data = DataManager.skill_buffer[(uint)buffer];
					OverlapBufferEffect(buffer_data, buffer_level);
					OnStateChange(buffer, value);
				}
			}
		}
		
		public void SetBuffer(string bufferName, int level)
		{
			SetBuffer(StateName2ID(bufferName), level, true);
		}

		/// <summary>
		/// Sets the ring offset, in this unit's local space, for the length of the call and resets
		/// it to zero afterwards, so only rings created by this call are offset.
		/// </summary>
		public void SetBuffer(int buffer, int buffer_level, Vector3 pos)
		{
			Ring.RingOffset = EntityObject.transform.InverseTransformPoint(pos);
			SetBuffer(buffer, buffer_level, true);
			Ring.RingOffset = Vector3.zero;
		}

		/// <summary>
		/// Takes a comma-separated list such as "12,15,,20". Empty entries are skipped, and
		/// non-numeric ones make Convert.ToInt32 throw.
		/// </summary>
		public void SetBuffers(string bufferIDs, int level)
		{
			string[] bufferID = bufferIDs.Split(',');

			foreach (string id in bufferID)
			{
				if (id != string.Empty)
				{
					SetBuffer(Convert.ToInt32(id), level, true);
				}
			}
		}

		public void SetBuffers(string bufferIDs, int level, Vector3 ringOffset)
		{
			Ring.RingOffset = EntityObject.transform.InverseTransformPoint(ringOffset); ;
			SetBuffers( bufferIDs, level );
			Ring.RingOffset = Vector3.zero;
		}

		/// <summary>
		/// Restores stats for every live instance before clearing, so the buffer leaves no lasting
		/// change. Does nothing unless both the state bit and the effect list exist.
		/// </summary>
		public void ClearBufferByID(uint bufferid)
		{
			if (HasBuffer((int)bufferid) && _bufferEffect.ContainsKey(bufferid))
			{
				List<BufferEffect> effects = _bufferEffect[ bufferid ];
				if (effects != null)
				{
					for (int j = 0; j < effects.Count; j++)
					{
						RecoveryEffect(effects[ j ]);
					}
				}
				ClearBuffer((int)bufferid);
			}
		}

		public bool HasBuffer(int buffer)
		{
			return _state.Get(buffer);
		}
		
		public bool HasBuffer(string bufferName)
		{
			return HasBuffer(StateName2ID(bufferName));
		}
		
		/// <summary>
		/// The level 0 passed here is never read, because the off path of SetBuffer does not use
		/// it.
		/// </summary>
		public void ClearBuffer(int buffer)
		{
			SetBuffer(buffer, 0, false);
		}
		
		public void ClearBuffer(string bufferName)
		{
			ClearBuffer(StateName2ID(bufferName));
		}

		/// <summary>
		/// Walks the bit storage and clears ids i * 16 + j, counting each inner entry as sixteen
		/// consecutive ids; ids whose bit is not set are left alone by ClearBuffer.
		/// </summary>
		public void ClearAllBuffer()
		{
			for (int i = 0; i < _state.buffer.Count; i++)
			{
				for (int j = 0; j < _state.buffer[i].Count; j++)
				{
					ClearBuffer(i * 16 + j);
				}
			}
		}

		/// <summary>
		/// Switches the buffer's material overlay on or off unless its material_type is None, then
		/// tells Lua.
		/// </summary>
		protected virtual void OnStateChange(int state, bool value)
		{
			MaterialType matType = (MaterialType)DataManager.skill_buffer[ (uint)state ].material_type;
			if (matType != MaterialType.None)
			{
				SetMaterial(matType, value);
			}
			SceneUnitLuaBridge.Invoke(this, "OnStateChange", state, value);
		}

		/// <summary>
		/// Ages live buffer instances each fixed step; only buffers whose finishType is 2 are
		/// timed, and others stay until cleared. Each instance re-fires once interval seconds have
		/// passed since trigger_time. Once duration seconds have passed since start_time, its stats
		/// are undone and it is removed.
		/// </summary>
		void BufferEffectRun()
		{
			if (_bufferEffect.Count == 0)
			{
				return;
			}

			Dictionary<uint, List<BufferEffect>>.Enumerator enumerator = _bufferEffect.GetEnumerator();
			while (enumerator.MoveNext())
			{
				 KeyValuePair<uint, List<BufferEffect>> pair  = enumerator.Current;
				if (DataManager.skill_buffer[pair.Key].finishType == 2)
				{
					List<BufferEffect> effects = pair.Value;
					
					// Walks backward so that RemoveAt does not skip the next instance.
					for (int i = effects.Count - 1; i >= 0; i--)
					{
						float triggerDalta = Time.fixedTime - effects[i].trigger_time;
						float trigger_interval = effects[i].buffer_data.interval;
						if (trigger_interval > 0)
						{
							if (triggerDalta >= trigger_interval)
							{
								TriggerEffect(effects[i]);
							}
						}

						float finishDalta = Time.fixedTime - effects[i].start_time;
						if (finishDalta >= effects[i].buffer_data.duration)
						{
							RecoveryEffect(effects[i]);
							effects.RemoveAt(i);
						}
					}
					if (effects.Count == 0)
					{
						// Emptied ids are collected here rather than cleared at once, because
						// ClearBuffer removes dictionary keys and that would break the running
						// enumerator.
						_removeBufferEffectKeys.Add(pair.Key);
					}
				}
			}

			if (_removeBufferEffectKeys.Count > 0)
			{
				for (int i = 0; i < _removeBufferEffectKeys.Count; i++)
				{
					ClearBuffer((int)_removeBufferEffectKeys[i]);
				}
				_removeBufferEffectKeys.Clear();
			}
			
		}

		/// <summary>
		/// Scratch list reused between steps; it is empty whenever BufferEffectRun is not running.
		/// </summary>
		List<uint> _removeBufferEffectKeys = new List<uint>();

		/// <summary>
		/// Counts _blinkTime down by the fixed step and turns the red blink material off when it
		/// reaches zero.
		/// </summary>
		void BlinkingRun()
		{
			if (_blinkTime > 0)
			{
				_blinkTime -= Time.fixedDeltaTime;
				if (_blinkTime <= 0)
				{
					SetMaterial(MaterialType.RedBlink, false);
					_blinkTime = 0;
				}
			}
		}
		
		/// <summary>
		/// Buffers are aged before the blink countdown, and both before the base class step.
		/// </summary>
		public override void FixedRun()
		{
			BufferEffectRun();
			BlinkingRun();
			base.FixedRun();
		}

		public BattleHeader BattleHeader
		{
			get
			{
				return _battlerHader;
			}
			set
			{
				_battlerHader = value;	
			}
		}

		public BattleHeader Bubble
		{
			get
			{
				return _bubble;
			}
			set
			{
				_bubble = value;	
			}
		}
		
		public BattleHeader FlyBuffIcon
		{
			get
			{
				return _flyBuffIcon;
			}
			set
			{
				_flyBuffIcon = value;	
			}
		}

		/// <summary>
		/// Triggers are loaded before Lua's OnBirth runs and before the base load.
		/// </summary>
		public override void LoadUnit(object data)
		{
			LoadUnitTrigger();
			SceneUnitLuaBridge.Invoke(this, "OnBirth");
			base.LoadUnit(data);
		}
		
		/// <summary>
		/// Releases the entity model through ResourcesManager before the base teardown, then
		/// destroys this GameObject.
		/// </summary>
		public override void DeleteThis()
		{
			if (EntityObject != null)
			{
				ResourcesManager.UnloadGameObject(EntityObject);
				EntityObject = null;
			}
			base.DeleteThis();
			UnityEngine.Object.Destroy(gameObject);
		}

		public virtual uint GetEnegryReward()
		{
			return 0;
		}

		public void Enenegy()
		{

		}
		
		public virtual uint GetDefence()
		{
			return 0;
		}

		public virtual float GetBulletSpeedDT()
		{
			return BulletSpeed;
		}

		/// <summary>
		/// Speed scaled by AddSpeedPer as a whole-number percent: Speed 1 with 50 gives 1.5, and
		/// with -100 gives 0.
		/// </summary>
		public float GetAnimSpeed()
		{
			return Speed * (AddSpeedPer * 0.01f + 1.0f);
		}

		public virtual string HeaderOffsetInfo()
		{
			return string.Empty;
		}
		
		public virtual string HeaderIconInfo()
		{
			return string.Empty;
		}

		//死亡的原因来自于谁
		private DamageUnit _killer;
		public DamageUnit Killer
		{
			get { return _killer; }
			set { _killer = value; }
		}
		
		/// <summary>
		/// The _isDie guard makes this run only once. OnDie clears buffers and tells Lua before the
		/// battle scene is informed.
		/// </summary>
		public virtual void Kill()
		{
			if (!_isDie)
			{
				_isDie = true;
				OnDie();
				BattleEventScene scene = GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as BattleEventScene;
				if (scene != null)
				{
					scene.OnUnitDie(this);
				}
			}
		}

		/// <summary>
		/// Energy bonus of the unit that killed this one, or 0 when Killer is unset.
		/// </summary>
		public float EnergyAddPerByKiller
		{
			get 
			{
				if (_killer != null)
				{
					return _killer.EnergyAddPer;
				}
				return 0.0f;
			}
		}

		public virtual void SetBlinking(bool blinking)
		{
			SetMaterial(MaterialType.HightLighted, blinking);
		}

		public virtual void SetTargetBlinking(bool blinking)
		{
			SetMaterial(MaterialType.TargetHightLighted, blinking);
		}

		/// <summary>
		/// Turns the red blink on now; BlinkingRun turns it off after time seconds. A new call
		/// restarts the timer.
		/// </summary>
		public void Blink(float time)
		{
			SetMaterial(MaterialType.RedBlink, true);
			_blinkTime = time;
		}

		/// <summary>
		/// Blinks only for hits from a skill, where skillLevelID is non-zero, whose magic row has
		/// is_blink set; the level id is reduced to the base id to find that row.
		/// </summary>
		protected void Blink(DamageEvent e)
		{
			if (e.skillLevelID != 0)//子弹有技能id 技能选择flash
			{
				uint baseID = DataManager.LevelID2BaseID(e.skillLevelID);
				uint magicID = DataManager.skill_base[baseID].magic_id;
				if (DataManager.skill_magic[magicID].is_blink)
				{
					Blink(ConstTable.Bullet_Hit_Blink_Time);
				}
			}
		}

		/// <summary>
		/// Uses the same lookup chain as Blink(DamageEvent), but keyed on is_plane_shake.
		/// </summary>
		protected void Shake(DamageEvent e)
		{
			if (e.skillLevelID != 0)
			{
				uint baseID = DataManager.LevelID2BaseID(e.skillLevelID);
				uint magicID = DataManager.skill_base[baseID].magic_id;
				if (DataManager.skill_magic[magicID].is_plane_shake)
				{
					Blink(ConstTable.Bullet_Hit_Blink_Time);
				}
			}
		}

		/// <summary>
		/// Sums the HP lost in entries newer than startTime and no older than lastTime seconds
		/// before now. It walks from the newest entry and stops at the first one that fails either
		/// test, relying on time order. With hits at 10, 12 and 14, now at 15, startTime 11 and
		/// lastTime 4, it sums the hits at 14 and 12.
		/// </summary>
		public uint GetAllDamagesOfLastTime(float startTime, float lastTime)
		{
			if (_damageList != null)
			{
				uint damageSum = 0;
				int count = _damageList.Count;
				float curTime = Time.fixedTime;
				for (int i = count - 1; i >= 0; i--)
				{
					KeyValuePair<float, uint> cur = _damageList[ i ];
					if (cur.Key > startTime)
					{
						if (curTime - _damageList[i].Key <= lastTime)
						{
							damageSum += _damageList[i].Value;
							continue;
						}
					}
					break;
				}
				return damageSum;
			}
			return 0;
		}

		public void TriggerSkillEffect(string strEffect, uint skillid)
		{
			TriggerSkillEffect(strEffect,skillid, Vector3.zero);
		}

		/// <summary>
		/// strEffect lists type_bufferid_chance entries separated by ','. For example, "1_305_40"
		/// queues a SkillBufferEvent for buffer 305 with a 40% chance on a 1–99 roll. Entries
		/// without three parts are skipped, and nothing is queued outside an AttackScene.
		/// </summary>
		public void TriggerSkillEffect(string strEffect, uint skillid, Vector3 pos)
		{
			if (strEffect != string.Empty)
			{
				string[] arr = strEffect.Split(',');
				foreach (string str in arr)
				{
					if (str != string.Empty)
					{
						string[] effectInfo = str.Split('_');
						if (effectInfo.Length == 3)
						{
							int randNum = UnityEngine.Random.Range(1, 100);
							if (randNum <= Convert.ToInt32(effectInfo[2]))
							{
								AttackScene scene = GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as AttackScene;
								if (scene != null)
								{
									SkillBufferEvent eve = scene.NewEvent<SkillBufferEvent>();
									eve.unit = this;
									eve.bufferType = (HitEffectType)Convert.ToInt32(effectInfo[0]);
									eve.bufferid = Convert.ToUInt32(effectInfo[1]);
									eve.bufferPos = pos;
									eve.skillid = skillid;
									scene.AddEvent(eve);
								}
							}
						}
					}
				}
			}
		}
		
		protected virtual void OnHurtEffect(DamageEvent e)
		{
			 
		}

		//克制系数
		protected void LoadRestraintCoefficient(string restraintInfo, Dictionary<uint, float> info)
		{
			// Parses id-coefficient pairs separated by ';', such as "2-1.5;3-0.8", into info.
			// Dictionary.Add throws on a repeated id or on an id already in info.
			if (restraintInfo != string.Empty)
			{
				string[] arr = restraintInfo.Split(';');
				foreach (string str in arr)
				{
					if (str != string.Empty)
					{
						string[] curRetraint = str.Split('-');
						if (curRetraint.Length == 2)
						{
							info.Add(Convert.ToUInt32(curRetraint[0]), Convert.ToSingle(curRetraint[1], CultureInfo.InvariantCulture));
						}
					}
				}
			}
		}

		/// <summary>
		/// Multiplier this unit applies as attacker against unit in Hurt; 1 leaves damage
		/// unchanged.
		/// </summary>
		public virtual float GetRestraintCoefficient(DamageUnit unit)
		{
			return 1.0f;
		}

		public virtual void OnHurtFinish(DamageEvent e, float hp)
		{

		}

		/// <summary>
		/// Resolves one damage event on this unit and returns the HP actually lost.
		/// </summary>
		public float Hurt(DamageEvent e)
		{
			float restraintCoe = 1.0f;
			if (e.attackTarget) 
			{
				restraintCoe = e.attackTarget.GetRestraintCoefficient(this);
			}
			
			int restraintDemage = (int)((restraintCoe) * e.damage);
			
			uint penetrating = e.penetrating;
			// GetDefence and penetrating are both unsigned. When penetrating is larger, the
			// difference wraps and, in an unchecked context, the int cast yields a negative
			// number, so the defence formula is skipped. Example: damage 200, coefficient 1.5 and
			// defence 50 give 1.5 * 200 * 100 / 150 = 200.
			int defence = (int)(GetDefence() - penetrating);
			if (defence > 0)
			{
				restraintDemage = (int)((restraintCoe) * (e.damage * 100.0f / (100.0f + defence)));
			}
			
			// Flat and percent reduction are both taken from the post-defence value: 200 with
			// DamageReduction 10 and DamageReductionPer 20 gives 200 - (10 + 40) = 150.
			restraintDemage = (int)(restraintDemage - (DamageReduction + restraintDemage * DamageReductionPer * 0.01f));
			
			//--------------这部分是吸血
			int dtValue;
			// The drain pool absorbs damage first. A pool of 100 against 150 drops to 0 and lets
			// 50 through; a pool of 300 drops to 150 and lets nothing through. Reaching 0 also
			// clears the pool's buffer through the DamageDrain setter.
			if (DamageDrain > 0)
			{
				dtValue = DamageDrain - restraintDemage;
				if (dtValue >= 0)
				{
					DamageDrain = dtValue;
					restraintDemage = 0;
				}
				else
				{
					DamageDrain = 0;
					restraintDemage =  - dtValue;
				}
			}
			restraintDemage = Mathf.Max(0, restraintDemage);
			//-----------------

			float oldHP = HP;
			// Clamping at 0 keeps overkill out of dtHP: 150 damage on 100 HP records 100.
			HP = Mathf.Clamp(HP - restraintDemage, 0, HP);
			float dtHP = oldHP - HP;
			// A hit that costs no HP does nothing further: no history entry, no hurt callbacks and
			// no death check.
			if (dtHP > 0)
			{
				if (!hasTriggerLowHP && (float)HP / (float)MaxHP <= ConstTable.HPWarningPer)
				{
					PullUnitTrigger(TriggerItemType.LowHP);
					hasTriggerLowHP = true;
				}
				
				if (_damageList == null)
				{
					_damageList = new List<KeyValuePair<float, uint>>();
				}
				if (dtHP > 0)
				{
					_damageList.Add(new KeyValuePair<float, uint>(Time.fixedTime, (uint)dtHP));
				}
				OnHurt(dtHP);
				OnHurtEffect(e);
				// Killer is set before Kill so that OnDie and the scene can read it; OnHurtFinish
				// still runs after death.
				if (HP == 0)
				{
					Killer = e.attackTarget;
					Kill();
				}
				OnHurtFinish(e, dtHP);
			}
			return dtHP;
		}
		
		/// <summary>
		/// Closes the Lua side of the header and drops the reference; a header without a luaBridge
		/// is kept.
		/// </summary>
		public void CloseHeader()
		{
			if (BattleHeader != null && BattleHeader.luaBridge != null)
			{
				BattleHeader.luaBridge.close();
				BattleHeader = null;
			}
		}

		/// <summary>
		/// The header is closed and Lua notified before the base removal.
		/// </summary>
		protected override void OnRemove()
		{
			CloseHeader();
			SceneUnitLuaBridge.Invoke(this, "OnRemove");
			base.OnRemove();
		}
		
		/// <summary>
		/// Clears every active buffer before Lua's OnDie runs.
		/// </summary>
		public virtual void OnDie()
		{
			ClearAllBuffer();
			SceneUnitLuaBridge.Invoke(this, "OnDie");
		}

		public virtual void OnHurt(float dtHP)
		{
			
		}

		/// <summary>
		/// Cross-fades to the named clip at the current GetAnimSpeed and returns the clip's length
		/// in seconds, not divided by that speed. Returns 0 when there is no Animation component or
		/// no clip of that name.
		/// </summary>
		public virtual float PlayAnimation(string ani, float speed = 1.0f)
		{
			if (_animation == null)
			{
				_animation = GetComponentInChildren<Animation>();
			}
			if (_animation == null)
			{
				return 0;
			}
			AnimationClip clip = _animation.GetClip(ani);
			if (clip == null)
			{
				return 0;
			}
			_animation[ani].speed = GetAnimSpeed();
			_animation.CrossFade(ani);
			return clip.length;
		}
		
		public void AddUIHeader()
		{
			SceneUnitLuaBridge.Invoke(this, "AddUIHeader");
		}

		public virtual void PlayAttackSound()
		{
			
		}

		public virtual void PlayHitSound()
		{
			
		}

		/// <summary>
		/// Parses one trigger as five '_' separated numbers in the order
		/// targetType_triggerType_condType_data_bufferid, so "1_2_0_0_305" files a buffer 305
		/// trigger under trigger type 2. Strings of any other shape are ignored, and non-numbers
		/// make Convert.ToUInt32 throw.
		/// </summary>
		protected void LoadUnitTrigger(string strEffect, uint level)
		{
			if (strEffect != string.Empty)
			{
				string[] arr = strEffect.Split('_');
				if (arr.Length == 5)
				{
					UnitTriggerItem item = new UnitTriggerItem();
					item.targetType = (TriggerTargetType)(int)Convert.ToUInt32(arr[ 0 ]);
					item.condType = ( UnitTriggerConditionType )( int )Convert.ToUInt32(arr[ 2 ]);
					item.data = Convert.ToUInt32(arr[3]);
					item.bufferid = Convert.ToUInt32(arr[4]);
					item.level = level;
					TriggerItemType triggerType = ( TriggerItemType )( int )Convert.ToUInt32(arr[ 1 ]);
					if (!UnitTrigger.ContainsKey(triggerType))
					{
						UnitTrigger.Add(triggerType, new List<UnitTriggerItem>());
					}
					UnitTrigger[triggerType].Add(item);
				}
			}
		}
		
		/// <summary>
		/// Only skills whose base row has use_type 4 contribute; their buffer field is read as a
		/// trigger string at the skill's level.
		/// </summary>
		protected void LoadUnitTrigger(List<PBCommon.skill_info> skills)
		{
			for (int i = 0; i < skills.Count; i++)
			{
				PBCommon.skill_info cur = skills[ i ];
				skill.base_item skillItem = DataManager.skill_base[DataManager.LevelID2BaseID(cur.id)];
				if (skillItem.use_type == 4)
				{
					LoadUnitTrigger(skillItem.buffer, DataManager.LevelID2Level(cur.id));
				}
			}
		}

		/// <summary>
		/// Hook called from LoadUnit, where subclasses fill UnitTrigger.
		/// </summary>
		protected virtual void LoadUnitTrigger()
		{

		}

		/// <summary>
		/// Applies one trigger's buffer to the targets its targetType names, and only inside a
		/// BattleEventScene. Team, OtherPlane and AttackTarget cases need this unit to be a
		/// BattlePlane, and the cannon cases need a BattleShip; otherwise they do nothing. The
		/// ThisTurn variants skip registering the buffer through scene.AddPlaneTeamBuffer.
		/// </summary>
		public void PullUnitTrigger(UnitTriggerItem item)
		{
			BattleEventScene scene = GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as BattleEventScene;
			if (scene != null)
			{
				BattlePlane plane = this as BattlePlane; 
				BattleShip ship = this as BattleShip;
				if (item.targetType == TriggerTargetType.Self)
				{
					SetBuffer((int)item.bufferid, (int)item.level, true);
				}
				else if (item.targetType == TriggerTargetType.SelfTeam || item.targetType == TriggerTargetType.SelfTeamThisTurn)
				{
					if (plane != null)
					{
						plane.Formation.SetBuffer((int)item.bufferid, (int)item.level, true);
						if (item.targetType == TriggerTargetType.SelfTeam)
						{
							scene.AddPlaneTeamBuffer((uint)plane.Formation.TeamID, item.bufferid, item.level);
						}
					}
				}
				else if (item.targetType == TriggerTargetType.OtherTeam || item.targetType == TriggerTargetType.OtherTeamThisTurn)
				{
					if (plane != null)
					{
						for (int i = 0; i < scene.PlaneFormations.Count; i++)
						{
							PlaneFormation curFormation = scene.PlaneFormations[ i ];
							if (curFormation.TeamID != plane.Formation.TeamID)
							{
								curFormation.SetBuffer((int)item.bufferid, (int)item.level, true);
								if (item.targetType == TriggerTargetType.OtherTeam)
								{
									scene.AddPlaneTeamBuffer((uint)curFormation.TeamID, item.bufferid, item.level);
								}
							}
						}
					}

				}
				else if (item.targetType == TriggerTargetType.AllTeam)
				{
					for (int i = 0; i < scene.PlaneFormations.Count; i++)
					{
						PlaneFormation curFormation = scene.PlaneFormations[i];
						curFormation.SetBuffer((int)item.bufferid, (int)item.level, true);
						scene.AddPlaneTeamBuffer((uint)curFormation.TeamID, item.bufferid, item.level);
					}
				}
				else if (item.targetType == TriggerTargetType.OtherPlane)
				{
					if (plane != null)
					{
						plane.Formation.SetBuffer((int)item.bufferid, (int)item.level, true);
					}
				}
				else if (item.targetType == TriggerTargetType.AllPlane)
				{
					for (int i = 0; i < scene.ScenePlanes.Count; i++)
					{
						BattlePlane curPlane = scene.ScenePlanes[i];
						curPlane.SetBuffer((int)item.bufferid, (int)item.level, true);
					}
				}
				else if (item.targetType == TriggerTargetType.AllShip || item.targetType == TriggerTargetType.AllNotAirship)
				{
					for (int i = 0; i < scene.SceneShips.Count; i++)
					{
						BattleShip curShip = scene.SceneShips[i];
						// AllNotAirship leaves out ships whose ModelData.type is 1.
						if (item.targetType == TriggerTargetType.AllShip || curShip.ModelData.type != 1)
						{
							curShip.SetBuffer((int)item.bufferid, (int)item.level, true);
						}
					}
				}
				else if (item.targetType == TriggerTargetType.AirShip)
				{
					AircraftCarrier air = scene.GetAirCraftCarrier();
					if (air != null)
					{
						air.SetBuffer((int)item.bufferid, (int)item.level, true);
					}
				}
				else if (item.targetType == TriggerTargetType.AttackTarget)
				{
					if (plane != null)
					{
						// Buffs the formation's target ship and every cannon on it.
						BattleShip targetShip = plane.Formation.TargetShip;
						if (targetShip != null)
						{
							targetShip.SetBuffer((int)item.bufferid, (int)item.level, true);
							for (int i = 0; i < targetShip.AllCannon.Count; i++)
							{
								Cannon cur = targetShip.AllCannon[i];
								cur.SetBuffer((int)item.bufferid, (int)item.level, true);
							}
						}
					}
				}
				else if (item.targetType == TriggerTargetType.AllCannon)
				{
					if (ship != null)
					{
						for (int i = 0; i < ship.AllCannon.Count; i++)
						{
							Cannon cur = ship.AllCannon[i];
							cur.SetBuffer((int)item.bufferid, (int)item.level, true);
						}
					}
				}
				else if (item.targetType == TriggerTargetType.AllMainCannon)
				{
					for (int i = 0; ship != null && i < ship.AllCannon.Count; i++)
					{
						Cannon cur = ship.AllCannon[i];
						if (cur.IsMainCannon())
						{
							cur.SetBuffer((int)item.bufferid, (int)item.level, true);
						}
					}
				}
				else if (item.targetType == TriggerTargetType.AllSubCannon)
				{
					for (int i = 0; ship != null && i < ship.AllCannon.Count; i++)
					{
						Cannon cur = ship.AllCannon[i];
						if (!cur.IsMainCannon())
						{
							cur.SetBuffer((int)item.bufferid, (int)item.level, true);
						}
					}
				}
			}
		}

		/// <summary>
		/// Goes through the triggers registered for itemType. A Random condition rolls 1–99 against
		/// data, and an AttackTarget condition needs this plane's target ship type to equal data.
		/// When bEvent is true, the trigger is queued on the AttackScene as a UnitTriggerEvent
		/// instead of being applied at once; a passing Random condition sets bEvent.
		/// </summary>
		public void PullUnitTrigger(TriggerItemType itemType, bool bEvent = false)
		{
			if (UnitTrigger.ContainsKey(itemType))
			{
				BattlePlane plane = this as BattlePlane;
				AttackScene scene = GalvaTra.UnityAllSceneSingleton<SceneManager>.Instance.CurrentScene as AttackScene;
				List<UnitTriggerItem> itemList = UnitTrigger[itemType];
				for (int i = 0; i < itemList.Count; i++)
				{
					UnitTriggerItem item = itemList[i];
					if (item.condType == UnitTriggerConditionType.Random)
					{
						if (scene == null || UnityEngine.Random.Range(1, 100) > item.data)
						{
							return;
						}
						bEvent = true;
					}
					else if (item.condType == UnitTriggerConditionType.AttackTarget)
					{
						if (plane == null || plane.Formation.TargetShip == null || plane.Formation.TargetShip.ModelData.type != item.data)
						{
							return;
						}
					}

					if (bEvent)
					{
						if (scene)
						{
							UnitTriggerEvent unitTriggerEvent = scene.NewEvent<UnitTriggerEvent>();
							unitTriggerEvent.unit = this;
							unitTriggerEvent.targetType = item.targetType;
							unitTriggerEvent.bufferid = item.bufferid;
							unitTriggerEvent.level = item.level;
							scene.AddEvent(unitTriggerEvent);
						}
					}
					else
					{
						PullUnitTrigger(item);
					}
				}
			}
		}
	}
