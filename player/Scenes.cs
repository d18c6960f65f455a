// The player's scenes, the host's stand-in for the game's Unity scenes: each builds just the objects its scripts look up,
// with the components, positions, tags, parents, fields, button messages and clip events they use. Art is blank.
using UnityEngine;

public static partial class Scenes
{
    public static bool Build(string level)
    {
        switch (level)
        {
            case "S2": S2(); return true;
            case "S3": S3(); return true;
            case "S4": S4(); return true;
            case "S5": S5(); return true;
            case "S6": S6(); return true;
            case "S7": S7(); return true;
            case "S8": S8(); return true;
            case "S9": S9(); return true;
            default: return false;
        }
    }

    // What every scene holds: sparkles P1–P5, sounds A1–A13, the task, click and press sounds,
    // the camera, and "next" below the screen, sending "next" to the scene's script.
    static void Shared(GameObject script, float cameraX = 0)
    {
        for (int i = 1; i <= 5; i++) Obj("P" + i).Add<ParticleSystem>();
        for (int i = 1; i <= 13; i++) Obj("A" + i).Add<AudioSource>();
        foreach (string sound in new[] { "task_sound", "click", "btndownsound" }) Obj(sound).Add<AudioSource>();
        Obj("tk2dCamera", cameraX, 0, -10).Add<Camera>();
        Obj("next", 0, -10).Button(script, "next");
    }

    // A new object at a world position, under a parent if one is given.
    static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
    {
        var go = new GameObject(name);
        go.transform.position = new Vector3(x, y, z);
        if (parent != null) go.transform.parent = parent.transform;
        return go;
    }

    static GameObject Add<T>(this GameObject go) where T : Component
    {
        go.AddComponent<T>();
        return go;
    }

    static GameObject Sprite(this GameObject go, float alpha = 1)
    {
        go.AddComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha);
        return go;
    }

    static GameObject Clipped(this GameObject go, float width, float height, float alpha = 1)
    {
        var sprite = go.AddComponent<tk2dClippedSprite>();
        sprite.ClipRect = new Rect(0, 0, width, height);
        sprite.color = new Color(1, 1, 1, alpha);
        return go;
    }

    static GameObject Box(this GameObject go, bool enabled = true, float width = 1, float height = 1)
    {
        var box = go.AddComponent<BoxCollider>();
        box.enabled = enabled;
        box.size = new Vector3(width, height, 1);
        return go;
    }

    // A button on its own collider: a click sends the message, with the value where the receiver takes one.
    static GameObject Button(this GameObject go, GameObject target, string message, int value = 0, bool enabled = true)
    {
        var button = go.Box().AddComponent<tk2dButton>();
        button.targetObject = target;
        button.messageName = message;
        button.messageValue = value;
        button.enabled = enabled;
        return go;
    }

    static GameObject Tagged(this GameObject go, string tag)
    {
        go.tag = tag;
        return go;
    }
}
