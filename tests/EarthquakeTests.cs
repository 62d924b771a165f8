/*
 * Checks how the earthquake breaks the small level apart, how a death restores it, and how the
 * death map colours cells. Tiles counts set cells from (-1, -1) to (6, 3), a box holding every
 * cell the level paints.
 */
using UnityEngine;
using UnityEngine.Tilemaps;
using Xunit;

public class EarthquakeTests
{
    static Tilemap Map(string name) => Assert.Single(Play.Named(name)).GetComponent<Tilemap>();

    static int Tiles(Tilemap map)
    {
        int count = 0;
        for (int y = -1; y <= 3; y++)
        {
            for (int x = -1; x <= 6; x++)
            {
                count += map.GetTile(new Vector3Int(x, y, 0)) != null ? 1 : 0;
            }
        }
        return count;
    }

    [Fact]
    public void EarthquakeTearsDownARowEveryHalfSecond()
    {
        SmallLevel level = Play.Start();

        Earthquake.instance.Destruction();
        Assert.True(CameraMovement.instance.cameraShake);
        // Hard mode keeps both death maps, so the death tiles go and two spikes appear, the first
        // at the Death cell (2, 2).
        Assert.Equal(0, Tiles(Map("Death")) + Tiles(Map("EasyDeath")));
        Assert.Equal(new Vector3(2, 2, 0), Play.Named("Spike(Clone)")[0].transform.position);
        Assert.Equal(2, Play.Named("Spike(Clone)").Length);
        Assert.Equal(12, Tiles(Map("Ground")));

        Play.Frames(1, 0.25f);
        Assert.Equal(12, Tiles(Map("Ground")));
        // The second 0.25 s completes half a second: one row of six ground tiles goes and the
        // death area drops from 5 to 1.
        Play.Frames(1, 0.25f);
        Assert.Equal(6, Tiles(Map("Ground")));
        Assert.Empty(Play.Named("StoneBrick(Clone)"));
        Assert.Equal(1, level.deathArea.transform.position.y);

        // Half a second more takes the last row, leaves one brick at (2, 0) and puts the death
        // area at 0.
        Play.Frames(1, 0.5f);
        Assert.Equal(0, Tiles(Map("Ground")));
        Assert.Equal(new Vector3(2, 0, 0), Assert.Single(Play.Named("StoneBrick(Clone)")).transform.position);
        Assert.Equal(0, level.deathArea.transform.position.y);
    }

    [Fact]
    public void DeathInTheEarthquakeRestoresTheLevelForANewCollapse()
    {
        // Easy mode hides EasyDeath, so only the Death cell gives a spike.
        SmallLevel level = Play.Start(easy: true);
        Transform grid = Map("Ground").transform.parent;
        Earthquake.instance.Destruction();
        Assert.Single(Play.Named("Spike(Clone)"));
        Play.Frames(2, 0.5f);

        Earthquake.instance.PlayerDead();

        Assert.False(CameraMovement.instance.cameraShake);
        Assert.Empty(Play.Named("Spike(Clone)"));
        Assert.Empty(Play.Named("StoneBrick(Clone)"));
        Assert.Equal((12, 1, 1), (Tiles(Map("Ground")), Tiles(Map("Death")), Tiles(Map("EasyDeath"))));
        Assert.Equal(grid, Map("EasyDeath").transform.parent);
        Assert.False(Map("EasyDeath").gameObject.activeSelf);
        Assert.Equal(2, level.deathArea.transform.position.y);

        Earthquake.instance.Destruction();
        Assert.Equal(0, Tiles(Map("Death")));
        Assert.Equal(12, Tiles(Map("Ground")));
    }

    [Fact]
    public void DeathMapColoursEachCellByItsShareOfTheDeaths()
    {
        Play.Start();
        // The first two deaths round to cell (1, 3) and the third is at (4, 0), so the shares are
        // 2/3 and 1/3; green falls from 1 at yellow to 0 at red, giving 1 − share.
        PlayerMovement.Instance.deathPositions.AddRange(new[] { new Vector2(1.2f, 3.4f), new Vector2(0.8f, 2.6f), new Vector2(4, 0) });

        DrawDeaths.instance.Draw();

        Tilemap map = DrawDeaths.instance.GetComponent<Tilemap>();
        Assert.Equal(2, Tiles(map));
        Assert.Equal(1 / 3f, map.GetColor(new Vector3Int(1, 3, 0)).g, 4);
        Assert.Equal(2 / 3f, map.GetColor(new Vector3Int(4, 0, 0)).g, 4);
    }
}
