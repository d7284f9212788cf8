/*
 * Merges a GameObject's child renderers. CombineChildrenInOneMesh bakes all child meshes into one
 * mesh on this object, in its local space, and deactivates the children. CombineChildrenTexture
 * packs the main textures of children that share a shader into one atlas, rewrites their UVs into
 * their atlas rects, and gives them one shared material. CombineSkinmeshChildren builds a grid of
 * skinned copies and merges them into a single SkinnedMeshRenderer.
 */
using UnityEngine;
using System.Collections.Generic;

public class CombineChildrenUtility : MonoBehaviour {
	
	void Awake () {
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// This object's own filter and renderer are removed first because GetComponentsInChildren
	/// includes the object itself; new ones are added after the search.
	/// </summary>
	public  void CombineChildrenInOneMesh()
	{
		// Filter already owned by parent!
		MeshFilter filter = transform.GetComponent<MeshFilter> ();
		if( filter != null)
		{
			DestroyImmediate(filter);
		}
		MeshRenderer renderer2 = transform.GetComponent<MeshRenderer> ();
		if( renderer2 != null)
		{
			DestroyImmediate(renderer2);		
		}
		MeshRenderer[] meshRenderers = GetComponentsInChildren<MeshRenderer>(false); // get all child mesh renderers
		if(meshRenderers.Length==0)
		{
			return ;
		}
		Material[] materials = new Material[meshRenderers.Length];
		
		bool hasDifferent=false;
		
		// Only neighbours are compared: materials A, A, B set the flag, and so do A, B, A.
		for(int i=0;i<meshRenderers.Length;i++){
			materials[i]=meshRenderers[i].sharedMaterial;
			if(i>=1&&materials[i-1]!=materials[i]){
				hasDifferent=true;
			}
		}
		
		// Calculate the world to local matrix
		Matrix4x4 myTransform = transform.worldToLocalMatrix;
		
		// Get all mesh filters and combine them.
		MeshFilter[] filters = GetComponentsInChildren<MeshFilter> (true);
		CombineInstance[] combine = new CombineInstance[filters.Length];
		for(int i=0;i<filters.Length;i++)
		{
			combine [i].mesh = filters[i].sharedMesh;
			// worldToLocal × child localToWorld gives each child's placement relative to this
			// object, so the combined mesh lines up under this transform.
			combine [i].transform = myTransform * filters [i].transform.localToWorldMatrix;
			filters[i].gameObject.SetActive (false);
		}
		
		// Add obligatory components like mesh renderers etc.
		MeshRenderer mr = gameObject.AddComponent<MeshRenderer> ();
		
		MeshFilter f = gameObject.AddComponent<MeshFilter>();
		f.mesh = new Mesh();
		
		// Finally let Unity do it::
		//combine the meshes here.
		
		if(hasDifferent)
		{
			// With differing materials each source mesh stays its own submesh and material slot i
			// pairs with renderer i; otherwise everything merges into one submesh with the first
			// material.
			f.mesh.CombineMeshes (combine,false);
			mr.sharedMaterials=materials;
			
		}
		else
		{
			f.mesh.CombineMeshes (combine);
			mr.sharedMaterial=materials[0];
		}
		
		//Activate the renderer on our combined output and make the old meshes invisible.
		transform.gameObject.SetActive (true);
		
	}

	public void CombineChildrenTexture()
	{
		List<MeshRenderer> meshRenderers = GetCanCombinedChildren();
		if(meshRenderers.Count==0)
		{
			return ;
		}
		for(int i=0;i<meshRenderers.Count;i++)
		{
			MeshRenderer meshRenderer=meshRenderers[i];
			// Children are made non-static while their UVs and materials change, then marked
			// static again at the end.
			meshRenderer.gameObject.isStatic=false;
		}

		// The shared material copies only the first renderer's shader; its other properties keep
		// their defaults.
		Material material=new Material(meshRenderers[0].sharedMaterial.shader);

		List<Texture2D> textureList = new List<Texture2D>();
		for(int i=0;i<meshRenderers.Count;i++)
		{
			MeshRenderer meshRenderer=meshRenderers[i];
			Texture2D texture = meshRenderer.sharedMaterial.mainTexture as Texture2D;
			// Each distinct texture is packed once, even when several renderers use it.
			if(textureList.Contains(texture))
			{
				continue;
			}
			textureList.Add(texture);
		}
		List<Texture2DBlock> blockList= CombineTextures(textureList.ToArray());
		material.mainTexture = blockList[0].combinedTexture;
		for(int i=0;i<meshRenderers.Count;i++)
		{
			// A texture missing from the block yields an empty rect, which collapses those UVs to
			// (0,0).
			Rect rect = blockList [0].GetTextureRect (meshRenderers [i].sharedMaterial.mainTexture as Texture2D);
			
			AlterUV(meshRenderers[i],rect,blockList[0].combinedTexture);

			meshRenderers[i].sharedMaterial=material;

		}
		for(int i=0;i<meshRenderers.Count;i++)
		{
			MeshRenderer meshRenderer=meshRenderers[i];
			meshRenderer.gameObject.isStatic=true;
		}
	}
	void CombineSkinmeshChildren()
	{
		// Builds n × n = 64 copies spaced 0.5 apart, with x from 0 to 3.5 and y from −1 to 2.5.
		int n=8;
		GameObject model=Resources.Load("ceshi01") as GameObject;
		model.transform.parent=transform;
		
		for(int i=0;i<n;i++)
		{
			for(int j=0;j<n;j++)
			{
				GameObject go=Instantiate(model,new Vector3(0+i*0.5f,-1+j*0.5f,0),Quaternion.identity) as GameObject;
				go.transform.parent=transform;
			}
		}
		
		
		SkinnedMeshRenderer[] renderers= gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
		List<CombineInstance> combineInstances =new List<CombineInstance>();
		List<Material> materials =new List<Material>();
		List<Transform> bones=new List<Transform>();
		for(int i=0;i<renderers.Length;i++)
		{
			materials.AddRange(renderers[i].materials);
			bones.AddRange(renderers[i].bones);
			// Each submesh becomes its own CombineInstance, and the source object is destroyed
			// once it has been read.
			for(int j=0;j<renderers[i].sharedMesh.subMeshCount;j++)
			{
				CombineInstance instance =new CombineInstance();
				instance.mesh=renderers[i].sharedMesh;
				instance.subMeshIndex=j;
				combineInstances.Add(instance);
			}
			Destroy(renderers[i].gameObject);
		}
		SkinnedMeshRenderer renderer= gameObject.GetComponent<SkinnedMeshRenderer>();
		if(renderer==null)
		{
			renderer= gameObject.AddComponent<SkinnedMeshRenderer>();
		}
		
		renderer.sharedMesh=new Mesh();
		renderer.bones=bones.ToArray();
		renderer.material=materials[0];
		renderer.rootBone=gameObject.transform;
		// mergeSubMeshes true gives one submesh, and useMatrices false keeps each mesh's vertices
		// in its own space; only the first collected material is assigned.
		renderer.sharedMesh.CombineMeshes(combineInstances.ToArray(),true,false);
	}
	/// <summary>
	/// Skips multi-material renderers. The first single-material renderer sets the target shader,
	/// and only renderers whose shader name matches it are kept.
	/// </summary>
	private List<MeshRenderer> GetCanCombinedChildren()
	{
		
		MeshRenderer[] meshRenderers = GetComponentsInChildren<MeshRenderer>();
		
		Material targetMaterial=null;
		
		List<MeshRenderer> canCombineChildren =new List<MeshRenderer>();
		//筛选列表
		for(int i=0;i<meshRenderers.Length;i++)
		{
			//子部件含有多材质的
			if(meshRenderers[i].sharedMaterials.Length > 1)
			{
				continue;
			}
			if(targetMaterial==null)
			{
				targetMaterial=meshRenderers[i].sharedMaterial;
			}
			//材质shader与目标材质不一致的
			if(targetMaterial.shader.name!=meshRenderers[i].sharedMaterial.shader.name)
			{
				continue;
			}
			canCombineChildren.Add(meshRenderers[i]);
		}
		return canCombineChildren;
	}

	/// <summary>
	/// Everything goes into a single block, so callers read element 0.
	/// </summary>
	List<Texture2DBlock> CombineTextures(Texture2D[] list)
	{
		List<Texture2DBlock> blockList=new List<Texture2DBlock>();
		
		Texture2DBlock block =new Texture2DBlock();
		block.textures=list;
		block.CombineTextures();
		blockList.Add(block);
		return blockList;
	}
	class Texture2DBlock
	{
		public Texture2D[] textures;//拼图前所用到的贴图
		
		public Texture2D combinedTexture;//拼接后的贴图
		
		public Rect[] rects;//所有贴图的UV坐标
		
		public void CombineTextures()
		{
			combinedTexture =new Texture2D (1024, 1024);
			// PackTextures with no padding and a 1024-pixel maximum returns one normalized rect
			// per input texture, in input order, which GetTextureRect relies on.
			rects= combinedTexture.PackTextures(textures,0,1024);
		}
		public Rect GetTextureRect(Texture2D texture)
		{
			for(int i=0;i<textures.Length;i++)
			{
				if(textures[i]==texture)
				{
					return rects[i];
				}
			}
			return new Rect();
		}
	}
	
		/// <summary>
		/// Maps each UV into the atlas rect: with rect (0.5, 0, 0.5, 0.5), UV (1, 1) becomes (1,
		/// 0.5).
		/// </summary>
		void AlterUV(MeshRenderer render,Rect rect,Texture texture){
			MeshFilter filter=render.GetComponent<MeshFilter>();
			Vector2[] uvs=filter.mesh.uv;
			Vector2[] newUvs=new Vector2[filter.mesh.uv.Length];
			for(int i=0;i<newUvs.Length;i++){
				newUvs[i].x=rect.x+uvs[i].x*rect.width;
				newUvs[i].y=rect.y+uvs[i].y*rect.height;
			}
			filter.mesh.uv=newUvs;	
		}
	// Update is called once per frame
	void Update () {
	
	}
}
