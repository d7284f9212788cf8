/*
 * Caches baked animation data per skinned renderer name in one static instance shared by all
 * BakedAnimationInstance objects. CreateBakedAnimation plays each listed clip alone, has the
 * instance bake it into meshes, stops the Animation, and registers the result.
 */
using UnityEngine;
using System.Collections.Generic;

public class BakedAnimationPool {

    public Dictionary<string, BakedAnimationData> animationsPool = new Dictionary<string, BakedAnimationData>();

    public static BakedAnimationPool instance=new BakedAnimationPool();

    public BakedAnimationData GetBakedAnimation (string meshname) {
		if (!animationsPool.ContainsKey (meshname)) {
			return null;		
		}
		return animationsPool [meshname];
	}


	//clipList of one model animeId(could be skinable model.
	public BakedAnimationData CreateBakedAnimation (Animation animation, SkinnedMeshRenderer renderer,
	                                                BakedAnimationInstance bakeInstance) {
		BakedAnimationData animationData = new BakedAnimationData ();
		foreach (string animationKey in bakeInstance.animations) {
			string aniClip = animationKey;
			AnimationState clipState = animation [aniClip];
			// Repeated clip names in the list are baked only once.
			if (animationData.animationList.ContainsKey (aniClip)) {
				continue;
			}
			
			clipState.time = 0;
			animation.Play (aniClip, PlayMode.StopAll);
			AnimationClipData clipData = bakeInstance.BakeAFrame (renderer, clipState);
			animationData.animationList.Add (aniClip, clipData);
			animation.Stop ();
		}
		// Dictionary.Add throws if this name is already pooled, so callers check GetBakedAnimation
		// first, as Bake does.
		animationsPool.Add (renderer.name, animationData);

		return animationData;
	} 
}
