/*
 * Holds baked vertex-animation frames: each clip name maps to an array of meshes, one per sampled
 * frame. Both lookups return null for an unknown clip name instead of throwing.
 */
using System.Collections.Generic;
using UnityEngine;
	
	
public class AnimationClipData
{
	public Mesh[] frames;
	/// <summary>
	/// Set from the constructor argument, so it equals frames.Length.
	/// </summary>
	public int size = 0;
	
	public AnimationClipData(int meshCount)
	{
		size = meshCount;
		frames = new Mesh[meshCount];
	}
}

public class BakedAnimationData {

	//animationKey ,mesheList
	public Dictionary<string, AnimationClipData> animationList = new Dictionary<string, AnimationClipData> ();
	
    public Mesh GetMesh(string animation, int frameIndex)
	{
		if (!animationList.ContainsKey (animation)) {
			return null;		
		}
		return animationList [animation].frames [frameIndex];
	}
	public AnimationClipData GetAnimationClipData(string animation)
	{
		if (!animationList.ContainsKey (animation)) {
			return null;		
		}
		return animationList [animation];		
	}
}
