/*
 * xUnit tests drive the game through Play.Send, one frame per call, and check the returned state
 * line or the scene's objects. Each test starts with Play.Load, which rebuilds every object. The
 * tests share static state in Play, PlayerLoop and collectable, so each one sets up its own scene
 * rather than relying on a previous test.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Sends the same keys for the given number of frames and returns the last state line, or the
    /// empty string when frames is zero.
    /// </summary>
    static string Walk(string keys, int frames)
    {
        var line = "";
        while (frames-- > 0) line = Play.Send(keys);
        return line;
    }

    static GameObject Find(string name) => PlayerLoop.scene.Find(o => o.name == name);

    [Fact]
    public void Walking()
    {
        Play.Load(1);
        var sprite = Play.player.GetComponent<SpriteRenderer>();
        Assert.Equal("scene 1: x 0.4, y 0.0", Walk("d", 2));
        Assert.False(sprite.flipX);
        Assert.Equal("scene 1: x 0.4, y 0.0", Walk("a", 2));
        Assert.True(sprite.flipX);
        Assert.Equal("scene 1: x 0.0, y 0.0", Walk("", 2));
    }

    [Fact]
    public void Jumping()
    {
        Play.Load(1);
        // Each pair gives one frame's keys and the height expected after that frame.
        foreach (var (keys, y) in new[] { ("w", "0.3"), ("", "0.5"), ("w", "1.0"), ("", "1.4"), ("w", "1.7") })
            Assert.EndsWith("y " + y, Play.Send(keys));
        Assert.EndsWith("y 0.0", Walk("", 12));
        Assert.EndsWith("y 0.3", Play.Send("w"));
    }

    [Fact]
    public void Apple()
    {
        // Per scene, these are the inclusive ranges expected for collectable.a and collectable.b,
        // since InRange accepts both ends.
        foreach (var (scene, a, a2, b, b2) in new[] { (1, 2, 2, 10, 29), (2, 3, 4, 10, 29), (3, 4, 7, 11, 49) })
        {
            Play.Load(scene);
            var apple = Find("apple");
            // Six frames to the right bring the player within touching distance of the apple at x
            // 3.
            Walk("d", 6);
            Assert.True(Play.question.activeSelf && apple.GetComponent<AudioSource>().isPlaying && Find("apple") == null);
            Assert.InRange(collectable.a, a, a2);
            Assert.InRange(collectable.b, b, b2);
            Assert.Equal(collectable.a * collectable.b, collectable.c);
        }
    }

    [Fact]
    public void Question()
    {
        Play.Load(1);
        Walk("d", 6);
        for (collectable.d = 1; collectable.d <= 3; collectable.d++)
        {
            Play.question.SetActive(true);
            var shown = Play.Send("");
            Assert.Contains($"{collectable.a} x {collectable.b}: ", shown);
            // The correct product is expected in the answer slot chosen by d. With d 1, that is
            // the first of the last three words, index ^3.
            Assert.Equal($"{collectable.c}", shown.Split(' ')[^(4 - collectable.d)]);
            // Button d % 3 + 1 is a wrong pick, for example button2 when d is 1, and must leave
            // the question open. Button d then closes it.
            Play.Send("answercheck button" + (collectable.d % 3 + 1));
            Assert.True(Play.question.activeSelf);
            Play.Send("answercheck button" + collectable.d);
            Assert.False(Play.question.activeSelf);
        }
    }

    [Fact]
    public void Fire()
    {
        Play.Load(6);
        Walk("d", 14);
        // Touching fire in scene 6 and then sending tryagain is expected to stay in scene 6. From
        // scene 1, touching fire leads to scene 7, and tryagain then leads to scene 5.
        Assert.StartsWith("scene 6", Play.Send("tryagain"));
        Play.Load(1);
        Assert.StartsWith("scene 7", Walk("d", 14));
        Assert.StartsWith("scene 5", Play.Send("tryagain"));
        Play.Load(1);
        var panel = Play.panel;
        // Six frames left reach the hazard at x -3, which shows the panel.
        Assert.EndsWith("try again", Walk("a", 6));
        Play.Send("tryagain");
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void Goal()
    {
        Play.Load(1);
        // Fourteen frames left reach the goal at x -6, which is expected to load scene 2.
        Assert.StartsWith("scene 2", Walk("a", 14));
        Assert.StartsWith("scene 3", Play.Send("start"));
    }

    [Fact]
    public void Menu()
    {
        Play.Load(1);
        Assert.StartsWith("scene 0", Play.Send("playagain"));
        Assert.StartsWith("scene 1", Play.Send("nextcharacter"));
        Play.Send("backsounddelete");
        Assert.Null(Find("music"));
        Play.Send("Click");
        Assert.True(Play.player.GetComponent<AudioSource>().isPlaying);
    }
}
