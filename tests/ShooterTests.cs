/*
 * Plays scene 1, the shooter, on a fresh host per test, entered through the menu's Startgame call.
 * Each test steers with the arrow keys, Space and C, and reads the player, the gun `bul`, enemies,
 * items and labels from the `show` dump. Some tests set the gun's fields, or place items straight
 * into the scene, to reach a state quickly.
 */
using UnityEngine;
using Xunit;

// Scene 1: the shooter, then the rules of the items.
public class ShooterTests
{
    static Play Shooter(params string[] commands)
    {
        var play = new Play("call menu Startgame");
        play.Do(commands);
        return play;
    }

    [Fact]
    public void ArrowKeysMoveThePlayerWithinTheView()
    {
        var play = Shooter("press LeftArrow", "wait 2");
        Assert.StartsWith("player tag=Player pos=(-8.89, -4.00, 0.00)", play.Of("player"));
        // From the left edge at x -8.89, 0.5 s of RightArrow reaches -3.89: 5 units, a speed of 10
        // per second.
        play.Do("release LeftArrow", "press RightArrow", "wait 0.5");
        Assert.StartsWith("player tag=Player pos=(-3.89, -4.00, 0.00)", play.Of("player"));
    }

    [Fact]
    public void SpaceFiresOneThreeOrFiveBulletsAndCFiresTheSkill()
    {
        // Held for 0.6 s, Space leaves one bullet in flight, and it is gone 0.7 s later.
        var play = Shooter("press Space", "wait 0.6", "release Space");
        Assert.Equal(1, play.Count("bullet(Clone)"));
        play.Do("wait 0.7");
        Assert.Equal(0, play.Count("bullet(Clone)"));
        Assert.Equal(1, play.Count("enemy(Clone)"));

        play.Do("press LeftArrow", "wait 0.5", "release LeftArrow");
        BulletShoot gun = GameObject.Find("bul").GetComponent<BulletShoot>();
        // bulletnum is set directly: at 1 a shot adds two bullet2; at 2 bullet2 rises from 2 to 4
        // and two bullet3 appear.
        gun.bulletnum = 1;
        play.Do("press Space", "wait 0.02", "release Space");
        Assert.Equal(2, play.Count("bullet2(Clone)"));
        gun.bulletnum = 2;
        play.Do("wait 0.5", "press Space", "wait 0.02", "release Space");
        Assert.Equal(4, play.Count("bullet2(Clone)"));
        Assert.Equal(2, play.Count("bullet3(Clone)"));

        play.Do("wait 0.5", "press C", "wait 1.2");
        Assert.Equal(1, play.Count("skill(Clone)"));
        Assert.Contains("skillnum=0", play.Of("bul"));
        Assert.Contains("text=:0", play.Of("skillnumber"));
    }

    [Fact]
    public void EnemiesComeEachRespawnTimeAndGoWhenTheyLeaveTheView()
    {
        // A player standing still is hit by the first enemy, as the next test shows; stepping left
        // lets the enemy leave the view and be removed.
        var play = Shooter("press LeftArrow", "wait 0.5", "release LeftArrow");
        Assert.Equal(1, play.Count("enemy(Clone)"));
        play.Do("wait 2");
        Assert.Equal(0, play.Count("enemy(Clone)"));
        play.Do("wait 1.6");
        Assert.StartsWith("enemy(Clone) tag=Enemy pos=(0.00, 5.", play.Of("enemy(Clone)"));
    }

    [Fact]
    public void EnemiesHitThePlayerUntilGameOver()
    {
        var play = Shooter("wait 2");
        Assert.Contains("life=2", play.Of("player"));
        // Life 2 of 3 shows on the slider as 2 / 3 = 0.67.
        Assert.StartsWith("HP tag=Untagged pos=(650.00, 0.00, 0.00) z=0  Slider value=0.67", play.Of("HP"));
        Assert.Equal(1, play.Count("explosion(Clone)"));
        Assert.Equal(0, play.Count("enemy(Clone)"));
        play.Do("wait 0.8");
        Assert.Equal(0, play.Count("explosion(Clone)"));

        // Eight more seconds of enemies end the game: the player is gone, HP is 0, and the
        // game-over panel, buttons and texts show.
        play.Do("wait 8");
        Assert.Null(play.Of("player"));
        Assert.Contains("Slider value=0", play.Of("HP"));
        foreach (string shown in new[] { "Panel", "Button", "Button2", "Text", "Text3" }) Assert.NotNull(play.Of(shown));
        Assert.Contains("scene 1 loaded", play.Do("call Button Startgame"));
    }

    [Fact]
    public void AnItemPickedUpChangesTheGunAndCountsOnItsLabel()
    {
        var play = Shooter("press LeftArrow", "wait 0.5", "release LeftArrow", "wait 4.5");
        Assert.Contains("bulletnum=1", play.Of("bul"));
        Assert.Contains("lamen=1", play.Of("sol"));
        Assert.Contains("text=X1", play.Of("lame"));
    }

    [Fact]
    public void TheBackgroundScrollsWithTime()
    {
        var play = Shooter("wait 2.5");
        // The texture's y offset equals Time.time, one unit per second of play.
        Assert.Contains($"offset (0.00, {Time.time:0.00})", play.Of("background"));
        Assert.True(Time.time > 2.5f);
    }

    // Puts items of these tags on the player, one after the other.
    static void Pick(Play play, params string[] tags)
    {
        foreach (string tag in tags)
        {
            // Each item is a bare object with only a Collider2D at the player's position; the 0.02
            // s wait runs a frame before the next item is made.
            var item = new GameObject(tag) { tag = tag };
            item.transform.position = GameObject.Find("player").transform.position;
            item.AddComponent<Collider2D>();
            play.Do("wait 0.02");
        }
    }

    [Fact]
    public void ItemsKeepTheGunWithinItsBounds()
    {
        var play = Shooter("press LeftArrow", "wait 0.5", "release LeftArrow");
        // Three lamen leave bulletnum at 2 and three soju leave it at 0, while the soj label
        // counts all three soju.
        Pick(play, "lamen", "lamen", "lamen");
        Assert.Contains("bulletnum=2", play.Of("bul"));
        Pick(play, "soju", "soju", "soju");
        Assert.Contains("bulletnum=0", play.Of("bul"));
        Assert.Contains("text=:3", play.Of("soj"));

        Pick(play, "energydrink");
        Assert.Contains("shootTime=0.7", play.Of("bul"));
        Pick(play, "pokari", "pokari", "pokari", "pokari");
        Assert.Contains("shootTime=0.1", play.Of("bul"));
        Pick(play, "energydrink");
        // The trailing space makes the match exact, so 0.15 or 0.12 would fail.
        Assert.Contains("shootTime=0.1 ", play.Of("bul"));

        Pick(play, "condition", "condition", "condition", "condition");
        Assert.Contains("skillnum=4", play.Of("bul"));
        Pick(play, "dieitem");
        Assert.Contains("text=X1", play.Of("t"));
        Assert.StartsWith("afdielanol(Clone) tag=Untagged pos=(-1.00, 17.00, 0.00)", play.Of("afdielanol(Clone)"));
    }
}
