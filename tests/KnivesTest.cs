/*
 * Checks that player 1's knife flies from its player's height in the faced direction, leaves its
 * enemy at 1 ptosVida and disappears. It also checks that player 2's leftward knife is removed on
 * reaching the divider at x = 3.04.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class KnivesTest
{
    [Fact]
    public void AKnifeFliesWhereItsPlayerFacedCostsAnEnemyThreePointsAndTheDividerRemovesIt()
    {
        Game.Start("scenario", 1);
        Game.Run(2);
        var player1 = GameObject.FindWithTag("Player1").transform;
        var player2 = GameObject.FindWithTag("Player2").transform;
        // One frame of opposite axes turns player 1 right and player 2 left before either throws.
        Input.SetAxis("Horizontal2", 1);
        Input.SetAxis("Horizontal", -1);
        Game.Run(1);
        Input.SetAxis("Horizontal2", 0);
        Input.SetAxis("Horizontal", 0);

        // While player 1 is on the surface a Berenjena of its area waits: put it in the knife's way.
        var enemy = Game.All<BerenjenaController>().First(e => e.transform.position.x < 0);
        enemy.transform.position = player1.position + new Vector3(1, 0, 0);
        Game.Press("Disparar2");
        Game.Run(5);
        var knife = Assert.Single(Game.All<Cuchillo>());
        Assert.True(knife.transform.position.x > player1.position.x + 0.1f);
        Assert.Equal(player1.position.y, knife.transform.position.y, 3);
        Game.Run(20);
        Assert.Equal(1, enemy.ptosVida);
        Assert.Empty(Game.All<Cuchillo>());

        // Player 2's knife flies left until the divider at x = 3.04 takes it.
        Game.Press("Disparar");
        Game.Run(1);
        var knife2 = Assert.Single(Game.All<Cuchillo2>());
        float lastX = knife2.transform.position.x;
        // lastX keeps the knife's x from the frame before it vanished; the x > 0 bound stops the
        // loop if it never does.
        while (Game.All<Cuchillo2>().Count == 1 && lastX > 0)
        {
            lastX = knife2.transform.position.x;
            Game.Run(1);
        }
        Assert.Empty(Game.All<Cuchillo2>());
        Assert.InRange(lastX, 3.04f, 3.04f + 0.24f + 0.06f);
    }
}
