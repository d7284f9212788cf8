/*
 * Central game singleton that starts the subsystems, connects to the game server and feeds
 * incoming packets back into the game. On startup OnInit creates the managers, builds the
 * NetConnector, registers the protocol handlers and exposes key singletons to Lua; FixedUpdate
 * then dispatches queued network messages each physics step. Login runs in two stages: an HTTP
 * token request plus a server-list download, then LoginGameServer connects to the zone that
 * CurZoneId selected. Socket errors drive a counted reconnect loop that ends in a logout flow once
 * the limit is used up. CalcFightHash sums configuration values for a fight, and OnTerminate tears
 * everything down in order.
 */
using System;
using PBPing;
using UnityEngine;
using PBCommon;
using PBAttack;
using System.Collections;
using System.Collections.Generic;
using GalvaTra;
using System.Net.Sockets;
using System.Net;
using System.Text;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core;
using DG.Tweening.Plugins.Options;
using PBMap;
using PBShip;
using System.Security.Cryptography;
using UnityEngine.UI;
using PBChat;
using UnityEngine.SocialPlatforms;
using LuaInterface;

public class GameManager : UnityAllSceneSingleton<GameManager>
{
	public LuaScriptMgr LuaMgr;
    /// <summary>
    /// Created once in OnInit and only closed and disabled in OnTerminate, so the NetConnector
    /// property stays non-null for the life of the singleton.
    /// </summary>
    NetConnector _NetConnetor;

    /// <summary>
    /// Counts consecutive socket failures: zero means a normal connection, 1 to MaxReConnectCount
    /// means retries are under way, and a value at or above the maximum makes the next error start
    /// the logout flow.
    /// </summary>
    uint _reConnectCount = 0;
	/// <summary>
	/// The in-flight HTTP login request, shared between RequestQuickLogin and its TimeOut
	/// coroutine; whichever finishes first clears or consumes it.
	/// </summary>
	WWW _wwwLogin;

	public MapCommonHandler MapHandler;
	public FightCommonHandler FightHandler;

	bool _GameDataOk = false;

	public Boolean _GameStarted = false;

    private GameState _GameState = GameState.GameStartup;

	#region login loadlevel
	bool _isAppFirstRun = false;
	#endregion


    /// <summary>
    /// Pairs the last server timestamp with the local clock at the moment it arrived, so SystemTime
    /// can estimate the server time without asking the server again.
    /// </summary>
    private SystemTimeInfo _sysTimeInfo = new SystemTimeInfo();

    /// <summary>
    /// Sends through the connector when one exists and then always calls OnSend, which may queue a
    /// follow-up message for some request types.
    /// </summary>
    public static void SendCommand(object obj, bool self = false)
    {
        if (UnityAllSceneSingleton<GameManager>.Instance.NetConnector != null)
            UnityAllSceneSingleton<GameManager>.Instance.NetConnector.Send(obj, self);
        UnityAllSceneSingleton<GameManager>.Instance.OnSend(obj);
    }

    public bool IsReConnect
    {
        get
        {
            // True while any reconnect attempt is counted, including after DontReconnect pins the
            // count at its maximum.
            return _reConnectCount != 0;
        }
    }

	public void ResetConnectCount()
	{
		_reConnectCount = 0;
	}
    public void DontReconnect()
    {
        // Pins the counter at the limit, so the next socket error goes to OnLoginOut instead of
        // retrying.
        _reConnectCount = ConstTable.MaxReConnectCount;
    }
	public NetConnector NetConnector
	{
		get
		{
			return _NetConnetor;
		}
	}
    /// <summary>
    /// Polynomial string hash with uint wrap-around, built as res = res * 16777619 + char. For
    /// "ab": 0*h+97 = 97, then 97*16777619+98 = 1627429141.
    /// </summary>
    private uint hashStr(string sep)
    {
        uint h = 16777619;
        uint res = 0;
        for (int i = 0; i < sep.Length; i++)
        {
            res = res * h + sep[i];
        }
        return res;
    }
    private uint hashFloat(float v)
    {
        // Reduces a float to hundredths and truncates toward zero, so 1.25 gives 125 and 0.333
        // gives 33; differences below 0.01 are lost.
        return (uint)(v * 100);
    }

    public System.Object GameCenterLocalUser()
    {
        // Returned as object so Lua can hold the platform's local social user without a typed
        // binding.
        return Social.localUser;
    }

    public void LoginGameCenter()
    {
        // Authentication completes asynchronously; the callback reports the result to Lua with
        // true or false and logs the user details on success.
        Social.localUser.Authenticate((bool bSuccess) =>
        {
            if (bSuccess)
            {
                Debug.Log("Social.localUser.Authenticat success!");
                string strDebug = "Username: " + Social.localUser.userName +
                                  "\nUser ID: " + Social.localUser.id +
                                  "\nIsUnderage: " + Social.localUser.underage;
                Debug.Log(strDebug);
                LuaBridge.Invoke("OnLoginGameCenter", true);
            }
            else
            {
                Debug.Log("Social.localUser.Authenticat fail!");
                LuaBridge.Invoke("OnLoginGameCenter", false);
            }
        });
    }

    /// <summary>
    /// Adds the base skill's energy, target and range figures to the level row's cooldowns, damage
    /// and penetration. Either table may lack the id; a missing row simply adds nothing.
    /// </summary>
    private uint hashSkill(UInt32 skillid)
    {
        uint res = 0;
        skill.base_item skillbase = DataManager.GetSkillBaseByLevelID(skillid);
        if(skillbase != null)
        {
            res += skillbase.need_energy;
            res += skillbase.max_damage_target;
            res += skillbase.damage_range;
        }
        if (DataManager.skill_levelup.ContainsKey(skillid))
        {
            skill.levelup_item skilllevel = DataManager.skill_levelup[skillid];
            res += hashFloat(skilllevel.inner_cd);
            res += hashFloat(skilllevel.cd);
            res += skilllevel.damage;
            res += skilllevel.attribute_plus;
            res += skilllevel.penetrating;
        }
        return res;
    }

    /// <summary>
    /// Sums the hpAdd bonus of each tech id, giving 0 for a null list; every id is read with a
    /// direct table lookup, so it must exist in guildtech_levelup_items.
    /// </summary>
    private uint CalcFightHash(List<uint> TecIds)//君主科技hash
    {
        uint res = 0;
        if (TecIds != null)
        {
            for (int i = 0; i < TecIds.Count; i++)
            {
                res += DataManager.guildtech_levelup_items[TecIds[i]].hpAdd;
            }
        }
        return res;
    }
    /// <summary>
    /// The model and level rows are read by direct lookup, while skills and guns are added only
    /// when present. Model restraint text, level stats, each skill's hash and each known gun's
    /// stats all go into one uint sum.
    /// </summary>
    private uint CalcShipHash(ship_info ship)
    {
        uint res = 0;
        battleship.ship_model_item shipinfo = DataManager.battleship_ship_model[DataManager.LevelID2BaseID(ship.id)];
        if (shipinfo != null)
        {
            res += hashStr(shipinfo.restraint_infos);
        }
        battleship.model_levelup_item shiplevel = DataManager.battleship_model_levelup[ship.id];
        if(shiplevel != null)
        {
            res += shiplevel.hp;
            res += shiplevel.def;
            res += shiplevel.energy_reward;
            res += shiplevel.energy_init;
        }
        if(ship.skillInfos != null)
        {
            foreach(skill_info skillinfo in ship.skillInfos)
            {
                res += hashSkill(skillinfo.id);
            }
        }
        List<maingun_info> guns = ship.mainguns;
        if (guns != null)
        {
            for (int i = 0; i < guns.Count; i++)
            {
                maingun_info gun = guns[i];
                if (DataManager.artillery_levelup.ContainsKey(gun.gunid))
                {
                    artillery.model_levelup_item gunlevel = DataManager.artillery_levelup[gun.gunid];
                    res += gunlevel.hp;
                    res += gunlevel.def;
                    res += gunlevel.range;
                    res += gunlevel.skill_level_id;
                    res += gunlevel.damage;
                    res += gunlevel.penetrating;
                    res += gunlevel.energy_reward;
                    res += hashFloat(gunlevel.hurt_ship_when_die);
                }

            }
        }
        return res;
    }
  
  
    /// <summary>
    /// Fingerprints the configuration that decides the pending fight by adding uint values, which
    /// wrap silently. Because the values are summed, the order of ships, hangars or table entries
    /// does not change the result. With no attack_info from MapHandler the result is 0.
    /// </summary>
    public uint CalcFightHash()
	{
        uint res = 0;
		lookup_ack attackinfo = MapHandler.attack_info;
		if (attackinfo != null)
		{
            res += CalcFightHash(attackinfo.attacker_teckids);
			res += CalcFightHash(attackinfo.defencer_teckids);
            // Every buffer and buffer-effect row in the tables is included, not just those used by
            // this fight, so any change to those tables changes the hash.
            foreach(var dic in DataManager.skill_buffer)
            {
                skill.buffer_item bufferinfo = dic.Value;
                res += hashStr(bufferinfo.effect);
                res += hashFloat(bufferinfo.interval);
                res += hashFloat(bufferinfo.duration);
                res += bufferinfo.max_overlap_time;
            }
            foreach(var dic in DataManager.skill_buffer_effect)
            {
                skill.buffer_effect_item bufferinfo = dic.Value;
                res += hashStr(bufferinfo.value);
            }
            
            
            home_info myhome = MainCharacter.Instance.MyHomeInfo;
            if (myhome != null && myhome.airship != null)
            {
                List<hangar_info> hangars = myhome.airship.hangars;
                if(hangars != null)
                {
                    for (int i = 0; i < hangars.Count; i++)
                    {
                        hangar_info hangarinfo = hangars[i];
                        // Only hangars with fire == 0 count, so planes already sent out are left
                        // out of the sum.
                        if (hangarinfo.fire == 0)  // 未出击的机甲
                        {
                            if (DataManager.plane_levelup.ContainsKey(hangarinfo.planeId))
                            {
                                plane.levelup_item add_plane = DataManager.plane_levelup[hangarinfo.planeId];
                                res += add_plane.hp;
                                res += add_plane.def;
                                res += add_plane.damage;
                                res += add_plane.penetrating;
                                unlockPlaneInfo unlockPlane = MainCharacter.Instance.GetUnLockPlaneInfo(hangarinfo.planeId);
                                if (unlockPlane != null)
                                {
                                    if (unlockPlane.skillInfos != null)
                                    {
                                        for (int j = 0; j < unlockPlane.skillInfos.Count; j++)
                                        {
                                            res += hashSkill(unlockPlane.skillInfos[j].id);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Both the target's own ships and its oships entries are hashed the same way through
            // CalcShipHash.
            List<ship_info> ships = attackinfo.target.ships;
            if (ships != null)
            {
                for (int i = 0; i < ships.Count; i++)
                {
                    res += CalcShipHash(ships[i]);
                }
            }
            List<ship_other_info> oships = attackinfo.target.oships;
            if(oships != null)
            {
                for (int i = 0; i < oships.Count; i++)
                {
                    res += CalcShipHash(oships[i].ship);
                }
            }
		}
        return res;
	}

    public void SaveSysTimeInfo(uint sys_time)
    {
        _sysTimeInfo.recv_system_time = sys_time;
        _sysTimeInfo.recv_client_time = System.DateTime.Now;
    }

    public uint SystemTime
    {
        get
        {
            // Adds the elapsed local seconds, rounded to the nearest whole second by flooring
            // after +0.5. Example: server time 1000 and 2.6 s elapsed give floor(3.1) = 3, so
            // 1003.
            int sec = Mathf.FloorToInt((float)(System.DateTime.Now - _sysTimeInfo.recv_client_time).TotalSeconds + 0.5f);
            return _sysTimeInfo.recv_system_time + (uint)sec;
        }
    }

	public bool GameDataOk
	{
		get
		{
			return _GameDataOk;
		}
		set
		{
			_GameDataOk = value;
		}
	}

    Coroutine _pingCorountine;
    ZoneInfo _curZoneInfo;
    int _curzoneId;
    ServerData _curServerData;
    ServerInfo _ServerList;
    UserTokenInfo _UserTokenInfo;
    public bool ShowError = false;
	public bool FilterTest = false;
	public bool ChangeTeam = false;
	public int currectEnemyMap = 0;

    /// <summary>
    /// Runs the server-list download and the token request as parallel coroutines; neither waits
    /// for the other.
    /// </summary>
    public void QuickLogin(string url, NetEventHandler handler)
    {
        StartCoroutine(DownloadServerList());
        StartCoroutine(RequestQuickLogin(url, handler));
    }

    public void RefreshServerList()
    {
        StartCoroutine(DownloadServerList());
    }
	public IEnumerator DownloadServerList()
	{
		// Writes the list into writable storage first and then reads it back through
		// ResourcesManager, so a failed download ends the coroutine here and leaves ServerList
		// unchanged.
		yield return StartCoroutine(CopyFileFromWWWToWritable(ConstTable.PortalURL() + ConstTable.ServerListURL, ConstTable.ServerListURL));

		if(ErrorDownload)
			yield break;

       string serverListText = ResourcesManager.Instance.GetFileText(ConstTable.ServerListURL, true);

        if ((serverListText != string.Empty) && ( serverListText != null))
        {
            try
            {

                // A parse failure is logged, and ServerList keeps its previous value.
                ServerList = LitJson.JsonMapper.ToObject<ServerInfo>(serverListText);
            }
            catch (Exception ex)
            {
                DebugInfo.Instance.Log("Parse ServerListText error " + serverListText, DebugInfo.LogLevel.Error);
			}
		}
		else
		{
			DebugInfo.Instance.Log("can not Parse ServerListText null string", DebugInfo.LogLevel.Error);
		}

		yield return null;
	}

	public string GetServerNoticeTips()
	{
		string tips = string.Empty;

		if (ServerList != null)
        {
			// Any of the three Chinese language settings picks the Chinese tips, and every other
			// language picks the English ones; either falls back to the generic noticetips when
			// null. The result is empty when no list is loaded.
			if(LanguageManager.myCurrentLanguage == "ChineseSimplified" || LanguageManager.myCurrentLanguage == "Chinese" || LanguageManager.myCurrentLanguage == "ChineseTraditional")
            {
            
				tips =  ((ServerList.chineseNoticetips != null) ? ServerList.chineseNoticetips : ServerList.noticetips);
            }
			else
            {
                
                tips =  ((ServerList.englishNoticetips != null) ? ServerList.englishNoticetips : ServerList.noticetips);
            }
		}
		return tips;
	}

    /// <summary>
    /// Guarded by the stored handle, so repeated calls never start a second ping loop.
    /// </summary>
    public void StartPing()
    {
        if (_pingCorountine == null)
        {
            _pingCorountine = StartCoroutine(Ping());
        }
    }

    public void StopPing()
    {
        if (_pingCorountine != null)
        {
            StopCoroutine(_pingCorountine);
            _pingCorountine = null;
        }
    }

    /// <summary>
    /// Sends the same reused ping_req instance every 60 seconds of scaled time, so the loop stalls
    /// while timeScale is 0 after PauseGame.
    /// </summary>
    IEnumerator Ping()
    {
        while (true)
        {
            yield return new WaitForSeconds(60f);
            NetConnector.Send(cmd, false);
        }
    }

    ping_req cmd = new ping_req();

	List<int> _zoneIDs = new List<int>();

	public List<int> ZoneIDs
	{
		get{return _zoneIDs;}
	}

    public void OnSetZoneList(Dropdown dropDown)
    {
        dropDown.options.Clear();
        // Dropdown entries follow the order of servers, so an option index matches the list index.
        for (int i = 0; i < _ServerList.servers.Count; i++)
        {
            dropDown.options.Add(new Dropdown.OptionData(_ServerList.servers[i].ServerName));
        }
    }

    public ZoneInfo CurZoneInfo
    {
        get
        {
            // Lazily resolves the zone when the cache is null; GetZoneInfo can still return null
            // if no server data is selected yet.
            if (_curZoneInfo == null)
            {
                _curZoneInfo = GetZoneInfo(_curzoneId);
            }
            return _curZoneInfo;
        }
    }

    public int CurZoneId
    {
        get
        {
            return _curzoneId;
        }
        set
        {
            _curzoneId = value;
			// Resolves the zone at once so LoginGameServer, which reads the field directly, sees
			// the new zone.
			_curZoneInfo = GetZoneInfo(_curzoneId);
        }
    }

    /// <summary>
    /// Returns the zone with the given id from the current server, or the first zone when none
    /// matches. Returns null when no server is selected or it has no zones.
    /// </summary>
    public ZoneInfo GetZoneInfo(int zoneId)
    {
        ZoneInfo pInfo = null;
        if (_curServerData != null && _curServerData.Zones.Count > 0)
        {
            bool foundZone = false;
            for (int i = 0; i < _curServerData.Zones.Count; i++)
            {
                if (_curServerData.Zones[i].ZoneId == zoneId)
                {
                    pInfo = _curServerData.Zones[i];
                    foundZone = true;
                    break;
                }
            }

            if (!foundZone)
            {
                pInfo = _curServerData.Zones[0];
            }
        }
        return pInfo;
    }

    /// <summary>
    /// Also makes the matching server, or the first one as fallback, the current server. With an
    /// empty list the previous current server is returned unchanged.
    /// </summary>
    public ServerData GetServerInfo(int serverId)
    {
        if (_ServerList.servers.Count > 0)
        {
            bool foundIndex = false;
            for (int i = 0; i < _ServerList.servers.Count; i++)
            {
                if (_ServerList.servers[i].ServerId == serverId)
                {
                    _curServerData = _ServerList.servers[i];
                    foundIndex = true;
                    break;
                }
            }
            if (!foundIndex)
            {
                _curServerData = _ServerList.servers[0];
            }
        }

        return _curServerData;
    }

    public string GetHttpConnectIP(string serverName)
    {
		string server = string.Empty;
        if (_ServerList.servers.Count > 0)
        {
			switch(ConstTable.CurrentAppType())
			{
                // For these app types the first server is always chosen and serverName is ignored.
                case AppType.AT_IOS_YIJIE:
                case AppType.AT_ANDROID_FORMAL:
                case AppType.AT_IOS_FORMAL:
					_curServerData = _ServerList.servers[0];
					break;
				default:
				{
                    bool foundIndex = false;
                    for (int i = 0; i < _ServerList.servers.Count; i++)
                    {
                        if (_ServerList.servers[i].ServerName == serverName)
                        {
                            _curServerData = _ServerList.servers[i];
                            foundIndex = true;
                            break;
                        }
                    }

                    if (!foundIndex)
                    {
                        _curServerData = _ServerList.servers[0];
                    }
				}
				break;
			}

			if(_curServerData != null)
				server = _curServerData.HttpConnectIP;
        }

        return server;
    }

    public ServerData CurServerData
    {
        get
        {
            return _curServerData;
        }
        set
        {
            _curServerData = null;
        }
    }

	public ServerInfo ServerList
	{
		get{
			return _ServerList;
		}
		set{
            _ServerList = value;
		}
	}

	public UserTokenInfo TokenInfo
	{
		get{
			return _UserTokenInfo;
		}
	}

	/// <summary>
	/// If the login request is still pending after ConnectTimeOut seconds, it disposes it, reports
	/// the timeout code and clears the field so RequestQuickLogin does no further work on it.
	/// </summary>
	IEnumerator TimeOut(NetEventHandler handler)
	{
		yield return new WaitForSeconds(ConstTable.ConnectTimeOut);
		if (_wwwLogin != null)
		{
            _wwwLogin.Dispose();
			handler(_wwwLogin, new SocketException((int)e_ConnectError.e_CE_Login_TimeOut));
            _wwwLogin = null;
		}
		yield return null;
	}
    /// <summary>
    /// Hashes the ASCII bytes, so non-ASCII characters all become '?', and returns 32 uppercase hex
    /// characters.
    /// </summary>
    public string Md5Encode(string input)
    {
        MD5 md5 = MD5.Create();
        byte[] buffer = Encoding.ASCII.GetBytes(input);
        byte[] encodedBuffer = md5.ComputeHash(buffer);

        StringBuilder builder = new StringBuilder();
        for (int i = 0; i < encodedBuffer.Length; i++)
        {
            builder.Append(encodedBuffer[i].ToString("X2"));
        }
        return builder.ToString();
    }

	IEnumerator RequestQuickLogin(string http, NetEventHandler handler)
	{
		// The timeout runs as its own coroutine and is stopped once the response arrives in time.
		Coroutine timeOutC = StartCoroutine(TimeOut(handler));
		_wwwLogin = new WWW(http);
		yield return _wwwLogin;
		if (_wwwLogin != null)
		{
			if (timeOutC != null)
			{
				StopCoroutine(timeOutC);
				timeOutC = null;
			}

			if (_wwwLogin.error != null)
			{
				// Every outcome, success included, reaches the handler as a SocketException whose
				// error code carries the login result.
				handler(_wwwLogin, new SocketException((int)e_ConnectError.e_CE_Login_Error));
				yield break;
            }
			if (string.IsNullOrEmpty(_wwwLogin.text))
			{
				handler(_wwwLogin, new SocketException((int)e_ConnectError.e_CE_Login_Null_Token));
				yield break;
			}

			_UserTokenInfo = null;

			try
			{
				_UserTokenInfo = LitJson.JsonMapper.ToObject<UserTokenInfo>(_wwwLogin.text);

			if(_UserTokenInfo != null)
			{
				_zoneIDs.Clear();
				// areaids holds a JSON array whose elements are parsed as ints into _zoneIDs; the
				// list is cleared first, so it only reflects the latest token.
				if(_UserTokenInfo.areaids != string.Empty)
				{
					LitJson.JsonData ids = LitJson.JsonMapper.ToObject(_UserTokenInfo.areaids);
					for(var i = 0; i < ids.Count; ++i)
					{
						_zoneIDs.Add(int.Parse(ids[i].ToString()));
					}
				}
			}
			}
			catch 
			{
				DebugInfo.Instance.Log("Error To jason object UserTokenInfo from string", DebugInfo.LogLevel.Error);
			
			}
            Util.Log("UserTokenInfo received");
            if (_UserTokenInfo != null)
            {
                // A userid of -2 is reported with the update-in-gate code instead of success.
                if (_UserTokenInfo.userid == -2)
                {
                    handler(_wwwLogin, new SocketException((int)e_ConnectError.e_CE_Login_UpdateInGate));
                }
                else
                {
                    handler(_wwwLogin, new SocketException((int)e_ConnectError.e_CE_Login_Success));
                }
            }
            else
            {
                handler(_wwwLogin, new SocketException((int)e_ConnectError.e_CE_Login_HttpMsgError));
            }
		}
	}

    /// <summary>
    /// Needs a token from RequestQuickLogin and a zone chosen through CurZoneId; without either the
    /// handler gets an error code and no connection starts.
    /// </summary>
    public void LoginGameServer(NetEventHandler handler)
    {
        if (_UserTokenInfo != null)
        {
			// Handlers are added on each call, so repeated logins add further subscriptions to the
			// same connector events.
			NetConnector.OnConnect += handler;
            NetConnector.OnSocketError += OnSocketError;

            DebugInfo.Instance.RegisterBugly();

            UnityAllSceneSingleton<GameManager>.Instance.NetConnector.OnChat += OnChat;

            if (_curZoneInfo != null)
            {
                NetConnector.Connect(_curZoneInfo.ZoneConnectIP.ip, _curZoneInfo.ZoneConnectIP.port);
            }
            else
            {
                handler(_wwwLogin, new SocketException((int)e_ConnectError.e_CE_Server_NotAvailiable));
            }
        }
        else
        {
            handler(_wwwLogin, new SocketException((int)e_ConnectError.e_CE_No_Token));
        }
    }

	private void OnSocketError(object sender, SocketException ex)
	{
		// An error code of 0 is ignored. Otherwise pinging stops and the counter's previous value
		// is compared with the limit: the first failure reconnects at once, later ones wait
		// ReConnectInterval, and once the limit is reached the logout flow starts. Lua is notified
		// in every case.
		if (ex.ErrorCode != 0)
		{
			StopPing();
			if (_reConnectCount++ < ConstTable.MaxReConnectCount)
			{
                if(_reConnectCount == 1)
                    StartReConnect();
                else
				    Invoke("StartReConnect",ConstTable.ReConnectInterval);
			}
			else
			{
				StartCoroutine(OnLoginOut());
			}

			LuaBridge.Invoke("OnSocketError");
		}
	}

    IEnumerator OnLoginOut()
    {
        // Downloads the server list again before reading the zone, so its state and tip text come
        // from fresh data.
        yield return StartCoroutine(DownloadServerList());

        string tips = string.Empty;

        int state = 0;

        if (_curZoneInfo != null)
        {
            // Zone states 1 and 3 report state 1 to Lua. State 0 reports 0 and stops further
            // reconnects. A loginState of 1 in CacheInstance overrides both with 2.
            if (_curZoneInfo.State == 1 || _curZoneInfo.State == 3)
            {
                state = 1;
            }
            else if (_curZoneInfo.State == 0)
            {
                state = 0;
                DontReconnect();
            }
            tips = _curZoneInfo.TipString;
        }

        if (UnityAllSceneSingleton<CacheInstance>.Instance != null
            && UnityAllSceneSingleton<CacheInstance>.Instance.loginState == 1)
        {
            DontReconnect();
            state = 2;
        }
       

        LuaBridge.Invoke("OnLoginOut", state, tips);
    }

    private void StartReConnect()
    {
        // Skips the attempt if the connector came back on its own; otherwise Lua gets the attempt
        // number before the socket is closed and reopened.
        if (!NetConnector.Connected)
        {
            
            LuaBridge.Invoke("OnReConnect", _reConnectCount);
            NetConnector.Close();
            NetConnector.ReConnect();
        }
    }

    private bool OnChat(NetworkPacket packet)
    {
        // The chat payload is itself a serialized user_chat, so the packet is unpacked twice to
        // reach the text.
        chat_req msg = packet.UnSerialize<chat_req>(packet.RawData);
        NetworkPacket pk = new NetworkPacket(msg.chatMsg.content);
        user_chat user_msg = pk.UnSerialize<user_chat>(pk.RawData);
        /// 调试服输入命令
        /// ///Debug ShowNode "GameObject" 1
        /// ///Debug ShowError 0
        int index = user_msg.msg.IndexOf("///Debug ");
        if (index != -1)
        {
            // Skips the 9 characters of the "///Debug " marker, so "///Debug ShowError 1" yields
            // the arguments ShowError and 1 and sets ShowError to true.
            string cmd = user_msg.msg.Substring(9);

            string[] arg = cmd.Split(' ');

            if (arg[0] == ("ShowNode"))
            {
                string go_name = arg[1];
                Boolean is_active = int.Parse(arg[2]) == 1;

                GameObject go = GameObject.Find(go_name);
                go.SetActive(is_active);
            }

            if (arg[0] == ("ShowError"))
            {
                ShowError = int.Parse(arg[1]) == 1;
            }

            if (arg[0] == ("FT") ) { //过滤器测试
                FilterTest = int.Parse(arg[1]) == 1;
            }

            // Returns false for a message carrying the debug marker and true for ordinary chat.
            return false;
        }
        return true;
    }

	// 路径点数据读取完成
	public bool PathSaved
	{
		set; get;
	}

    public bool IsGameStarted()
    {
        return _GameStarted;
    }

    public GameState GetGameState()
    {
        return _GameState;
    }

    public void StartGame()
    {
        _GameStarted = true;
    }

    public void SetGameState(GameState state)
    {
        _GameState = state;
    }

    public void PauseGame()
    {
        SetGameState(GameState.GamePause);
        // A timeScale of 0 also stops FixedUpdate, which halts network message dispatch and the
        // Fixed-update tweens until time resumes.
        UnityEngine.Time.timeScale = 0.0f;
    }

    public uint GetCurrentVersion()
    {
        return DownloadService.Instance.GetCurrentVersion();
    }

    public string GetCodeVersion()
    {
        return ConstTable.CodeVersion.ToString();
    }

	/// <summary>
	/// Tears down all subsystems and objects and then reloads the Initialize scene, which starts
	/// the game setup again.
	/// </summary>
	public void ReInit()
	{
		Terminate();
		GC.Collect();

        Application.LoadLevel( "Initialize");
	}

    public void ReInitAfter()
    {
        StartCoroutine(ReInitAfterDelay());
    }

	public void SetEasyTouchAutoUpdateUI(int value)
	{
		// Any nonzero value enables auto-update, which lets Lua pass an int instead of a bool.
		bool flag = (value == 0 ? false : true);
        EasyTouch.SetAutoUpdateUI(flag);
	}


    IEnumerator ReInitAfterDelay()
    {
        // The short delay lets the calling frame finish before everything is torn down.
        yield return new WaitForSeconds(0.1f);

        ReInit();

        yield return null;
    }

	/// <summary>
	/// Creation order matters: the connector must exist before the command handlers are registered,
	/// and BindLuaInfo runs last so the singletons it publishes already exist.
	/// </summary>
	public override void OnInit()
    {
        DebugInfo.Create();

        Singleton<SystemSettings>.Create();

        MemoryDataManager.Create();

        ResourcesManager.Create();

        LanguageManager.Create();

        UIManager.Create();

        SoundManager.Create();

        DataManager.Create();

        CommonConfigManager.Create();

        NoticeManager.Create();

        // The two constructor arguments are passed through to NetConnector as they stand.
        _NetConnetor = new NetConnector(1024, 100);

        ProtoCommandDispatcher.Create();

        RegistCommandHandler();

        DownloadService.Create();

        CreateTouchSystem();

        MapManager.Create();

        MainCharacter.Create();

        MaterialManager.Create();

        PathPointManager.Create();

        DoTweenManager.Create();

        MeshCombineManager.Create();

        BindLuaInfo();

		#region dotween
		// Tweens advance on the fixed step, the same clock that dispatches network messages.
		DG.Tweening.DOTween.defaultUpdateType = DG.Tweening.UpdateType.Fixed;
		#endregion
	}

    #region lua script manager
    /// <summary>
    /// Publishes each singleton as a Lua global under a g_ name; Lua scripts reach the C# side
    /// through these names.
    /// </summary>
    private void BindLuaInfo()
    {
        LuaMgr = new LuaScriptMgr();
        IntPtr l = LuaMgr.GetL();
        LuaScriptMgr.PushObject(l, GameManager.Instance);
        LuaDLL.lua_setglobal(l, "g_GameManager");
        LuaScriptMgr.PushObject(l, ResourcesManager.Instance);
        LuaDLL.lua_setglobal(l, "g_ResourcesManager");
        LuaScriptMgr.PushObject(l, SceneManager.Instance);
        LuaDLL.lua_setglobal(l, "g_SceneManager");
        LuaScriptMgr.PushObject(l, Singleton<SystemSettings>.Instance);
        LuaDLL.lua_setglobal(l, "g_SystemSettings");
        LuaScriptMgr.PushObject(l, SoundManager.Instance);
        LuaDLL.lua_setglobal(l, "g_SoundManager");
        LuaScriptMgr.PushObject(l, NoticeManager.Instance);
        LuaDLL.lua_setglobal(l, "g_NoticeManager");
        LuaScriptMgr.PushObject(l, MainCharacter.Instance);
        LuaDLL.lua_setglobal(l, "g_MainCharacter");
        LuaScriptMgr.PushObject(l, DoTweenManager.Instance);
        LuaDLL.lua_setglobal(l, "g_DoTweenManager");
        LuaScriptMgr.PushObject(l, LanguageManager.Instance);
        LuaDLL.lua_setglobal(l, "g_LanguageManager");
    }
    #endregion

    private void CreateTouchSystem()
    {
        GameObject easyTouchGO = new GameObject("EasyTouch");
        easyTouchGO.AddComponent<EasyTouch>();
		if (Application.isPlaying)
		{
			// DontDestroyOnLoad is only valid in play mode, hence the check.
			DontDestroyOnLoad(easyTouchGO);
		}

        TouchDispatcher.Create();
    }

    private void RegistCommandHandler()
    {
        ProtoCommandDispatcher.Instance.AddCommandHandle<CommandCommandHandler>();
        ProtoCommandDispatcher.Instance.AddCommandHandle<LoginCommonHandler>();
        ProtoCommandDispatcher.Instance.AddCommandHandle<ShipCommonHandler>();
        ProtoCommandDispatcher.Instance.AddCommandHandle<PlaneCommonHandler>();
        ProtoCommandDispatcher.Instance.AddCommandHandle<UserCommonHandler>();
				
        // The fight and map handlers are kept in fields because CalcFightHash reads
        // MapHandler.attack_info directly.
        FightHandler = ProtoCommandDispatcher.Instance.AddCommandHandle<FightCommonHandler>();
        MapHandler = ProtoCommandDispatcher.Instance.AddCommandHandle<MapCommonHandler>();
		
        ProtoCommandDispatcher.Instance.AddCommandHandle<GuildCommonHandler>();
    }

    void FixedUpdate()
    {
        // Received messages are processed on the physics tick rather than per rendered frame.
        if (_NetConnetor != null)
            _NetConnetor.DispactchMessage();
    }

    protected override void OnAppQuit()
    {
        Terminate();
    }

    public override void OnTerminate()
    {
        if (CommonSdk.Instance != null)
            CommonSdk.Instance.Terminate();

        if (_NetConnetor != null)
        {
            // Unsubscribes before closing, so the close cannot start the reconnect logic.
            _NetConnetor.OnSocketError -= new NetEventHandler(OnSocketError);
            _NetConnetor.Close();
            _NetConnetor.Enable = false;
        }

        DG.Tweening.DOTween.Clear(true);

        // Lua panels are told to shut down before the Lua state is destroyed on the next line;
        // after that point no Lua call can succeed.
        LuaBridge.Invoke("PanelManagerInvok", "OnTerminate");


        LuaMgr.Destroy();

        if (SceneManager.Instance != null)
            SceneManager.Instance.Terminate();

        if (MemoryDataManager.Instance != null)
            MemoryDataManager.Instance.Terminate();

        if (ResourcesManager.Instance != null)
            ResourcesManager.Instance.Terminate();

        if (UIManager.Instance != null)
            UIManager.Instance.Terminate();

        if (SoundManager.Instance != null)
            SoundManager.Instance.Terminate();

        if (DataManager.Instance != null)
            DataManager.Instance.Terminate();

        if (CommonConfigManager.Instance != null)
            CommonConfigManager.Instance.Terminate();

        if (NoticeManager.Instance != null)
            NoticeManager.Instance.Terminate();
		

        if (ProtoCommandDispatcher.Instance != null)
            ProtoCommandDispatcher.Instance.Terminate();

        if (DownloadService.Instance != null)
            DownloadService.Instance.Terminate();

        if (DebugInfo.Instance != null)
            DebugInfo.Instance.Terminate();

        if (MapManager.Instance != null)
            MapManager.Instance.Terminate();

        if (PathPointManager.Instance != null)
            PathPointManager.Instance.Terminate();

        if (MainCharacter.Instance != null)
            MainCharacter.Instance.Terminate();

		if (Singleton<SystemSettings>.Instance != null)
			Singleton<SystemSettings>.Instance.Terminate();
		
        if (MaterialManager.Instance != null)
            MaterialManager.Instance.Terminate();

		if (DoTweenManager.Instance != null)
			DoTweenManager.Instance.Terminate();

        if (LanguageManager.Instance != null)
            LanguageManager.Instance.Terminate();

        if (MeshCombineManager.Instance != null)
            MeshCombineManager.Instance.Terminate();

        if (GPAUnityHelper.Instance != null)
            GPAUnityHelper.Instance.Terminate();

        // Destroys the GameObject of every Transform in the scene, including this manager's own,
        // with asset destruction allowed. Unused assets are then unloaded and memory collected.
        Transform[] allTM = FindObjectsOfType(typeof(Transform)) as Transform[]; if (allTM != null)

            for (int i = 0; i < allTM.Length; i++)
            {
                if (allTM[i] && allTM[i].gameObject)
                {
                    GameObject.DestroyImmediate(allTM[i].gameObject, true);
                }
            }

        SceneBase.ClearCacheScene();
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }

    public override void OnDestroy()
    {
    }

    public void OnSend(object obj)
    {
        string objtype = obj.GetType().ToString();
        // After a req_user_game_content request, a locally stored scene_load_data file is
        // deserialized with protobuf and sent as well.
        if (objtype == "PBAttack.req_user_game_content")
        {
            byte[] data = ResourcesManager.Instance.GetFileData(ConstTable.TempUserGameContentFile);
            scene_load_data scenedata = ProtoBuf.Serializer.Deserialize<scene_load_data>(new System.IO.MemoryStream(data));
            GameManager.Instance.NetConnector.Send(scenedata, true);
        }
    }

    #region update new login scene

    // 检查是否为软件首次启动
    public void CheckAppFirstRun()
	{
		// The app counts as first run when the version file is absent from writable storage.
		string exeVersionFile = ResourcesManager.Instance.WriteablePath + ConstTable.VersionFile;
		_isAppFirstRun = !System.IO.File.Exists(exeVersionFile);
	}

    public bool IsAppFirstRun()
    {
        return _isAppFirstRun;
    }
	#endregion

	#region Common Download and File Operation
    /// <summary>
    /// Shared by every CopyFileFromWWWToWritable call and reset at its start, so they describe only
    /// the most recent copy.
    /// </summary>
    public bool WriteError = false;
    public bool ErrorDownload = false;
    
    public IEnumerator CopyFileFromWWWToWritable(string srcPath, string destPath)
    {
        WriteError = false;
        ErrorDownload = false;
        WWW p = new WWW(srcPath);

        yield return p;


        byte[] srcData = p.bytes;
        // An empty or missing download sets only ErrorDownload; a failed write sets both flags.
        if (srcData != null && srcData.Length > 0)
        {
			string versionDestFile = ResourcesManager.Instance.WriteablePath + destPath;
			if (System.IO.File.Exists(versionDestFile))
			{
				System.IO.File.Delete(versionDestFile);
			}
            int idx = destPath.LastIndexOf("/");
            // When destPath contains a folder part, the folder is created under the writable path
            // before writing.
            if (idx != -1)
            {
                string dir = ResourcesManager.Instance.WriteablePath + destPath.Substring(0, idx);
                if (!System.IO.Directory.Exists(dir))
                {
                    HelperTool.CreateFolder(ResourcesManager.Instance.WriteablePath,destPath);
                }

            }
            try
            {
                System.IO.FileStream fs = new System.IO.FileStream(versionDestFile, System.IO.FileMode.Create);
                fs.Write(srcData, 0, srcData.Length);
                fs.Close();
                fs.Dispose();
            }
            catch
            {
                ErrorDownload = true;
                WriteError = true;
            }

        }
        else
        {
            ErrorDownload = true;
        }
        srcData = null;
        p.Dispose();
    }

    #endregion




	#region Get Extenal IP Address
    /// <summary>
    /// Returns the first IPv4 address of the local host name, or an empty string if there is none.
    /// </summary>
    public string GetAddressIP()
    {
        string AddressIP = string.Empty;
        string AddressHostName = Dns.GetHostName();
        IPAddress[] ipaddress = Dns.GetHostEntry(AddressHostName).AddressList;
        if (ipaddress.Length > 0)
        {
            for (int i = 0; i < ipaddress.Length; i++)
            {
                if (ipaddress[i].AddressFamily == AddressFamily.InterNetwork)
                {
                    AddressIP = ipaddress[i].ToString();
                    break;
                }
            }
        }

        return AddressIP;
    }

	// 3322.org是一个中立通用的免费网络服务组织
	private string GetExtenalIpAddress_0()
	{
		string url = "http://www.3322.org/dyndns/getip";

		string ipAddress = string.Empty;
		WebClient webClient = new WebClient();
		webClient.Encoding = System.Text.Encoding.Default;
		string result = webClient.DownloadString(url);
		webClient.Dispose();
		
		ipAddress = result;
		return ipAddress;
	}

	/// <summary>
	/// Asks the primary service for the external address and falls back to the second service only
	/// when the answer is empty.
	/// </summary>
	public string GetExtenalIpAddress()
	{
		string url = "http://users.example:8100/test/getNameByOtherIp";
		string ipAddress = string.Empty;
		WebClient webClient = new WebClient();
		webClient.Encoding = System.Text.Encoding.Default;
		string result = webClient.DownloadString(url);
		webClient.Dispose();
		
		if (!result.Equals(string.Empty))
		{
			ipAddress = result;
		}
		else
		{
			ipAddress = GetExtenalIpAddress_0();
		}
		
		return ipAddress;
	}

	private string GetExtenalIpAddressNew(string url = "")
	{
		string ipAddress = string.Empty;
		if (url.Equals(string.Empty))
		{
			url = "http://users.example:8100/test/getNameByOtherIp";
		}
		WebRequest request = System.Net.WebRequest.Create(url);
		System.IO.Stream s = request.GetResponse().GetResponseStream();
		System.IO.StreamReader sr = new System.IO.StreamReader(s, Encoding.Default);
		string ip = sr.ReadToEnd();
		sr.Close();
		s.Close();
		
		// Recurses at most once, because the fallback service's own URL is excluded from a second
		// retry; an empty answer from both yields an empty string.
		if (!ip.Equals(string.Empty))
		{
			ipAddress = ip;
		}
		else if (!url.Equals("http://www.3322.org/dyndns/getip"))
		{
			ipAddress = GetExtenalIpAddressNew("http://www.3322.org/dyndns/getip");
		}
		
		return ipAddress;
	}
	#endregion

	public bool CheckWhiteList(string accountName)
	{
		bool whiteFlag = false;
		if (_ServerList != null)
		{
			// The blocking external-IP request is made only when the whitelist has IP entries; the
			// account name is checked only if the IP does not match and a name was given.
			if (_ServerList.whitelist.Ips.Count > 0)
			{
				string Ip = GetExtenalIpAddressNew();
				for (var i = 0; i < _ServerList.whitelist.Ips.Count; ++i)
				{
					string whiteIp = _ServerList.whitelist.Ips[i];
					if (Ip == whiteIp)
					{
						whiteFlag = true;
						break;
					}
				}
			}

            if (!whiteFlag && !string.IsNullOrEmpty(accountName))
			{
				for (var i = 0; i < _ServerList.whitelist.AccountNames.Count; ++i)
				{
					string whiteName = _ServerList.whitelist.AccountNames[i];
					if (whiteName == accountName)
					{
						whiteFlag = true;
						break;
					}
				}
			}
		}
		return whiteFlag;
	}

	#region notification
	protected override void Awake()
	{
		base.Awake();
	}

	/// <summary>
	/// Builds today's date at the given hour and minute; the other overload schedules a number of
	/// seconds from now.
	/// </summary>
	public void NotificationMessage(string message, int hour, int minute, bool isRepeatDay)
    {
		var today = System.DateTime.Now;
		
		var year = today.Year;
		var mon = today.Month;
		var day = today.Day;
		
		System.DateTime newDate = new System.DateTime(year, mon, day, hour, minute, 0);
        NotificationMessage(message, newDate, isRepeatDay);
    }

	public void NotificationMessage(string message, int second)
	{
		System.DateTime newDate = System.DateTime.Now.AddSeconds(second);
		NotificationMessage(message, newDate, false);
	}
	
	protected void NotificationMessage(string message, System.DateTime newDate, bool isRepeatDay)
	{
		// Only logs the message and its target time.
		Debug.Log(string.Format("{0} ==> {1}",message,newDate));
	}

    private void OnApplicationFocus(bool paused)
    {
        LuaBridge.Invoke("OnApplicationFocus", paused);
    }

	public void CleanNotification()
	{
	}
	#endregion

    public string ToUrlEnCode (string str)
    {
        return CommonSdk.ToUrlEncode(str);
    }
}
