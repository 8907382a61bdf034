// The host's part: starts the engine stand-in with the three scenes and takes typed commands in place
// of taps, contacts and keys. `dotnet run --project example` reads them from standard input.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Host
{
    const string Usage = "commands: click NAME, frames N, key space, move X Y, enter NAME, stay NAME, exit NAME, show, objects, prefs";

    readonly TextWriter output;

    public bool quit { get; private set; }

    public Host(TextWriter output)
    {
        this.output = output;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Application.quitting += () => quit = true;
        Engine.Start(Scenes.Build);
        Engine.Frame();
    }

    public static void Main()
    {
        var host = new Host(Console.Out);
        Console.WriteLine("scene " + Engine.sceneName + "; " + Usage);
        string line;
        while (!host.quit && (line = Console.ReadLine()) != null)
        {
            host.Run(line);
        }
    }

    public void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words.FirstOrDefault())
            {
                case null:
                    break;
                case "click":
                    Click(words[1]);
                    break;
                case "frames":
                    for (int i = int.Parse(words[1]); i > 0 && !quit; i--)
                    {
                        Engine.Frame();
                    }
                    break;
                case "key":
                    Engine.PressKey(Enum.Parse<KeyCode>(words[1], true));
                    break;
                case "move":
                    var position = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
                    if (Hero() is GameObject hero)
                    {
                        hero.transform.position = position;
                    }
                    break;
                case "enter":
                    Touch("OnTriggerEnter2D", words[1]);
                    break;
                case "stay":
                    Touch("OnTriggerStay2D", words[1]);
                    break;
                case "exit":
                    Touch("OnTriggerExit2D", words[1]);
                    break;
                case "show":
                    Show();
                    break;
                case "objects":
                    foreach (var gameObject in Engine.Objects)
                    {
                        var sprite = gameObject.GetComponent<SpriteRenderer>()?.sprite;
                        output.WriteLine(gameObject.name + " [" + gameObject.tag + "] " + Position(gameObject.transform.position)
                            + (sprite ? " sprite " + sprite.name : "") + (gameObject.activeInHierarchy ? "" : " (hidden)"));
                    }
                    break;
                case "prefs":
                    foreach (var pref in Engine.Prefs)
                    {
                        output.WriteLine(pref.Key + " = " + pref.Value);
                    }
                    break;
                default:
                    output.WriteLine(Usage);
                    break;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
        {
            output.WriteLine(Usage);
        }
        if (quit)
        {
            output.WriteLine("the game quit");
        }
    }

    GameObject Hero()
    {
        var hero = GameObject.FindGameObjectWithTag("Player");
        if (hero == null)
        {
            output.WriteLine("no hero in this scene");
        }
        return hero;
    }

    void Click(string name)
    {
        var button = Engine.Objects.Where(g => g.name == name && g.activeInHierarchy).Select(g => g.GetComponent<Button>()).FirstOrDefault(b => b);
        if (button == null)
        {
            output.WriteLine(name + " is not shown");
            return;
        }
        button.onClick();
    }

    /// <summary>The hero's collider meets the nearest active object named or tagged so: both sides hear it.</summary>
    void Touch(string message, string name)
    {
        var hero = Hero();
        if (hero == null)
        {
            return;
        }
        var other = Engine.Objects
            .Where(g => g != hero && g.activeInHierarchy && (g.name == name || g.tag == name) && g.GetComponent<Collider2D>() is Collider2D c && c.enabled)
            .OrderBy(g => Distance(g.transform.position, hero.transform.position))
            .FirstOrDefault();
        if (other == null)
        {
            output.WriteLine("no active " + name + " to meet");
            return;
        }
        hero.SendMessage(message, other.GetComponent<Collider2D>());
        other.SendMessage(message, hero.GetComponent<Collider2D>());
    }

    void Show()
    {
        output.WriteLine("scene " + Engine.sceneName + ", time scale " + Time.timeScale + ", volume " + AudioListener.volume);
        var shown = Engine.Objects.Where(g => g.activeInHierarchy).ToList();
        foreach (var gameObject in shown)
        {
            var text = gameObject.GetComponent<Text>();
            var guiText = gameObject.GetComponent<GUIText>();
            if ((text && text.enabled) || guiText)
            {
                output.WriteLine("text " + gameObject.name + ": " + (text ? text.text : guiText.text).Replace("\n", "\\n"));
            }
        }
        output.WriteLine("images: " + string.Join(", ", shown.Select(g => g.GetComponent<Image>()).Where(i => i && i.enabled)
            .Select(i => i.name + " (" + i.color.r + ", " + i.color.g + ", " + i.color.b + ")")));
        output.WriteLine("buttons: " + string.Join(", ", shown.Where(g => g.GetComponent<Button>()).Select(g => g.name)));
        output.WriteLine("sounds playing: " + string.Join(", ", shown.Where(g => g.GetComponent<AudioSource>()?.isPlaying == true).Select(g => g.name)));
        foreach (var rect in Engine.Drawn)
        {
            output.WriteLine("bar width " + rect.width);
        }
        var hero = GameObject.FindGameObjectWithTag("Player");
        if (hero)
        {
            var animator = hero.GetComponent<Animator>();
            output.WriteLine("hero at " + Position(hero.transform.position) + ", velocity " + Position(hero.GetComponent<Rigidbody2D>().velocity)
                + ", speed " + hero.GetComponent<PlayerController>().currentSpeed + ", "
                + string.Join(" ", new[] { "isJump", "powerJ", "death", "onStairs", "inOil" }.Select(f => f + "=" + animator.GetBool(f))));
        }
        output.WriteLine("MainData: " + string.Join(" ", typeof(MainData).GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => f.Name + "=" + f.GetValue(null))));
    }

    static string Position(Vector2 position) => "(" + position.x + ", " + position.y + ")";

    static float Distance(Vector2 a, Vector2 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
}
