using System.Linq;
using UnityEngine;
using Xunit;

public class EnemiesTest
{
    [Fact]
    public void EnemiesChaseTheirHalfsPlayerAndContactCostsHealth()
    {
        Game.Start("scenario", 28);
        Game.Run(2);
        var player1 = Game.Get<Player1Controller>("Player1");
        var berenjena = Game.All<BerenjenaController>().First(e => e.transform.position.x < 0);
        var brocoli = Game.All<brocoliController>().First(e => e.transform.position.x < 0);
        Vector2 waiting = berenjena.transform.position;
        float brocoliGap = Game.Distance(brocoli.transform.position, player1.transform.position);

        // On the surface the Berenjena waits; the brocoli closes in at 1 unit a second.
        Game.Run(50);
        Assert.Equal(waiting, (Vector2)berenjena.transform.position);
        Assert.InRange(brocoliGap - Game.Distance(brocoli.transform.position, player1.transform.position), 0.9f, 1f);

        // Underground, the Berenjena closes in too.
        Game.Walk("Player1", Game.At("H1A"));
        Assert.True(player1.enSub);
        float gap = Game.Distance(berenjena.transform.position, player1.transform.position);
        Game.Run(25);
        Assert.InRange(gap - Game.Distance(berenjena.transform.position, player1.transform.position), 0.4f, 0.5f);

        // Each frame of contact after the first takes 1 salud.
        brocoli.transform.position = player1.transform.position + new Vector3(0.2f, 0, 0);
        Game.Run(1);
        int salud = player1.salud;
        Game.Run(5);
        Assert.Equal(salud - 5, player1.salud);

        // Touching a Calabasa takes 10 and it goes.
        brocoli.transform.position = new Vector3(-15, 0, 0);
        var calabasa = Game.All<CalabasaController>().First();
        calabasa.transform.position = player1.transform.position;
        Game.Run(1);
        Assert.Equal(salud - 15, player1.salud);
        Assert.DoesNotContain(calabasa, Game.All<CalabasaController>());
    }
}
