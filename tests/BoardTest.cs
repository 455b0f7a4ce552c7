/*
 * Starts the scenario through Game with 3 and runs it once, then checks the board read through
 * Game.Get: one Suelo child per tile, some walls, a divider column, no obstacle in the two middle
 * columns, and one portal on each side of the middle, with H1A left of it and H2A right.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BoardTest
{
    [Fact]
    public void BoardHasFloorWallsDividerObstaclesOffTheMiddleAndAPortalAndHoleInEachHalf()
    {
        Game.Start("scenario", 3);
        Game.Run(1);
        var board = Game.Get<GeneraTablero>("Tablero");
        Assert.Equal(board.tilesX * board.tilesY, GameObject.FindWithTag("Suelo").transform.childCount);
        Assert.True(GameObject.FindWithTag("Paredes").transform.childCount > 0);
        var divider = Engine.objects.Where(g => g.GetComponent<destruyeCentro>() != null).ToList();
        // With tilesY 10 the divider is 14 objects, all at x = 19 * 0.16 = 3.04.
        Assert.Equal(board.tilesY + 4, divider.Count);
        Assert.All(divider, g => Assert.Equal((board.tilesX - 1) * 0.16f, g.transform.position.x, 3));

        var obstacles = GameObject.FindWithTag("Obstaculo").transform;
        Assert.True(obstacles.childCount > 0);
        for (int i = 0; i < obstacles.childCount; i++)
        {
            // x / 0.32, rounded, gives the column; with tilesX 20, columns 10 and 9 are kept free.
            int column = Mathf.RoundToInt(obstacles.GetChild(i).position.x / 0.32f);
            Assert.NotEqual(board.tilesX / 2, column);
            Assert.NotEqual(board.tilesX / 2 - 1, column);
        }

        // The halves part at x = (tilesX / 2 - 1) * 0.32, where the enemies' chase switches sides.
        float middle = (board.tilesX / 2 - 1) * 0.32f;
        var portals = Engine.objects.Where(g => g.GetComponent<PortalController>() != null).Select(g => g.transform.position.x).ToList();
        Assert.Equal(2, portals.Count);
        Assert.Single(portals, x => x < middle);
        Assert.Single(portals, x => x > middle);
        Assert.True(GameObject.Find("H1A").transform.position.x < middle);
        Assert.True(GameObject.Find("H2A").transform.position.x > middle);
    }
}
