/*
 * Puts a player with set magia just beside one of its runes and walks it on, then checks the
 * rune's effect on the other half. RunaF opens a third portal past the x = 3.04 divider, RunaN
 * freezes the other player under ice, RunaR shrinks the other camera and RunaS turns it. Each paid
 * use costs 20 magia and shakes the other camera. Each timed effect still holds 4.8 s later and is
 * over by 5.2 s. With exactly 20 magia nothing happens.
 */
using UnityEngine;
using Xunit;

public class RunesTest
{
    /// <summary>
    /// The local position each camera rests at when it is not shaking.
    /// </summary>
    static readonly Vector3 cameraHome = new Vector3(0, 0, -10);

    /// <summary>The player, with the given magia, walks onto its rune from just beside it.</summary>
    static void Use(string player, string rune, int magia)
    {
        Game.Start("scenario", 3);
        Game.Run(2);
        // Arranged: nobody dies while the rune works.
        Game.Get<Player1Controller>("Player1").salud = 1000000;
        Game.Get<Player2Controller>("Player2").salud = 1000000;
        if (player == "Player1")
            Game.Get<Player1Controller>(player).magia = magia;
        else
            Game.Get<Player2Controller>(player).magia = magia;
        StepOn(player, rune);
    }

    /// <summary>The player walks onto the rune from just beside it.</summary>
    static void StepOn(string player, string rune)
    {
        // Starting 0.4 to the left means Walk reaches the rune by moving right alone.
        GameObject.FindWithTag(player).transform.position = Game.At(rune) - new Vector3(0.4f, 0, 0);
        Game.Walk(player, Game.At(rune));
    }

    static int Magia(string player) => player == "Player1"
        ? Game.Get<Player1Controller>(player).magia : Game.Get<Player2Controller>(player).magia;

    static bool Frozen(string player) => player == "Player1"
        ? Game.Get<Player1Controller>(player).congelado : Game.Get<Player2Controller>(player).congelado;

    /// <summary>Paid 20 of 30 and shook the other camera, which has not settled yet.</summary>
    static void AssertPaidAndShook(string player, string otherCamera)
    {
        // Starting from 30, 10 left means one use cost 20.
        Assert.Equal(10, Magia(player));
        Assert.NotEqual(cameraHome, GameObject.FindWithTag(otherCamera).transform.localPosition);
    }

    [Theory]
    [InlineData("Player1", "RunaF", "Camera2")]
    [InlineData("Player2", "RunaF2", "Camera1")]
    public void RunaFOpensAPortalOnTheOtherHalf(string player, string rune, string otherCamera)
    {
        Use(player, rune, 30);
        AssertPaidAndShook(player, otherCamera);
        var portals = Game.All<PortalController>();
        // Two portals are on the board before any rune, as the twenty-magia case checks.
        Assert.Equal(3, portals.Count);
        // The third listed portal is taken as the one the rune opened.
        float x = portals[2].transform.position.x;
        Assert.True(player == "Player1" ? x > 3.04f : x < 3.04f);
    }

    [Theory]
    [InlineData("Player1", "RunaN", "Camera2", "Player2")]
    [InlineData("Player2", "RunaN2", "Camera1", "Player1")]
    public void RunaNFreezesTheOtherPlayerUnderIceForAWhile(string player, string rune, string otherCamera, string other)
    {
        Use(player, rune, 30);
        AssertPaidAndShook(player, otherCamera);
        Assert.True(Frozen(other));
        var ice = Assert.Single(Game.All<hieloController>());
        Assert.Equal(GameObject.FindWithTag(other).transform.position, ice.transform.position);

        // 240 frames are 4.8 s: the effect still holds while the shake has settled; after 20
        // frames more, 5.2 s, it has ended.
        Game.Run(240);
        Assert.True(Frozen(other));
        Assert.Single(Game.All<hieloController>());
        Assert.Equal(cameraHome, GameObject.FindWithTag(otherCamera).transform.localPosition);
        Game.Run(20);
        Assert.False(Frozen(other));
        Assert.Empty(Game.All<hieloController>());
    }

    [Theory]
    [InlineData("Player1", "RunaR", "Camera2")]
    [InlineData("Player2", "RunaR2", "Camera1")]
    public void RunaRShrinksTheOtherCameraForAWhile(string player, string rune, string otherCamera)
    {
        Use(player, rune, 30);
        AssertPaidAndShook(player, otherCamera);
        var camera = Game.Get<Camera>(otherCamera);
        // 0.1 while shrunk, against the 2.5 it returns to.
        Assert.Equal(0.1f, camera.orthographicSize);
        Game.Run(240);
        Assert.Equal(0.1f, camera.orthographicSize);
        Game.Run(20);
        Assert.Equal(2.5f, camera.orthographicSize);
    }

    [Theory]
    [InlineData("Player1", "RunaS", "Camera2")]
    [InlineData("Player2", "RunaS2", "Camera1")]
    public void RunaSTurnsTheOtherCameraForAWhile(string player, string rune, string otherCamera)
    {
        Use(player, rune, 30);
        AssertPaidAndShook(player, otherCamera);
        var camera = GameObject.FindWithTag(otherCamera).transform;
        // The other camera's z rotation is 180 while turned and 0 otherwise.
        Assert.Equal(180f, camera.eulerAngles.z);
        Game.Run(240);
        Assert.Equal(180f, camera.eulerAngles.z);
        Game.Run(20);
        Assert.Equal(0f, camera.eulerAngles.z);
    }

    [Theory]
    [InlineData("Player1", "RunaS", "Camera2")]
    [InlineData("Player2", "RunaS2", "Camera1")]
    public void RunaSTouchedAgainWhileActiveKeepsTheCameraTurnedThenTurnsItBack(string player, string rune, string otherCamera)
    {
        // 50 magia pays for two touches: 50 - 20 - 20 leaves 10, so the second touch is charged
        // too.
        Use(player, rune, 50);
        StepOn(player, rune);
        Assert.Equal(10, Magia(player));
        var camera = GameObject.FindWithTag(otherCamera).transform;
        Assert.Equal(180f, camera.eulerAngles.z);
        // 260 frames, 5.2 s after the second touch, the camera is back at 0.
        Game.Run(260);
        Assert.Equal(0f, camera.eulerAngles.z);
    }

    [Theory]
    [InlineData("Player1", "RunaF", "Camera2")]
    [InlineData("Player1", "RunaN", "Camera2")]
    [InlineData("Player1", "RunaR", "Camera2")]
    [InlineData("Player1", "RunaS", "Camera2")]
    [InlineData("Player2", "RunaF2", "Camera1")]
    [InlineData("Player2", "RunaN2", "Camera1")]
    [InlineData("Player2", "RunaR2", "Camera1")]
    [InlineData("Player2", "RunaS2", "Camera1")]
    public void WithExactlyTwentyMagiaARuneDoesNothing(string player, string rune, string otherCamera)
    {
        Use(player, rune, 20);
        // A rune needs more than 20 magia: at 20 nothing is charged, no camera moves, no portal
        // opens and nobody freezes.
        Assert.Equal(20, Magia(player));
        var camera = GameObject.FindWithTag(otherCamera);
        Assert.Equal(cameraHome, camera.transform.localPosition);
        Assert.Equal(2.5f, camera.GetComponent<Camera>().orthographicSize);
        Assert.Equal(0f, camera.transform.eulerAngles.z);
        Assert.Equal(2, Game.All<PortalController>().Count);
        Assert.False(Frozen("Player1") || Frozen("Player2"));
    }
}
