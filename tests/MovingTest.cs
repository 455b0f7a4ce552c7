/*
 * Holds each player's horizontal axis and checks the distance covered against movSpeed and the
 * animator's facing. It then freezes player 1 and checks that it stays put while player 2 keeps
 * going.
 */
using UnityEngine;
using Xunit;

public class MovingTest
{
    [Fact]
    public void AxesMoveEachPlayerAtItsSpeedAndAFrozenPlayerStays()
    {
        Game.Start("scenario", 3);
        Game.Run(2);
        var player1 = Game.Get<Player1Controller>("Player1");
        var player2 = Game.Get<Player2Controller>("Player2");
        float start1 = player1.transform.position.x, start2 = player2.transform.position.x;

        Input.SetAxis("Horizontal2", 1);
        Input.SetAxis("Horizontal", -1);
        Game.Run(25);
        // 25 frames of 0.02 s are 0.5 s of travel.
        Assert.Equal(start1 + player1.movSpeed * 0.5f, player1.transform.position.x, 3);
        Assert.Equal(start2 - player2.movSpeed * 0.5f, player2.transform.position.x, 3);
        Assert.Equal(1f, player1.GetComponent<Animator>().GetFloat("movX"));
        Assert.Equal(-1f, player2.GetComponent<Animator>().GetFloat("movX"));

        player1.congelado = true;
        Vector2 held = player1.transform.position;
        Game.Run(10);
        Assert.Equal(held, (Vector2)player1.transform.position);
        // Player 2 has now walked 35 frames, 0.7 s, with its axis still held.
        Assert.Equal(start2 - player2.movSpeed * 0.7f, player2.transform.position.x, 3);
    }
}
