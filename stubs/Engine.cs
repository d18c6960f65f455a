// Stand-in for the Unity player loop: the loaded scene's objects, and one frame at a time in Unity's order
// (Start, Update, animators, tweens, due Invokes, the mouse, triggers, then Destroy and LoadLevel at the frame's end).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static Action<string> BuildScene;
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static float time;
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static GameObject pressed;

        public static void Load(string level)
        {
            objects.Clear();
            destroyed.Clear();
            invokes.Clear();
            touching.Clear();
            iTween.tweens.Clear();
            pressed = null;
            Application.loadedLevelName = level;
            BuildScene(level);
        }

        public static void Frame()
        {
            var behaviours = Active<MonoBehaviour>().ToList();
            foreach (var b in behaviours.Where(b => b.enabled && !b.started))
            {
                b.started = true;
                Call(b, "Start", null);
            }
            foreach (var b in behaviours.Where(b => b.enabled && b.started)) Call(b, "Update", null);
            foreach (var animator in Active<Animator>().Where(a => a.enabled).ToList()) animator.Advance(Time.deltaTime);
            iTween.Advance(Time.deltaTime);
            time += Time.deltaTime;
            foreach (var due in invokes.Where(i => i.due <= time).ToList())
            {
                invokes.Remove(due);
                Call(due.target, due.method, null);
            }
            Mouse();
            Triggers();
            foreach (var component in destroyed.OfType<Component>()) component.gameObject.components.Remove(component);
            destroyed.Clear();
            Input.heldBefore = Input.mouseHeld;
            if (Application.requested != null)
            {
                string level = Application.requested;
                Application.requested = null;
                Load(level);
            }
        }

        static IEnumerable<T> Active<T>() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>();

        // Press: OnMouseDown to the front-most enabled collider under the pointer; held: OnMouseDrag to it;
        // release: OnMouseUp, then OnMouseUpAsButton if it is let go on that collider.
        static void Mouse()
        {
            if (Input.GetMouseButtonDown(0))
            {
                pressed = Pointed();
                if (pressed != null) Send(pressed, "OnMouseDown", null);
            }
            else if (Input.mouseHeld && pressed != null) Send(pressed, "OnMouseDrag", null);
            else if (Input.GetMouseButtonUp(0) && pressed != null)
            {
                bool onIt = Pointed() == pressed;
                Send(pressed, "OnMouseUp", null);
                if (onIt) Send(pressed, "OnMouseUpAsButton", null);
                pressed = null;
            }
        }

        // The object of the front-most enabled collider under the pointer.
        static GameObject Pointed()
        {
            Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Unity casts a ray from the camera and tests collider shapes; this stub takes the
            // lowest-z enabled collider whose bounds cover the pointer in x and y.
            return Active<Collider>().Where(c => c.enabled && Overlap(c.bounds, new Bounds { center = point }))
                .OrderBy(c => c.transform.position.z).Select(c => c.gameObject).FirstOrDefault();
        }

        // Every pair of enabled 3D colliders whose bounds overlap in x and y. As in Unity, a collider turned off,
        // destroyed or on an object made inactive while touching sends no OnTriggerExit.
        static void Triggers()
        {
            // Unity sends trigger messages only when a Rigidbody and a trigger are involved and
            // the shapes touch in 3D. Here any two enabled 3D colliders on different objects whose
            // bounds overlap in x and y exchange them.
            var colliders = Active<Collider>().Where(c => c.enabled && !(c is BoxCollider2D)).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].gameObject != colliders[j].gameObject && Overlap(colliders[i].bounds, colliders[j].bounds))
                        now.Add((colliders[i], colliders[j]));
            foreach (var pair in now) Touch(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var pair in touching.Where(p => !now.Contains(p) && colliders.Contains(p.Item1) && colliders.Contains(p.Item2))) Touch(pair, "OnTriggerExit");
            touching = now;
        }

        static void Touch((Collider a, Collider b) pair, string message)
        {
            Send(pair.a.gameObject, message, pair.b);
            Send(pair.b.gameObject, message, pair.a);
        }

        static bool Overlap(Bounds a, Bounds b) =>
            Math.Abs(a.center.x - b.center.x) < (a.size.x + b.size.x) / 2 && Math.Abs(a.center.y - b.center.y) < (a.size.y + b.size.y) / 2;

        internal static bool Send(GameObject target, string method, object value)
        {
            bool received = false;
            foreach (var b in target.components.OfType<MonoBehaviour>().ToList()) received |= Call(b, method, value);
            return received;
        }

        // Calls a script's method by name, private or not, with the value where it takes one; an exception is logged, as Unity does.
        static bool Call(MonoBehaviour target, string method, object value)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null) return false;
            try
            {
                info.Invoke(target, info.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + "\n" + e.InnerException.StackTrace);
            }
            return true;
        }
    }
}
