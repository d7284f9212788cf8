/*
 * Records a battle as a list of frame-stamped, serialized events inside a protobuf replay_info
 * message, and plays it back by handing those events to a BattleEventScene on the matching frames.
 * While recording, FixedRun advances the frame counter, PushEvent appends each event at the
 * current frame, and FinishRecord stores the final frame count. For playback, assigning
 * FightMessage (directly, from a file or from asset data) rebuilds a list of deserialized event
 * data kept index-aligned with the message's events. After that, BeginPlay resets the counters and
 * the scene drains PopEvent every frame until IsPlayEnd.
 */
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// replay用于一场战斗的录制和回放, 由于回放和战斗是使用相同的代码, 所以要对一些代码进行修改以实现replay
/// 状态机: 
///		点击跳过:			-> Null
///		战斗结束:			-> Null
///		进入下个界面: 		-> Null
///		点击replay: 		-> Play
///		战斗开始:			-> Record	
///		战斗暂停:			-> PreState
/// </summary>
public class Replay
{
	enum State
	{
		Null,
		Record,
		Play,
		Pause,
	}

	/// <summary>
	/// Used to deserialize event data and create events; when null, no playback data is built and
	/// PopEvent returns nothing.
	/// </summary>
	BattleEventScene targetScene;
	State state;
	State _pauseState;
	uint currentFrame;
	int  currentEvent;
	public PBFight.replay_info _FightMessage;
	/// <summary>
	/// Holds deserialized data for each message event at the same index, so PopEvent and
	/// NextFrameHasEvent can read _events[i] for body.events[i].
	/// </summary>
	List<object> _events = new List<object>();

	public Replay(BattleEventScene scene = null)
	{
		// Assigning through the property runs DeserializeEvent, but targetScene is still
		// unassigned here, so that call does nothing.
		FightMessage = new PBFight.replay_info();
		FightMessage.header = new PBFight.message_header();
		FightMessage.body = new PBFight.message_body();
		FightMessage.result = new PBFight.message_result();
		FightMessage.result.defencer_loss = new PBFight.message_defencer_loss();
		FightMessage.result.attacker_loss = new PBFight.message_attacker_loss();
		FightMessage.result.defencer_live = new PBFight.message_defencer_live();
		FightMessage.result.attacker_teckids = new PBFight.message_tecks();
		FightMessage.result.defencer_teckids = new PBFight.message_tecks();

		targetScene = scene;
	}

	public PBFight.replay_info FightMessage
	{
		get
		{
			return _FightMessage;
		}
		set
		{
			_FightMessage = value;
			DeserializeEvent();
		}
	}

	/// <summary>
	/// Rebuilds _events from the message; when the scene, body or event list is missing, the
	/// previous list is left unchanged.
	/// </summary>
	private void DeserializeEvent()
	{
		if (targetScene != null && 
		    _FightMessage.body != null &&
		    _FightMessage.body.events != null)
		{
			_events.Clear();

			List<PBFight.message_event> events = _FightMessage.body.events;
			for (int i = 0; i < events.Count; i++)
			{
				PBFight.message_event e = events[i];
				_events.Add(targetScene.DeserializeEvent((BattleEventType)e.type, e.data));
			}
		}
	}

   //帧数递增
	public void FixedRun()
	{
		// Frames are counted only while recording or playing, so time spent paused or idle does
		// not shift event timestamps.
		if (state != State.Null && state != State.Pause)
			currentFrame++;
	}
	public void BeginRecord()
	{
		AttackScene scene = SceneManager.Instance.CurrentScene as AttackScene;
		// Recording starts only if the current scene is an AttackScene; otherwise the state and
		// frame counter are left as they were.
		if (scene)
		{
			PBFight.message_header header = FightMessage.header;
			header.fight_start_time = GameManager.Instance.SystemTime;
			//保存战斗信息
			PBFight.message_body body = FightMessage.body;
			body.airship = scene.AirShip;
			body.ships = scene.HomeInfo;

			currentFrame = 0;
			state = State.Record;
		}
	}

	/// <summary>
	/// Only stores the frame count that IsPlayEnd later compares against; the state stays Record.
	/// </summary>
	public void FinishRecord()
	{
		FightMessage.header.frame_count = currentFrame;
	}

	public void BeginPlay()
	{
		currentFrame = 0;
		currentEvent = 0;
		state = State.Play;
	}

	public void Pause(bool bPause)
	{
		if (bPause)
		{
			_pauseState = state;
			state = State.Pause;
		}
		else
		{
			state = _pauseState;
			// Resuming also advances the frame by one.
			currentFrame++;
		}
	}

	public bool IsPlaying
	{
		get
		{
			return state == State.Play ;
		}
	}


	public void FinishPlay()
	{
		currentFrame = 0;
		currentEvent = 0;
		state = State.Null;
	}

	public bool IsPlayEnd()
	{
		// Playback ends only after the frame passes the stored count: with frame_count 100 it ends
		// at frame 101, so events stamped at frame 100 are still played.
		if (IsPlaying && currentFrame > FightMessage.header.frame_count)
		{
			return true;
		}

		return false;
	}

	public void PushEvent(BattleEvent replayEvent)
	{
		// Nothing is recorded unless the UseBulliet flag is set.
		if (MemoryDataManager.Instance.UseBulliet)
		{
			PBFight.message_event ev = new PBFight.message_event();
			ev.frame = currentFrame;
			ev.type = (uint)replayEvent.type;
			ev.data = replayEvent.Serialize();
			
			FightMessage.body.events.Add(ev);
			// Both lists grow together to keep them index-aligned; a null entry stands in when
			// there is no scene.
			_events.Add(targetScene != null ? targetScene.DeserializeEvent((BattleEventType)ev.type, ev.data) : null);
		}
	}

	/// <summary>
	/// Returns at most one event per call and advances currentEvent only on a match, so callers
	/// loop until null to drain every event of the current frame. This relies on events being
	/// stored in frame order, as PushEvent appends them.
	/// </summary>
	public BattleEvent PopEvent()
	{
		if (targetScene != null && currentEvent < FightMessage.body.events.Count)
		{
			PBFight.message_event ev = FightMessage.body.events[currentEvent];
			if (ev.frame == currentFrame)
			{
				BattleEvent e = targetScene.NewEvent(ev.type);
				e.SetData(_events[currentEvent++]);
				return e;
			}
		}

		return null;
	}

	/// <summary>
	/// Peeks without advancing currentEvent: from frame 10 with pending events at frames 11, 11 and
	/// 12, it checks both frame-11 events and stops at frame 12. It returns the first event whose
	/// type is in eList.
	/// </summary>
	public BattleEvent NextFrameHasEvent(List<BattleEventType> eList)
	{
		int query = currentEvent;
		uint nextFrame = currentFrame + 1;
		// The post-increment compares before stepping, so the event being checked is at query - 1.
		while ( query++ < FightMessage.body.events.Count)
		{
			PBFight.message_event ev = FightMessage.body.events[query - 1];
			if(ev.frame == nextFrame)
			{
				for(int i = 0; i < eList.Count; i++)
				{
					if((uint)eList[i] == ev.type)
					{
						BattleEvent e = targetScene.NewEvent(ev.type);
						e.SetData(_events[query - 1]);
						return e;
					}
				}
			}
			else
			{
				break;
			}
		}

		return null;
	}


	/// 
	/// save replay to file
	/// 
	public void SaveToFile(string strFileName)
	{
		if (MemoryDataManager.Instance.UseBulliet)
		{
			string strFullPath = ResourcesManager.Instance.WriteablePath + strFileName;
			
			MemoryStream replayms = new MemoryStream();
			ProtoBuf.Serializer.Serialize<PBFight.replay_info>(replayms, FightMessage);
			
			FileStream fs = new FileStream(strFullPath, FileMode.Create);
			// GetBuffer can return a buffer longer than the data, so only Length bytes are
			// written; FileMode.Create overwrites any existing file.
			byte[] replayBytes = replayms.GetBuffer();
			fs.Write(replayBytes, 0, (int)replayms.Length);
			fs.Close();
			
			replayms.Close();
		}
	}

	public bool LoadFromFile(string strFileName)
	{
		string strFullPath = ResourcesManager.Instance.WriteablePath + strFileName;
		if(File.Exists(strFullPath))
		{
			FileStream fs = new FileStream(strFullPath, FileMode.Open);
			// The setter rebuilds _events from the loaded message.
			FightMessage = ProtoBuf.Serializer.Deserialize<PBFight.replay_info>(fs);
			fs.Close();
			return true;
		}
		
		return false;
	}

	public void LoadFromAB(string strPath)
	{
		byte[] bytes = ResourcesManager.Instance.GetFileData(strPath);
		// Missing or empty data leaves the current message in place.
		if(bytes != null && bytes.Length > 0)
		{
			MemoryStream ms = new MemoryStream(bytes);
			FightMessage = ProtoBuf.Serializer.Deserialize<PBFight.replay_info>(ms);
			ms.Close();
		}
	}

	/// 
	/// save to server
	/// 
	public void SaveToServer()
	{
		if (GameManager.Instance != null)
		{
			PBMap.lookup_ack ack = GameManager.Instance.MapHandler.attack_info;
			if (ack != null)
			{
				// Port targets send the target's object id and icon as the team id; every other
				// target reports under the current fight id.
				if (ack.objType == PBMap.object_type.ot_port)
				{
					PBFight.port_fight_end_req req = new PBFight.port_fight_end_req();
					req.objectId = ack.objectId;
					req.teamId = ack.objIcon;
					req.result = FightMessage;
					
					GameManager.Instance.NetConnector.Send(req, false);
				}
				else
				{
					PBFight.fight_end_req req = new PBFight.fight_end_req();
					req.fightId = GameManager.Instance.MapHandler.fight.fightId;
					req.result = FightMessage;
					
					GameManager.Instance.NetConnector.Send(req, false);
				}
			}
		}	

	}

	public void SynToServer()
	{
		if (GameManager.Instance != null)
		{
			PBFight.fight_end_upload req = new PBFight.fight_end_upload();
			// Sent with fight id 0, and an empty message replaces a null one.
			req.fightId = 0;
			req.result = FightMessage == null ? new PBFight.replay_info() : FightMessage;
			GameManager.Instance.NetConnector.Send(req, false);
		}	
		
	}
}
