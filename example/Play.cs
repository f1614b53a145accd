// The start: builds each scene in place of Unity's, and plays from standard input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Play
{
    /// <summary>
    /// Build assigns these on each scene load, and Send reads all three to report state, so Send
    /// needs a loaded scene first.
    /// </summary>
    public static GameObject player, question, panel;

    /// <summary>
    /// SceneManager calls Build after it clears the object list at the end of a frame, so each load
    /// gets a fresh set of the same objects.
    /// </summary>
    static Play() => SceneManager.sceneLoaded += Build;

    static void Main()
    {
        Load(0);
        // Each input line plays one frame and prints the state line Send returns; the loop ends
        // when input ends.
        for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(Send(line));
    }

    public static void Load(int scene)
    {
        SceneManager.LoadScene(scene);
        // LoadScene only records the index. This frame performs the swap and calls Build, so the
        // new objects exist on return, but they get Awake and Start only on the next frame.
        PlayerLoop.Frame(null);
    }

    // a, d and w: keys held; else a click: its method, then its object.
    public static string Send(string line)
    {
        var words = line.Split(' ');
        // Every character must be a, d or w, so an empty line is also a key frame with no key
        // held. For example, "dw" holds D and W for one frame, parsed case-insensitively.
        if (line.All("adw".Contains))
            PlayerLoop.Frame(null, line.Select(key => Enum.Parse<KeyCode>(key + "", true)).ToArray());
        else
            PlayerLoop.Frame(() =>
            {
                // The second word, if present, names the object set as the current selection
                // before the message goes out.
                EventSystem.current.currentSelectedGameObject = PlayerLoop.scene.Find(o => o.name == words.ElementAtOrDefault(1));
                // The first word is sent as a method name to every active object. The list is
                // copied because a handler may add or remove objects.
                foreach (var o in PlayerLoop.scene.ToList()) if (o.activeSelf) o.SendMessage(words[0]);
            });
        var p = player.transform.position;
        var q = question.GetComponent<randomQ>();
        // In scene 1, with the player at x 0.4 on the ground, this gives "scene 1: x 0.4, y 0.0".
        // The question and its three answers are added while it is shown, and ", try again" while
        // the panel is up.
        return $"scene {SceneManager.GetActiveScene().buildIndex}: x {p.x:0.0}, y {p.y:0.0}"
            + (question.activeSelf ? $", {q.num1.text} x {q.num2.text}: {q.answer.text} {q.answer2.text} {q.answer3.text}" : "")
            + (panel.activeSelf ? ", try again" : "");
    }

    static GameObject Put(string name, float x)
    {
        var o = new GameObject(name);
        o.transform.position = new(x, 0, 0);
        // Without a collider, the stub's contact test would never report this object.
        o.AddComponent<Collider2D>();
        return o;
    }

    /// <summary>
    /// Lays out one row at y 0: goal at -6, hazard at -3, player at 0, apple at 3 and fire at 6.
    /// Walking right meets the apple first, and walking left meets the hazard first.
    /// </summary>
    static void Build()
    {
        player = Put("player", 0);
        player.tag = "Player";
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        player.AddComponent<SpriteRenderer>();
        var c = player.AddComponent<charcont>();
        (c.checkbox, c.backsound) = (player.transform, new GameObject("music"));
        player.AddComponent<click>().button = player.AddComponent<AudioSource>();

        question = new GameObject("question");
        // The question and the panel start hidden; Send reports them only once they are active.
        question.SetActive(false);
        var q = question.AddComponent<randomQ>();
        (q.canvas, q.num1, q.num2, q.answer, q.answer2, q.answer3) = (question, new(), new(), new(), new(), new());
        Button NewButton(int i) => new GameObject("button" + i).AddComponent<Button>();
        (q.button1, q.button2, q.button3) = (NewButton(1), NewButton(2), NewButton(3));

        var apple = Put("apple", 3);
        var a = apple.AddComponent<collectable>();
        (a.apple, a.other, a.canvas, a.applesound) = (apple, new GameObject("other"), question, apple.AddComponent<AudioSource>());

        panel = new GameObject("panel");
        panel.SetActive(false);
        Put("hazard", -3).AddComponent<fire>().cavas = panel;
        // Only scene 6 tags this object fire2; every other scene tags it fire.
        Put("fire", 6).tag = SceneManager.GetActiveScene().buildIndex == 6 ? "fire2" : "fire";
        Put("goal", -6).AddComponent<nextlevel>();
    }
}
