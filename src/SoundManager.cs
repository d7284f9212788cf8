using System.Collections.Generic;
using UnityEngine;
using GalvaTra;

/// <summary>
/// Sound ids named in code; the numbers are ids of CommonConfigManager.SoundList.
/// </summary>
public enum ESoundEffect
{
    ClickWater = 1,
    SelectShip = 2,
    LongClickMove = 3,
}

/// <summary>
/// Music and sound effects. Ids are looked up in CommonConfigManager.SoundList (type 2 sounds
/// always loop); clips load through ResourcesManager. Every effect is an AudioSource on its own
/// child object and is handed out as an int handle (0 = nothing played). One-shot effects are
/// released when their clip has ended; looping ones live until StopEffect or RemoveAllEffect.
/// </summary>
public class SoundManager : UnityAllSceneSingletonVisible<SoundManager>
{
    private class Effect
    {
        public AudioSource source;
        public float endTime;       // negative: loops until stopped
    }

    private Dictionary<int, Effect> _effects = new Dictionary<int, Effect>();
    private List<int> _finished = new List<int>();
    private int _lastHandle;
    private bool _soundEnabled = true;
    private bool _effectsPaused;
    private float _pauseTime;

    private AudioSource _music;
    private string _musicPath;
    private bool _musicLoop;
    private bool _musicEnabled = true;
    private bool _musicPaused;

    /// <summary>
    /// While false nothing new is played (e.g. no audio device).
    /// </summary>
    public bool Workable { get; set; } = true;

    private AudioSource Music
    {
        get
        {
            if (_music == null)
            {
                _music = gameObject.AddComponent<AudioSource>();
            }
            return _music;
        }
    }

    public override void OnTerminate()
    {
        RemoveAllEffect();
        StopMusic();
    }

    void Update()
    {
        GC();
    }

    private static SoundData FindSound(uint id)
    {
        SoundData data = null;
        if (CommonConfigManager.Instance != null)
        {
            CommonConfigManager.Instance.SoundList.TryGetValue(id, out data);
        }
        return data;
    }

    private static AudioClip LoadClip(string path)
    {
        if (string.IsNullOrEmpty(path) || ResourcesManager.Instance == null)
        {
            return null;
        }
        return ResourcesManager.Instance.LoadAsset<AudioClip>(path);
    }

    #region Music
    public void EnableMusic(bool enable)
    {
        _musicEnabled = enable;
        if (!enable)
        {
            Music.Stop();
        }
        else if (_musicPath != null && !Music.isPlaying)
        {
            PlayMusic(_musicPath, 0, _musicLoop);
        }
    }

    /// <summary>
    /// The music is remembered even while music is disabled, so EnableMusic(true) starts it.
    /// Asking again for the music that is already playing does not restart it.
    /// </summary>
    public void PlayMusic(string name, float delay, bool loop)
    {
        if (!Workable || (name == _musicPath && Music.isPlaying))
        {
            return;
        }
        _musicPath = name;
        _musicLoop = loop;
        if (!_musicEnabled)
        {
            return;
        }
        AudioClip clip = LoadClip(name);
        if (clip == null)
        {
            return;
        }
        Music.clip = clip;
        Music.loop = loop;
        Play(Music, delay);
    }

    public void PlayMusic(uint id, float delay, bool loop)
    {
        SoundData data = FindSound(id);
        if (data != null)
        {
            PlayMusic(data.path, delay, loop);
        }
    }

    public void StopMusic()
    {
        _musicPath = null;
        _musicPaused = false;
        Music.Stop();
    }

    public void PauseMusic()
    {
        _musicPaused = Music.isPlaying;
        Music.Pause();
    }

    /// <summary>
    /// Play on a paused source resumes it; music that was not paused is left alone.
    /// </summary>
    public void ResumeMusic()
    {
        if (_musicPaused)
        {
            _musicPaused = false;
            Music.Play();
        }
    }
    #endregion

    #region Effects
    public void EnableSound(bool enable)
    {
        _soundEnabled = enable;
        if (!enable)
        {
            RemoveAllEffect();
        }
    }

    public int PlayEffect(uint id, float delay = 0, bool loop = false)
    {
        return PlayEffect(id, delay, loop, Vector3.zero);
    }

    public int PlayEffect(uint id, float delay, bool loop, Vector3 pos)
    {
        SoundData data = FindSound(id);
        if (data == null)
        {
            return 0;
        }
        return PlayEffect(data.path, delay, loop || data.type == 2, pos);
    }

    /// <summary>
    /// delay is in seconds; pos places the source (3D sounds). Returns the handle, or 0 when
    /// nothing plays (sound off, not workable, unknown clip).
    /// </summary>
    public int PlayEffect(string name, float delay, bool loop, Vector3 pos)
    {
        if (!Workable || !_soundEnabled)
        {
            return 0;
        }
        AudioClip clip = LoadClip(name);
        if (clip == null)
        {
            return 0;
        }

        GameObject go = new GameObject(clip.name);
        go.transform.parent = transform;
        go.transform.position = pos;
        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = clip;
        source.loop = loop;
        Play(source, delay);
        if (_effectsPaused)
        {
            source.Pause();
        }

        Effect effect = new Effect();
        effect.source = source;
        effect.endTime = loop ? -1 : (_effectsPaused ? _pauseTime : Time.time) + delay + clip.length;
        _effects[++_lastHandle] = effect;
        return _lastHandle;
    }

    public void StopEffect(int handle)
    {
        Effect effect;
        if (_effects.TryGetValue(handle, out effect))
        {
            _effects.Remove(handle);
            DestroyEffect(effect);
        }
    }

    public void RemoveAllEffect()
    {
        foreach (Effect effect in _effects.Values)
        {
            DestroyEffect(effect);
        }
        _effects.Clear();
    }

    /// <summary>
    /// Releases the one-shot effects whose clip has ended and the ones destroyed elsewhere.
    /// </summary>
    public void GC()
    {
        _finished.Clear();
        foreach (KeyValuePair<int, Effect> p in _effects)
        {
            Effect effect = p.Value;
            if (effect.source == null || (!_effectsPaused && effect.endTime >= 0 && Time.time >= effect.endTime))
            {
                _finished.Add(p.Key);
            }
        }
        for (int i = 0; i < _finished.Count; ++i)
        {
            StopEffect(_finished[i]);
        }
    }

    public void PauseAllEffects()
    {
        if (_effectsPaused)
        {
            return;
        }
        _effectsPaused = true;
        _pauseTime = Time.time;
        foreach (Effect effect in _effects.Values)
        {
            if (effect.source != null)
            {
                effect.source.Pause();
            }
        }
    }

    /// <summary>
    /// Play on a paused source resumes it. The time spent paused is added to the end time of
    /// every one-shot effect.
    /// </summary>
    public void ResumeAllEffects()
    {
        if (!_effectsPaused)
        {
            return;
        }
        _effectsPaused = false;
        float pausedFor = Time.time - _pauseTime;
        foreach (Effect effect in _effects.Values)
        {
            if (effect.endTime >= 0)
            {
                effect.endTime += pausedFor;
            }
            if (effect.source != null)
            {
                effect.source.Play();
            }
        }
    }

    // The delay is given in samples at 44.1 kHz.
    private static void Play(AudioSource source, float delay)
    {
        source.Play((ulong)(delay * 44100));
    }

    private static void DestroyEffect(Effect effect)
    {
        if (effect.source != null)
        {
            effect.source.Stop();
            Destroy(effect.source.gameObject);
        }
    }
    #endregion
}
