using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.Experimental.Director;
using GalvaTra;

public class BattleUnit : MonoBehaviour 
{
    #region 构造析构
	/// <summary>
	/// Field initializers run before the constructor body, so _magicRing already exists here and
	/// the ring manager can point back at this unit.
	/// </summary>
	public BattleUnit()
	{
        _magicRing.target = this;
	}
	#endregion

	#region 属性
	public uint ThisID { set; get; }

    public virtual string UnitName { get { return string.Empty; } }

    public bool IsInCamera()
    {
        Renderer r = GetComponentInChildren<Renderer>();
        if (r == null) { return false; }
        return r.isVisible;
    }

    public MagicRingManager Ring
    {
        get
        {
            return _magicRing;
        }
    }

    /// <summary>
    /// Every assignment of true calls OnRemove, even when the unit was already marked, so
    /// subclasses should expect repeated calls.
    /// </summary>
    public bool Remove
    {
        get
        {
            return _remove;
        }
        set
        {
            _remove = value;
            if (_remove)
            {
                OnRemove();
            }
        }
    }
    #endregion

    #region 虚函数 
    public virtual void OnMagicRingTimeOut(uint ringid)
    {}

    /// <summary>
    /// Empties the renderer list and drops the material list; afterwards SetDisplayTexture does
    /// nothing and _SetMaterial returns early until EntityObject is set again with an
    /// ObjectMaterialList.
    /// </summary>
    public virtual void DeleteThis()
    {
        if (_MainRenderer != null)
        { _MainRenderer.Clear(); }
        if (_Materials != null)
        { 
            _Materials.Clear();
            _Materials = null;
        }
    }

    public virtual void LoadUnit(object data)
    { }

    public virtual void SetDisplayTexture(string texturePath)
    {
        if (_MainRenderer == null || _MainRenderer.Count == 0) { return; }
        // Returns early when the asset is not found; assigning through Renderer.material gives
        // each renderer its own material instance rather than changing the shared one.
        Texture2D tex = ResourcesManager.Instance.GetAsset<Texture2D>(texturePath,true);
        if (tex == null ) { return; }
        for (int i = 0; i < _MainRenderer.Count; i++)
        {
            _MainRenderer[i].material.SetTexture("_MainTex", tex);
        }

    }

    /// <summary>
    /// Moves the entity's collider onto this object, trying in order a BoxCollider, a MeshCollider,
    /// a MeshFilter on the entity and then one in its children; only the first match is used. A
    /// kinematic, gravity-free Rigidbody is added only when none exists.
    /// </summary>
    protected virtual void LoadColliderInfo()
    {
        if (EntityObject != null)
        {

            Rigidbody rigid = gameObject.GetComponent<Rigidbody>();
            if (rigid == null)
            {
                rigid = gameObject.AddComponent<Rigidbody>();
                rigid.useGravity = false;
                rigid.isKinematic = true;
            }

            BoxCollider box = EntityObject.GetComponent<BoxCollider>();
            if (box)
            {
                // A new collider is added even if this object already has one; the source is
                // destroyed so the entity does not keep a second collider.
                BoxCollider myCollider = gameObject.AddComponent<BoxCollider>();
                myCollider.center = box.center;
                myCollider.size = box.size;
                Object.Destroy(box);
                return;
            }

            MeshCollider mesh = EntityObject.GetComponent<MeshCollider>();
            if (mesh)
            {
                MeshCollider myCollider = gameObject.AddComponent<MeshCollider>();
                myCollider.sharedMesh = mesh.sharedMesh;
                Object.Destroy(mesh);
                return;
            }

            
            MeshFilter filter = EntityObject.GetComponent<MeshFilter>();
            if (filter != null)
            {
                MeshCollider nowCollider = gameObject.GetComponent<MeshCollider>();
                if (nowCollider == null)
                {
                    nowCollider = gameObject.AddComponent<MeshCollider>();
                }
                nowCollider.sharedMesh = filter.mesh;
                return;
            }

            filter = EntityObject.GetComponentInChildren<MeshFilter>();
            if (filter != null)
            {
                MeshCollider nowCollider = gameObject.GetComponent<MeshCollider>();
                if (nowCollider == null)
                {
                    nowCollider = gameObject.AddComponent<MeshCollider>();
                }
                nowCollider.sharedMesh = filter.mesh;
            }
        }
    }


    public virtual void ShowEffect(bool show)
    {}

    #endregion

    protected GameObject _entityObj;
	protected List<Renderer> _MainRenderer;
    protected ShaderParamerModifier _ShaderParamerModifier;
    public GameObject EntityObject
    {
        get
        {
            return _entityObj;
        }
        set
        {
            // Caches the animator, material list and shader modifier of the new entity. If the new
            // entity lacks an ObjectMaterialList or ShaderParamerModifier, the earlier _Materials,
            // _MainRenderer and modifier values remain; assigning null clears only the animator.
            _entityObj = value;
            if( _entityObj != null )
            {
                _entityAnim = _entityObj.GetComponent<Animator>();
                ObjectMaterialList COL = _entityObj.GetComponent<ObjectMaterialList>();
                if( COL != null)
                {
                    _Materials = COL.Materials;
                }
                _ShaderParamerModifier = _entityObj.GetComponent <ShaderParamerModifier>();
                if (_ShaderParamerModifier != null)
                {
                    _MainRenderer = _ShaderParamerModifier.ModifyRender;
                    // The modifier stays disabled until _SetMaterial selects RedBlink.
                    _ShaderParamerModifier.enabled = false;
                }
            }
            else
            {
                _entityAnim = null;
            }
        }
    }
	public Animator EntityAnim 
	{
		get
		{
			return _entityAnim;
		}
	}


	/// <summary>
	/// Searches the controller's clips linearly for an exact, case-sensitive name match, and
	/// returns null for an empty name, a missing animator or controller, or no match.
	/// </summary>
	public AnimationClip GetAnimationClipByName(string clipName) 
	{
		if (string.IsNullOrEmpty (clipName)) 
		{
			return null;
		}

		if (_entityAnim == null) 
		{
			return null;
		}

		if( _entityAnim.runtimeAnimatorController == null )
		{
			return null;
		}

		AnimationClip[] clips = _entityAnim.runtimeAnimatorController.animationClips;
		if (clips != null) 
		{
			for (int idx = 0; idx < clips.Length; ++idx) 
			{
				AnimationClip clip = clips [idx];
				if (clipName.Equals (clip.name)) 
				{
					return clip;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Reports true as soon as any non-null main renderer sits on the Selected layer, which
	/// _SetMaterial sets for the highlight types.
	/// </summary>
	public virtual bool InSelectedState()
	{
		if (_MainRenderer == null ) 
		{
			return false;
		}

		for( int i = 0; i < _MainRenderer.Count; ++i )
		{
			if( _MainRenderer[i] == null )
			{
				continue;
			}
			if( _MainRenderer[i].gameObject.layer == LayerManager.Selected )
			{
				return true;
			}
		}

		return false;
	}

    /// <summary>
    /// One flag per MaterialType slot, filled to nine entries on first use; _MaterialType holds the
    /// type waiting for Update, and MaxMaterialCount means nothing is pending.
    /// </summary>
    private List<bool> _CurrentMaterialList = new List<bool>();
    private MaterialType _MaterialType = MaterialType.MaxMaterialCount;

    /// <summary>
    /// Records a request and picks the material to show, but applies nothing itself; Update does
    /// that on the next frame. Any mt with an index of nine or more makes the list indexer throw.
    /// </summary>
    public virtual void SetMaterial(MaterialType mt, bool flag = true)
    {
        if (_CurrentMaterialList.Count == 0)
        {
            for (int i = 0; i < 9; ++i)
            {
                _CurrentMaterialList.Add(false);
            }
        }

        _CurrentMaterialList[(int)mt] = flag;

        MaterialType tempMT = MaterialType.Normal;
        // Turning Normal on clears every other flag. Otherwise the highest-index set flag wins:
        // with flags 2 and 5 set, clearing 5 leaves 2 chosen, and with no flags set the choice
        // stays Normal.
        if (flag && mt == MaterialType.Normal)
        {
            for (int i = 8; i >= 0; --i)
            {
                if (i == (int)MaterialType.Normal) { continue; }
                _CurrentMaterialList[i] = false;
            }
        }
        else
        {
            for (int i = 8; i >= 0; --i)
            {
                if (_CurrentMaterialList[i] == true)
                {
                    tempMT = (MaterialType)i;
                    break;
                }
            }
        }

        _MaterialType = tempMT;

    }
    protected List<Material> _Materials;
    protected virtual Material GetMaterialByMaterialType(MaterialType type)
    {
        // Types past the end of the per-entity list, or null entries in it, fall back to
        // MaterialManager's shared material. The caller must ensure _Materials is not null.
        Material mat = type >= (MaterialType)_Materials.Count ? null : _Materials[(int)type];
        if (mat == null)
        {
            mat = MaterialManager.Instance.GetMaterialByMaterialType(type);
        }
        return mat;
    }

    /// <summary>
    /// The highlight types only move renderers onto the Selected layer and pick outline shader 0 or
    /// 1, leaving their materials unchanged. Every other type takes renderers off the Selected
    /// layer back to layer 0 and assigns the looked-up material.
    /// </summary>
    protected virtual void _SetMaterial(MaterialType mt)
    {
        if (_Materials == null)
        {
            return;
        }
        if( _ShaderParamerModifier != null )
        {
            _ShaderParamerModifier.enabled = (mt == MaterialType.RedBlink);
        }

		if ( mt == MaterialType.HightLighted || mt == MaterialType.TargetHightLighted) 
		{
			if (_MainRenderer != null)
			{
				for ( int j = 0; j < _MainRenderer.Count; ++j )
				{
					if( _MainRenderer[j] == null )
					{
						continue;
					}
					_MainRenderer[j].gameObject.layer = LayerManager.Selected;
				}
			}
			// Assumes a current scene with a camera control; either missing would throw here.
			CameraControl cameraControl = SceneManager.Instance.CurrentScene.SceneCameraControl;
			if( mt == MaterialType.HightLighted )
			{
				cameraControl.SetOutLineShader(0);
			}
			else
			{
				cameraControl.SetOutLineShader(1);
			}
		}
		else
		{
			if (_MainRenderer != null) 
			{
				for (int i = 0; i < _MainRenderer.Count; ++i) 
				{
					if( _MainRenderer[i] == null )
					{
						continue;
					}
					if( _MainRenderer[i].gameObject.layer == LayerManager.Selected )
					{
						_MainRenderer[i].gameObject.layer = 0;
					}
					_MainRenderer [i].material = GetMaterialByMaterialType (mt);
				}
			}
		}
    }
    protected Animator _entityAnim;


	public virtual void PlayEntityAnimation(string name) 
	{
        // Plays only clips found in the controller, and re-enables the animator first in case it
        // was turned off.
        if (_entityAnim != null && GetAnimationClipByName(name) != null)
        {
            _entityAnim.enabled = true;
            _entityAnim.Play(name);
        }
 
	}

	public virtual void StopEntityAnimation()
	{
		//暂停当前的动画
		if( _entityAnim != null )
		{
			_entityAnim.Stop( );
		}
	}


    protected bool _remove = false;
    protected string _unitname;
    protected MagicRingManager _magicRing = new MagicRingManager();
	
  	/// <summary>
  	/// Advances the magic rings once per fixed step; subclasses that override this should still
  	/// call it.
  	/// </summary>
  	public virtual void FixedRun()
	{
        Ring.FixedRun();
	}
    
    void Update()
    {
        // Several SetMaterial calls in one frame collapse to the last computed type, applied once;
        // resetting to MaxMaterialCount stops the same type being applied again every frame.
        if (_MaterialType != MaterialType.MaxMaterialCount)
        {
            _SetMaterial(_MaterialType);
            _MaterialType = MaterialType.MaxMaterialCount;
        }
    }


    protected virtual void OnRemove()
	{}

    public virtual Vector3 GetPosition()
    {
        return transform.position;
    }

    public virtual void SetPosition(Vector3 pos)
    {
        transform.position = pos;
    }


    /// <summary>
    /// The base class uses the short path unchanged; subclasses can map it to a full prefab path.
    /// </summary>
    public virtual string GetPrefabPath(string shortPath)
    { return shortPath; }

    public virtual void OnAnimation(string eventName)
    {}

}
