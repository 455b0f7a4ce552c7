/*
 * Kills one player by setting its salud to 0 after the board's first two frames. It then checks
 * that within one frame the player is marked dead, its death animation is on, and every enemy kind
 * and every portal is gone. The other player's victory scene must come between 5.42 and 5.62
 * seconds later, and Return there leads to credits.
 */
using UnityEngine;
using Xunit;

public class DeathTest
{
    [Theory]
    [InlineData("Player1", "victoriaB2")]
    [InlineData("Player2", "victoriaB1")]
    public void ADeadPlayerClearsEnemiesAndPortalsAndTheOtherWinsFiveAndAHalfSecondsLater(string player, string victory)
    {
        Game.Start("scenario", 3);
        Game.Run(2);
        Assert.NotEmpty(Game.All<BerenjenaController>());
        var body = GameObject.FindWithTag(player);
        if (player == "Player1")
            body.GetComponent<Player1Controller>().salud = 0;
        else
            body.GetComponent<Player2Controller>().salud = 0;

        Game.Run(1);
        Assert.True(player == "Player1" ? body.GetComponent<Player1Controller>().muerto : body.GetComponent<Player2Controller>().muerto);
        Assert.True(body.GetComponent<Animator>().GetBool("muerte"));
        Assert.Empty(Game.All<BerenjenaController>());
        Assert.Empty(Game.All<PlatanoController>());
        Assert.Empty(Game.All<brocoliController>());
        Assert.Empty(Game.All<CalabasaController>());
        Assert.Empty(Game.All<PortalController>());

        // One frame plus 270 frames is 5.42 s at 0.02 s a frame.
        Game.Run(270);
        Assert.Equal("scenario", Engine.sceneName);
        Game.Run(10);
        Assert.Equal(victory, Engine.sceneName);
        Game.Press("Return");
        Assert.Equal("credits", Engine.sceneName);
    }
}
