/*
 * Checks that an enemy whose ptosVida falls to exactly 0 stays on the board. A further knife hit
 * removes it and leaves one to five blood pixels at its spot, and player 1 walking there collects
 * them all for 5 magia each.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyDeathTest
{
    [Fact]
    public void BelowZeroPointsTheDeathClipRemovesTheEnemyAndItsBloodGivesMana()
    {
        Game.Start("scenario", 1);
        Game.Run(2);
        var player1 = Game.Get<Player1Controller>("Player1");
        // One frame of rightward axis turns player 1 to face right, where the knife will fly.
        Input.SetAxis("Horizontal2", 1);
        Game.Run(1);
        Input.SetAxis("Horizontal2", 0);
        // A Berenjena of player 1's area waits while it is on the surface: put it in the knife's way.
        var enemy = Game.All<BerenjenaController>().First(e => e.transform.position.x < 0);
        Vector2 spot = player1.transform.position + new Vector3(1, 0, 0);
        enemy.transform.position = spot;
        // One knife takes 3, so this lands exactly on 0.
        enemy.ptosVida = 3;

        // At exactly 0 points it lives on.
        Game.Press("Disparar2");
        Game.Run(30);
        Assert.Equal(0, enemy.ptosVida);
        Assert.Contains(enemy, Game.All<BerenjenaController>());
        Assert.False(enemy.GetComponent<Animator>().GetBool("muerte"));

        Game.Press("Disparar2");
        Game.Run(30);
        Assert.DoesNotContain(enemy, Game.All<BerenjenaController>());
        var pixels = Game.All<PixelSangre>();
        Assert.InRange(pixels.Count, 1, 5);
        Assert.All(pixels, p => Assert.True(Game.Distance(p.transform.position, spot) < 0.1f));

        Game.Walk("Player1", spot);
        Assert.Equal(5 * pixels.Count, player1.magia);
        Assert.Empty(Game.All<PixelSangre>());
    }
}
