/*
 * Sets both players' salud and magia, runs one frame and checks that the hearts and mana animators
 * show them.
 */
using UnityEngine;
using Xunit;

public class HudTest
{
    [Fact]
    public void HeartsShowSaludOverFourAndManaShowsMagia()
    {
        Game.Start("scenario", 3);
        Game.Run(1);
        var player1 = Game.Get<Player1Controller>("Player1");
        var player2 = Game.Get<Player2Controller>("Player2");
        player1.salud = 13;
        player1.magia = 25;
        player2.salud = 7;
        player2.magia = 10;
        Game.Run(1);
        // Hearts show salud over 4 in whole numbers: 13 gives 3 and 7 gives 1.
        Assert.Equal(3, GameObject.Find("CorazonP1").GetComponent<Animator>().GetInteger("vida"));
        Assert.Equal(25, GameObject.Find("ManaP1").GetComponent<Animator>().GetInteger("mana"));
        Assert.Equal(1, GameObject.Find("CorazonP2").GetComponent<Animator>().GetInteger("vida"));
        Assert.Equal(10, GameObject.Find("ManaP2").GetComponent<Animator>().GetInteger("mana"));
    }
}
