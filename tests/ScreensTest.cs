/*
 * Walks the screen chain: title to tutorial to scenario, each on a key press. Victory leads to
 * credits on Return or after 10 s, and Return on credits goes back to the title.
 */
using UnityEngine;
using Xunit;

public class ScreensTest
{
    [Fact]
    public void AnyKeyLeadsFromTitleToTutorialToTheBoard()
    {
        Game.Start("pressStart", 1);
        Game.Run(5);
        Assert.Equal("pressStart", Engine.sceneName);
        Game.Press("Return");
        Assert.Equal("tutorial", Engine.sceneName);
        Game.Run(5);
        Assert.Equal("tutorial", Engine.sceneName);
        Game.Press("Disparar");
        Assert.Equal("scenario", Engine.sceneName);
    }

    [Fact]
    public void VictoryGoesToCreditsOnAKeyOrAfterTenSecondsAndCreditsBackToTitle()
    {
        Game.Start("victoriaB1", 1);
        Game.Press("Return");
        Assert.Equal("credits", Engine.sceneName);
        Game.Run(5);
        Game.Press("Return");
        Assert.Equal("pressStart", Engine.sceneName);

        Game.Start("victoriaB2", 1);
        // 495 frames are 9.9 s; 10 more make 10.1 s.
        Game.Run(495);
        Assert.Equal("victoriaB2", Engine.sceneName);
        Game.Run(10);
        Assert.Equal("credits", Engine.sceneName);
    }
}
