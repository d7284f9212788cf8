/*
 * Plays skinned animation by swapping prebaked meshes instead of skinning every frame. On Start,
 * Bake fetches or builds shared frame data from the pool. It then adds a child MeshFilter and
 * MeshRenderer that use the skinned renderer's materials, and hides the skinned renderer. Play
 * selects a clip, and each Update advances a frame counter at 30 steps per second, after which
 * UpdateMesh assigns the matching baked mesh. The pool calls back into BakeAFrame, which
 * subclasses can extend through CreateAnimationClipData and BakePoints.
 */
using UnityEngine;

public class BakedAnimationInstance : MonoBehaviour {

	protected string currentAnimationClip=string.Empty;
	protected int currentFrameIndex = 0;

	//every animeId frame Count
	public int[] frameCount;
	/// <summary>
	/// Clip names baked by the pool and searched in order by GetCurrentAnimationClip.
	/// </summary>
	public string[] animations;

	protected Animation m_Animation;
	protected GameObject frameGO;
	protected MeshFilter meshFilter;

	protected BakedAnimationData animationData;

	//current animation property
	protected  AnimationClipData aniClipData;

	void Start () {

		Bake ();
		Play ("Run");
	}

    /// <summary>
    /// Restarts at frame 0 only when the clip changes; asking for the current clip returns 0 and
    /// keeps the frame index. Returns the legacy clip length when the Animation has that state,
    /// otherwise 1.
    /// </summary>
    public virtual float Play(string animationClip, float fadeLength=0)
    {
        if (currentAnimationClip == animationClip)
        {
            return 0;
        }
        currentFrameIndex = 0;
        currentAnimationClip = animationClip;
		if (m_Animation && m_Animation[animationClip] != null)
		{
			m_Animation.Play (animationClip);
			return m_Animation [animationClip].length;
		}
		return 1;
	}
    private float mDelta = 0;
	protected void Bake( )
	{
		// The transform is moved to the origin with unit scale so BakeMesh output is relative to
		// the model, and it is restored at the end.
		Vector3 original_position = transform.position;
		Quaternion original_rotation= transform.rotation;
		Vector3 original_scale = transform.localScale;

		transform.position = Vector3.zero;
		transform.rotation = Quaternion.identity;
		transform.localScale = Vector3.one;

		SkinnedMeshRenderer smr=GetComponentInChildren<SkinnedMeshRenderer>();
		if(smr==null)
		{
			return;
		}
		m_Animation=GetComponentInChildren<Animation>();
		if(m_Animation==null)
		{
			return;
		}
		// Baked data is shared per skinned renderer name, so the first instance bakes and later
		// ones with the same name reuse its meshes.
		animationData = BakedAnimationPool.instance.GetBakedAnimation (smr.name);
		if (animationData == null) {
			animationData = BakedAnimationPool.instance.CreateBakedAnimation (m_Animation, smr,	 this);
		}

		if (animationData == null) {
			return;
		}
		frameGO=new GameObject("Baked Object");
		frameGO.transform.position = smr.transform.position;
		frameGO.transform.rotation = smr.transform.rotation;
		frameGO.transform.parent=gameObject.transform;

		meshFilter = frameGO.AddComponent<MeshFilter> ();
		MeshRenderer meshRender=frameGO.AddComponent<MeshRenderer>();
		meshRender.sharedMaterials = smr.sharedMaterials;

		// From here the visible model is the static mesh child.
		smr.enabled = false;
		m_Animation.Play ();
		transform.position = original_position;
		transform.rotation = original_rotation;
		transform.localScale = original_scale;
	}
	public string GetCurrentAnimationClip()
	{
		if (currentAnimationClip != string.Empty)
		{
			return currentAnimationClip;
		}
		// With no clip chosen yet, the first listed name becomes the fallback and the first one
		// the Animation reports as playing wins; the result is cached in the field.
		for (int i = 0; i < animations.Length; i++)
		{
			string aniClip = animations[i];
			if (currentAnimationClip == string.Empty)
			{
				currentAnimationClip = aniClip;
			}
			if (m_Animation.IsPlaying(aniClip))
			{
				currentAnimationClip = aniClip;
				break;
			}
		}
		return currentAnimationClip;
	}

	void Update()
	{
		UpdateAnimation ();
	}
	
	public virtual void UpdateMesh () {
		if (aniClipData == null) {
			return;
		}
		// An index past the clip's frame array is ignored, leaving the previous mesh shown.
		if (currentFrameIndex >= aniClipData.frames.Length) {
			return;
		}
    	Mesh currentMesh = aniClipData.frames [currentFrameIndex];
		meshFilter.sharedMesh = currentMesh;
	}

    protected void UpdateAnimation()
    {
        if (animationData == null)
        {
            return; 
        }
        mDelta += Time.deltaTime;
        // One step is 1/30 s ≈ 0.0333. With deltaTime 0.05, mDelta reaches 0.05, one frame
        // advances and 0.0167 carries over, so at most one frame advances per Update.
        float NEXT_FRAME_TIME = 1f / 30f;
        if (mDelta > NEXT_FRAME_TIME)
        {
            if (mDelta > 0)
            {
                mDelta = mDelta - NEXT_FRAME_TIME;
            }
            else
            {
                mDelta = 0;
            }
            string currentAnimationClip = GetCurrentAnimationClip();
            // Used when the clip was not baked; it matches GetBakedTotalFrameCount.
            int frameCount = 30;
            if (animationData.animationList.ContainsKey(currentAnimationClip))
            {
                frameCount = animationData.animationList[currentAnimationClip].frames.Length;
            }
            if (++currentFrameIndex >= frameCount)
            {
                // A clip named Dead holds its last frame; all others loop back to 0.
                if (currentAnimationClip == "Dead")
                {
                    currentFrameIndex = frameCount - 1;
                }
                else
                {
                    currentFrameIndex = 0;
                }
            }
            aniClipData = animationData.GetAnimationClipData(currentAnimationClip);
            if (aniClipData != null)
            {
                UpdateMesh();
            }
        }
    }

	public AnimationClipData BakeAFrame (SkinnedMeshRenderer renderer, AnimationState clipState) {



		int frames = GetBakedTotalFrameCount (clipState.name);
		AnimationClipData animationData = CreateAnimationClipData (frames);

		// Dividing by frames − 1 lands the last sample on the clip end: a 2 s clip at 30 frames
		// steps about 0.069 s, so frame 29 samples at 2 s.
		float sample = clipState.length / (frames - 1);
		clipState.time = 0;
		//bake every frame.
		for (int frame = 0; frame < frames; frame++) {
			Mesh m = new Mesh ();
			// Sample applies the state's current time to the bones before BakeMesh captures the
			// pose; time advances only after the capture.
			m_Animation.Sample ();
			renderer.BakeMesh (m);

			clipState.time += sample;

			//save one frame(mesh)
			animationData.frames [frame] = m;

			BakePoints (frame, animationData, renderer);
		}
		return animationData;
	}


	public int GetBakedTotalFrameCount (string clipname) {
		return 30; //fps
	}

	protected virtual AnimationClipData CreateAnimationClipData (int frameCount)
	{
		return new AnimationClipData (frameCount);
	}
	/// <summary>
	/// Per-frame hook for subclasses, called after each mesh is stored; empty here.
	/// </summary>
	protected virtual void BakePoints(int frameIndex,AnimationClipData data,SkinnedMeshRenderer renderer){
	}
}
