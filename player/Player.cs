// Stand-in for the Unity player: builds a scene's objects (Scenes), runs its frames at 30 a second and feeds the mouse
// from typed commands: wait SECONDS, click NAME, hold NAME SECONDS, drag NAME TARGET [SECONDS], show NAME.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class Player
{
    // Half the width and height of what the camera shows: the pointer can only press there.
    const float halfWidth = 4.8f, halfHeight = 3.2f;
    public bool stopped;
    Vector3 grip;

    public static void Main(string[] args)
    {
        // With no argument the run starts in scene S2.
        var player = new Player(args.Length > 0 ? args[0] : "S2");
        string line;
        while (!player.stopped && (line = Console.ReadLine()) != null) player.Do(line);
    }

    // A new run: a fresh game state, then the scene.
    public Player(string scene)
    {
        // A new GameManager for each run, so counters such as crack_count and collision_count
        // start from their defaults.
        GameManager.Instance = new GameManager();
        // Set before Load, which calls it; a level with no builder in Scenes ends the run instead
        // of leaving an empty scene.
        Engine.BuildScene = level =>
        {
            Console.WriteLine("loaded " + level);
            if (!Scenes.Build(level))
            {
                Console.WriteLine("reached " + level + ", which is not part of this code: stopping");
                stopped = true;
            }
        };
        Engine.Load(scene);
    }

    public void Do(string line)
    {
        // A null separator splits on any whitespace, and dropped empty entries keep repeated
        // spaces from adding words.
        string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || stopped) return;
        // The key is the verb plus its argument count, so "drag box bin 2" becomes "drag 3".
        string command = words[0] + " " + (words.Length - 1);
        // Kept for "drag NAME TARGET" when no seconds are given.
        float seconds = 0.5f;
        bool timed = command == "wait 1" || command == "hold 2" || command == "drag 3";
        // && binds before ||, so seconds < 0 is checked for every command. Untimed commands keep
        // 0.5 and pass, and a negative time is refused.
        if (timed && !float.TryParse(words[words.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0)
        {
            Console.WriteLine("error: bad seconds in '" + line + "'");
            return;
        }
        switch (command)
        {
            case "wait 1": Run(seconds); break;
            case "show 1": Show(words[1]); break;
            case "click 1": if (Press(words[1])) Release(); break;
            case "hold 2": if (Press(words[1])) { Run(seconds); Release(); } break;
            case "drag 2": case "drag 3": Drag(words[1], words[2], seconds); break;
            default: Console.WriteLine("error: bad line '" + line + "'"); break;
        }
    }

    // Presses on the object, moves the pointer so that the object comes onto the target, keeps it there, then releases.
    void Drag(string name, string targetName, float seconds)
    {
        GameObject target = Find(targetName);
        if (target == null || !Press(name)) return;
        // At least one frame, so even "drag a b 0" moves the object onto the target before the
        // release.
        for (int i = 0; i < Math.Max(1, Frames(seconds)) && !stopped; i++)
        {
            // The grip found at the press is kept, so the pointer stays on the part of the
            // collider that was on screen.
            Input.mousePosition = target.transform.position + grip - Camera.main.transform.position;
            Engine.Frame();
        }
        Release();
    }

    /// <summary>
    /// Rounded to the nearest frame: with a 1/30 s frame, 0.5 s gives 15 frames.
    /// </summary>
    static int Frames(float seconds) => (int)Math.Round(seconds / Time.deltaTime);

    void Run(float seconds)
    {
        for (int i = 0; i < Frames(seconds) && !stopped; i++) Engine.Frame();
    }

    static GameObject Find(string name)
    {
        GameObject found = GameObject.Find(name);
        if (found == null) Console.WriteLine("error: no active object named " + name);
        return found;
    }

    // Puts the pointer on the object, or on the part of its collider that is on screen, and presses.
    bool Press(string name)
    {
        GameObject pressed = Find(name);
        if (pressed == null) return false;
        Vector3 position = pressed.transform.position, offset = position - Camera.main.transform.position;
        // The pointer is held to the visible area: an offset x of 6 becomes 4.8, giving a grip x
        // of -1.2.
        Vector3 point = new Vector3(Mathf.Clamp(offset.x, -halfWidth, halfWidth), Mathf.Clamp(offset.y, -halfHeight, halfHeight), 0);
        grip = new Vector3(point.x - offset.x, point.y - offset.y, 0);
        var collider = pressed.GetComponent<Collider>();
        // An object whose centre is off screen can still be pressed if its collider reaches the
        // clamped point, tested by shifting the bounds centre by the grip.
        if ((grip.x != 0 || grip.y != 0) && (collider == null || !collider.bounds.Contains(collider.bounds.center + grip)))
        {
            Console.WriteLine("error: " + name + " is off screen at " + position);
            return false;
        }
        Input.mousePosition = point;
        Input.mouseHeld = true;
        // One frame with the button held, so scripts see the press before any release or further
        // frames.
        Engine.Frame();
        return true;
    }

    void Release()
    {
        Input.mouseHeld = false;
        // After a stop the scene reached a level with no builder, so no frame runs.
        if (!stopped) Engine.Frame();
    }

    void Show(string name)
    {
        // Searches every object, inactive ones too, unlike Find, which sees only active objects.
        GameObject shown = Engine.objects.FirstOrDefault(o => o.name == name);
        if (shown == null)
        {
            Console.WriteLine("error: no object named " + name);
            return;
        }
        var sprite = shown.GetComponent<tk2dBaseSprite>();
        Console.WriteLine(name + " at " + shown.transform.position + (sprite is tk2dSprite s && s.spriteName != null ? " sprite " + s.spriteName : "")
            + (sprite != null ? " alpha " + sprite.color.a.ToString("0.##", CultureInfo.InvariantCulture) : "") + (shown.activeInHierarchy ? " active" : " inactive"));
    }
}
