using UnityEngine;
using Xunit;

public class HolesTest
{
    [Theory]
    [InlineData("Player1", "H1A", "H1B")]
    [InlineData("Player2", "H2A", "H2B")]
    public void AHoleCarriesItsPlayerToItsPairAndNobodyWhileItCools(string player, string top, string bottom)
    {
        Game.Start("scenario", 70);
        Game.Run(1);
        var body = GameObject.FindWithTag(player);

        Game.Walk(player, Game.At(top));
        Assert.True(Game.Distance(Game.At(bottom), body.transform.position) < 0.05f);
        Assert.True(player == "Player1" ? body.GetComponent<Player1Controller>().enSub : body.GetComponent<Player2Controller>().enSub);

        // Off the hole and back on at once: it is cooling down and carries nobody.
        Vector2 beside = Game.At(bottom) + new Vector3(0.4f, 0, 0);
        Game.Walk(player, beside);
        Game.Walk(player, Game.At(bottom));
        Assert.True(Game.Distance(Game.At(bottom), body.transform.position) < 0.05f);

        // After the 3 s cool-down it carries the player back up.
        Game.Walk(player, beside);
        Game.Run(150);
        Game.Walk(player, Game.At(bottom));
        Assert.True(Game.Distance(Game.At(top), body.transform.position) < 0.05f);
    }
}
