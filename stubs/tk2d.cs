// Stand-in for 2D Toolkit (tk2d): sprites keep their colour, sprite name, sorting order and clip rect;
// an animator is playing or not; a button, pressed while enabled and let go on it, sends its message to its target.
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
    public Color color = new Color(1, 1, 1, 1);
}

public class tk2dSprite : tk2dBaseSprite
{
    public string spriteName;
    public int SortingOrder;
    public void SetSprite(string name) { spriteName = name; }
}

public class tk2dClippedSprite : tk2dBaseSprite
{
    public Rect ClipRect = new Rect(0, 0, 1, 1);
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public bool Playing { get; private set; }
    public void Play() { Playing = true; }
    public void Stop() { Playing = false; }
}

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;
    public int messageValue;
    bool pressed;

    void OnMouseDown() { pressed = enabled; }

    // A click is a press while the button is enabled, let go on the button: one let go elsewhere is no click.
    void OnMouseUpAsButton()
    {
        if (pressed && enabled) targetObject.SendMessage(messageName, messageValue);
    }
}
