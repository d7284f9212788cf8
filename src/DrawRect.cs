/*
 * Draws a rectangle outline as a closed LineRenderer loop on a horizontal plane, on a new
 * GameObject created under the given parent.
 */
using UnityEngine;

public class DrawRect {

	private Rect destRect;
	private LineRenderer lineRenderer;
	private int _Y=2;
	private Color lineColor=Color.green;
	public DrawRect(Transform parent=null)
	{
	GameObject rect1=	new GameObject("DrawRect");
		lineRenderer=rect1.AddComponent<LineRenderer>();
		rect1.transform.parent=parent;
	}
	/// <summary>
	/// A new Y takes effect only the next time ShowRect is set.
	/// </summary>
	public int Y{
		get{
			return _Y;		
		}
		set
		{
			_Y=value;
		}
	}
	public bool Visible{
		get{
			return lineRenderer.enabled;		
		}
		set
		{
			lineRenderer.enabled=value;
		}
	}
	public Rect ShowRect{
		get
		{
			return destRect;
		}
		set
		{
			destRect=value;
			// Five points close the loop: Rect(0,0,4,2) at Y 2 gives (0,2,0), (4,2,0), (4,2,2),
			// (0,2,2), then (0,2,0) again.
			lineRenderer.SetVertexCount(5);
			lineRenderer.SetPosition(0,new Vector3(destRect.xMin,Y,destRect.yMin));
			lineRenderer.SetPosition(1,new Vector3(destRect.xMax,Y,destRect.yMin));
			lineRenderer.SetPosition(2,new Vector3(destRect.xMax,Y,destRect.yMax));
			lineRenderer.SetPosition(3,new Vector3(destRect.xMin,Y,destRect.yMax));
			lineRenderer.SetPosition(4,new Vector3(destRect.xMin,Y,destRect.yMin));
			lineRenderer.SetColors(lineColor,lineColor);
		}
	}
	public Color LineColor{
		get{
			return lineColor;		
		}
		set
		{
			lineColor=value;
			lineRenderer.SetColors(lineColor,lineColor);
		}
	}
}
