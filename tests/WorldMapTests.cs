using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class WorldMapTests
{
    // A* with WorldMapScene's block callback (read at search time): around a wall through its gap, start first, 8-neighbour steps; none once the gap is blocked.
    [Fact]
    public void PathGoesAroundAWallThroughItsGapAndIsNullWhenWalledOff()
    {
        HashSet<Vector2> blocks = new HashSet<Vector2>();
        for (int y = 0; y < 10; y++)
            if (y != 7) blocks.Add(new Vector2(5, y));
        AStarPathFinder.Instance.Init(new Vector2(10, 10), (x, y) => blocks.Contains(new Vector2(x, y)));

        List<Vector2> path = new List<Vector2>(AStarPathFinder.Instance.FindPath(new Vector2(2, 2), new Vector2(8, 2)));
        Assert.Equal(new Vector2(2, 2), path[0]);
        Assert.Equal(new Vector2(8, 2), path[path.Count - 1]);
        Assert.Contains(new Vector2(5, 7), path);
        for (int i = 1; i < path.Count; i++)
        {
            Assert.DoesNotContain(path[i], blocks);
            Assert.Equal(1f, Mathf.Max(Mathf.Abs(path[i].x - path[i - 1].x), Mathf.Abs(path[i].y - path[i - 1].y)));
        }

        blocks.Add(new Vector2(5, 7));
        Assert.Null(AStarPathFinder.Instance.FindPath(new Vector2(2, 2), new Vector2(8, 2)));
    }

    // A world-map ship faces each leg: PostionToDir picks the nearest of 8 headings, Dir turns the model by it * 45 degrees; a zero leg keeps the heading.
    [Fact]
    public void ShipModelFacesEachLegOfItsWay()
    {
        PlayerLoop.Reset();
        WorldMapUnit ship = new GameObject("ship").AddComponent<WorldMapUnit>();
        ship.EntityObject = new GameObject("model");
        ship.EntityObject.transform.SetParent(ship.transform, false);
        Vector3 from = new Vector3(100, 0, 100);

        foreach (Vector3 leg in new[] { new Vector3(0, 0, 5), new Vector3(3, 0, 3), new Vector3(5, 0, 0), new Vector3(2, 0, -2),
            new Vector3(0, 0, -9), new Vector3(-1, 0, -1), new Vector3(-4, 0, 0), new Vector3(-6, 0, 6) })
        {
            ship.Dir = ship.PostionToDir(from, from + leg);
            Assert.True(Vector3.Angle(ship.EntityObject.transform.forward, leg) < 0.1f);
        }
        Assert.Equal(SpriteAnimation.DIR.Right, ship.PostionToDir(from, from + new Vector3(4, 0, 1)));
        Assert.Equal(SpriteAnimation.DIR.UpLeft, ship.PostionToDir(from, from));
    }
}
