/*
 * Sets every child renderer's shared material to QueueValue at Start, so that material's render
 * order changes wherever it is shared.
 */
using UnityEngine;

public class RenderQueueModifier : MonoBehaviour {

	public int QueueValue = 3000;
    void Start () {
		Renderer[] r = GetComponentsInChildren<Renderer>();
		if(r != null && r.Length > 0){
			
			for(int i=0; i < r.Length; i++){
				if(r[i].sharedMaterial == null){
					continue;
				}
				r[i].sharedMaterial.renderQueue = QueueValue;
				//通过material 的深度指定渲染队列的优先级,使得飞机在飞船之上，显示出来
			}	
		}
    }
    
    
}
