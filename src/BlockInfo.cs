/*
 * Keeps a list of blocked cells on a square grid in the object's local x/z plane, draws that grid
 * and the blocked cells as editor gizmos, and toggles cells from world positions. Postion2Grid
 * turns a world point into a cell index, ReverseBlock uses it to add or remove that cell, and
 * OnDrawGizmos redraws everything from the serialized list.
 */
using System.Collections.Generic;
using UnityEngine;

public class BlockInfo : MonoBehaviour
{
    private readonly Vector2 GridSize = ConstTable.WorldMap_GridSize;
    /// <summary>
    /// GridCount times GridSize gives back 400 on each axis, so the grid spans 400 by 400 local
    /// units whatever the cell size.
    /// </summary>
    private Vector2 GridCount = new Vector2( 400 / ConstTable.WorldMap_GridSize.x, 400 / ConstTable.WorldMap_GridSize.y );
    [SerializeField]
    private List<Vector2> _blockInfos = new List<Vector2>();

    public List<Vector2> BlockInfos {
        get { return _blockInfos; }
        set { _blockInfos = value; }
    }

    void OnDrawGizmos() {

        float width = GridSize.x * GridCount.x;
        float height = GridSize.y * GridCount.y;
        // The inclusive bound draws one more line than there are cells, which closes the far edge;
        // the row loop below runs from height down to zero.
        for ( var i = 0; i <= GridCount.x; i++ ) {
            var p1 = transform.TransformPoint( GridSize.x * i, 0, height );
            var p2 = transform.TransformPoint( GridSize.x * i, 0, 0 );
            Gizmos.DrawLine( p1, p2 );
        }
        for ( var i = 0; i <= GridCount.y; i++ ) {
            var p1 = transform.TransformPoint( 0, 0, height - GridSize.y * i );
            var p2 = transform.TransformPoint( width, 0, height - GridSize.y * i );
            Gizmos.DrawLine( p1, p2 );
        }

        for ( var i = 0; i < BlockInfos.Count; i++ ) {
            Gizmos.DrawCube( GridCenterPosition( BlockInfos[i] ), new Vector3( GridSize.x, 5f, GridSize.y ) );
        }
    }

    private Vector3 GridCenterPosition( Vector2 gridCood ) {
        var pos = transform.TransformPoint( GridSize.x * gridCood.x + GridSize.x / 2f, 1f, GridSize.y * gridCood.y + GridSize.y / 2f );
        return pos;
    }

    public Vector2 Postion2Grid( Vector3 pos ) {
        // The point is moved to the object's own height first, so only its horizontal position
        // picks the cell.
        pos.y = transform.position.y;
        pos = transform.InverseTransformPoint( pos );
        // With a cell size of 10, a point at local (25, y, 37) falls in cell (2, 3), and
        // GridCenterPosition maps that cell back to local (25, 1, 35).
        return new Vector2( Mathf.Floor( pos.x / GridSize.x ), Mathf.Floor( pos.z / GridSize.y ) );
    }


    public void ReverseBlock( Vector3 pos ) {
        ReverseBlock( Postion2Grid( pos ) );
    }

    public void ReverseBlock( Vector2 gridCood ) {

        gridCood.x = Mathf.Floor( gridCood.x );
        gridCood.y = Mathf.Floor( gridCood.y );

        // Cells outside the grid are ignored, so the list only ever holds valid indices.
        if ( gridCood.x < 0 || gridCood.y < 0 || gridCood.x >= GridCount.x || gridCood.y >= GridCount.y ) {
            return;
        }

        bool isAdd = false;
        for ( var i = 0; i < BlockInfos.Count; i++ ) {
            var info = BlockInfos[i];
            if ( info.x == gridCood.x && info.y == gridCood.y ) {
                isAdd = true;
                break;
            }
        }

        // A cell already in the list is removed and any other is added, so each call flips one
        // cell's blocked state.
        if ( isAdd ) {
            BlockInfos.Remove( gridCood );
        } else {
            _blockInfos.Add( gridCood );
        }
    }
}
