/*
 * Checks that each player's area holds its H1B or H2B hole and that no enemies exist after the
 * first frame. The second frame must bring a wave of one to nine enemies in each area and nowhere
 * else, and the next wave must appear 1000 to 1002 frames, about 20 s, later.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class UndergroundTest
{
    // Player 1's area has floor columns -50 to -11, player 2's 90 to 129.
    static bool InArea(Vector3 at, int firstColumn) =>
        at.x > firstColumn * 0.32f - 0.01f && at.x < (firstColumn + 39) * 0.32f + 0.01f && at.y > -0.01f && at.y < 2.89f;

    /// <summary>
    /// The four enemy kinds that come in waves.
    /// </summary>
    static List<GameObject> WaveEnemies() => Engine.objects.Where(g => g.GetComponent<BerenjenaController>() != null
        || g.GetComponent<PlatanoController>() != null || g.GetComponent<brocoliController>() != null
        || g.GetComponent<CalabasaController>() != null).ToList();

    static void AssertWave(List<GameObject> wave)
    {
        // For column -50, an enemy counts with x between -16.01 and -3.51 and y between -0.01 and
        // 2.89.
        int left = wave.Count(g => InArea(g.transform.position, -50));
        int right = wave.Count(g => InArea(g.transform.position, 90));
        Assert.Equal(wave.Count, left + right);
        Assert.InRange(left, 1, 9);
        Assert.InRange(right, 1, 9);
    }

    [Fact]
    public void EachAreaHasItsHoleAndAWaveOnTheSecondFrameAndAgainTwentySecondsLater()
    {
        Game.Start("scenario", 17);
        Game.Run(1);
        Assert.True(InArea(Game.At("H1B"), -50));
        Assert.True(InArea(Game.At("H2B"), 90));
        Assert.Empty(WaveEnemies());

        Game.Run(1);
        var seen = WaveEnemies();
        // Arranged: nobody dies, so the board stays for the next wave.
        Game.Get<Player1Controller>("Player1").salud = 1000000;
        Game.Get<Player2Controller>("Player2").salud = 1000000;
        AssertWave(seen);

        int frames = 0;
        List<GameObject> fresh;
        do
        {
            Game.Run(1);
            frames++;
            // Except keeps only the objects not seen in the first wave.
            fresh = WaveEnemies().Except(seen).ToList();
        } while (fresh.Count == 0 && frames < 1100);
        Assert.InRange(frames, 1000, 1002);
        AssertWave(fresh);
    }
}
