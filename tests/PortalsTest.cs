/*
 * Drives the seeded scenario through the Game helpers and checks the portals: the right portal's
 * spirals turn opposite ways, two knives from player 1 remove the left portal, and the right
 * portal's skeletons are timed in Game.Run's fixed 0.02 s frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PortalsTest
{
    [Fact]
    public void PortalsSpinPutOutSkeletonsEveryThreeSecondsAndTwoKnivesTakeOne()
    {
        Game.Start("scenario", 1);
        Game.Run(1);
        // Arranged: nobody dies, so the portals stay for the next skeletons.
        Game.Get<Player1Controller>("Player1").salud = 1000000;
        Game.Get<Player2Controller>("Player2").salud = 1000000;
        var portals = Game.All<PortalController>().OrderBy(p => p.transform.position.x).ToList();
        Assert.Equal(2, portals.Count);

        var spirals = Game.All<PortalRotation>().Where(s => Game.Distance(s.transform.position, portals[1].transform.position) < 0.01f).ToList();
        Game.Run(10);
        Assert.Equal(30f, spirals.Single(s => s.name == "Portal_espiral").transform.eulerAngles.z, 3);
        // 340 stands for a turn of -20 degrees, as Rotate wraps z into [0, 360).
        Assert.Equal(340f, spirals.Single(s => s.name == "Portal_espiral2").transform.eulerAngles.z, 3);

        // Player 1 throws two knives at the left portal: 3 points, then 0, then below 0 and gone.
        var player1 = GameObject.FindWithTag("Player1").transform;
        player1.position = portals[0].transform.position - new Vector3(1, 0, 0);
        Input.SetAxis("Horizontal2", 1);
        Game.Run(1);
        // Axes hold their value until set again, so it goes back to 0 before the throws.
        Input.SetAxis("Horizontal2", 0);
        Game.Press("Disparar2");
        Game.Run(25);
        Assert.Equal(0, portals[0].ptosVida);
        Game.Press("Disparar2");
        Game.Run(25);
        Assert.DoesNotContain(portals[0], Game.All<PortalController>());

        // The right portal's first skeleton comes 3 s after its first frame (the scene's second),
        // the next 2.975 s later.
        int frames = 10 + 1 + 1 + 25 + 1 + 25;
        // frames starts at the 63 frames run since the scene's second; 3 s at 0.02 s a frame is
        // 150 frames.
        while (Game.All<esqueletoController>().Count == 0)
        {
            Game.Run(1);
            frames++;
        }
        Assert.InRange(frames, 150, 152);
        var skeleton = Game.All<esqueletoController>().Single();
        var player2 = GameObject.FindWithTag("Player2").transform;
        float gap = Game.Distance(skeleton.transform.position, player2.position);
        Game.Run(25);
        // 0.4 to 0.5 units over 25 frames, half a second, is 0.8 to 1 unit a second.
        Assert.InRange(gap - Game.Distance(skeleton.transform.position, player2.position), 0.4f, 0.5f);
        frames = 25;
        while (Game.All<esqueletoController>().Count == 1)
        {
            Game.Run(1);
            frames++;
        }
        // Counting from the 25 frames above, 2.975 s is 148.75 frames.
        Assert.InRange(frames, 148, 150);
    }
}
