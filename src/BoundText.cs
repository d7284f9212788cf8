/*
 * Extends the UI Text graphic so that every mesh rebuild also splits the glyph quads into one
 * bounding box per visual line, exposed through TextBounds. After the boxes are rebuilt, a linked
 * TextMask that requests initialization is initialized once.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;

public class BoundText : Text
{
	public TextMask textMask;
	private List<Bounds> _textBounds = new List<Bounds>();

	public BoundText()
	{
	}
	
    public List<Bounds> TextBounds
    {
        get { return _textBounds; }
    }

    private void CalcBounds(Mesh mesh)
    {
        _textBounds.Clear();
        if (mesh.vertices.Length > 0)
        {
            Bounds bounds = new Bounds(mesh.vertices[0], Vector3.zero);
            for (int i = 0; i < mesh.vertices.Length; i++)
            {
                bool vFirstVert = i % 4 == 0;
                Vector3 vPos = mesh.vertices[i];
                // A quad whose four vertices share one y only widens the box by its x span and is
                // skipped whole.
                if (vFirstVert && vPos.y == mesh.vertices[i + 1].y && vPos.y == mesh.vertices[i + 2].y && vPos.y == mesh.vertices[i + 3].y)
                {					// 单行不需要Encapsulate
                    bounds.size += new Vector3(mesh.vertices[i + 2].x - vPos.x, 0.0f, 0.0f);
                    i += 3;
                    continue;
                }
                // A quad starting left of the current box's right edge begins a new line: a box
                // ending at x 120 and a quad at x 5 (6 < 120) closes it.
                if (vFirstVert)
                    if (vPos.x + 1 < bounds.max.x)
                    {
						// 该行非等y
                        _textBounds.Add(bounds);
                        bounds = new Bounds(vPos, Vector3.zero);
                        continue;
                    }
                bounds.Encapsulate(vPos);
            }
            _textBounds.Add(bounds);
        }
        // ReqInit is cleared here, so initMask runs once and only after TextBounds holds the fresh
        // boxes.
        if (textMask && textMask.ReqInit)
        {
            textMask.initMask();
            textMask.ReqInit = false;
        }
    }

    protected override void OnPopulateMesh (Mesh mesh)
    {
		base.OnPopulateMesh (mesh);
        CalcBounds(mesh);
    }
}
