// Stand-in for the Unity engine's visible parts: textures, materials, renderers, cameras, the legacy GUI
// elements, animation and particles. Nothing is drawn; every value the game reads is kept or computed,
// and what would be seen or played is written on the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }

    public class Texture : Object { }
    public class Texture2D : Texture { }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        Material shared;
        /// <summary>
        /// The first read makes a blank material named after the object, and later reads give that
        /// same one; Unity's material getter instead copies the shared material on first access.
        /// </summary>
        public Material material { get { return shared ?? (shared = new Material { name = gameObject.name }); } set { shared = value; } }
    }
    public class MeshRenderer : Renderer { }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public static Camera main
        {
            get
            {
                GameObject go = GameObject.FindWithTag("MainCamera");
                return go == null ? null : go.GetComponent<Camera>();
            }
        }
        public Ray ViewportPointToRay(Vector3 p)
        {
            float h = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), w = h * Screen.width / Screen.height;
            Vector3 local = new Vector3((p.x - 0.5f) * 2 * w, (p.y - 0.5f) * 2 * h, 1);
            // The ray starts at the camera's position; Unity's ViewportPointToRay starts the ray
            // on the camera's near plane.
            return new Ray(transform.position, transform.rotation * local);
        }
        public Ray ScreenPointToRay(Vector3 p) { return ViewportPointToRay(new Vector3(p.x / Screen.width, p.y / Screen.height, 0)); }
    }

    public class GUIElement : Behaviour
    {
        /// <summary>The element's rectangle on screen, in pixels from the bottom left, as Unity places it.</summary>
        public Rect GetScreenRect()
        {
            Vector3 p = transform.position, s = transform.localScale;
            Rect inset = this is GUITexture ? ((GUITexture)this).pixelInset : new Rect();
            float w = s.x * Screen.width + inset.width, h = s.y * Screen.height + inset.height;
            return new Rect(p.x * Screen.width - s.x * Screen.width / 2 + inset.x, p.y * Screen.height - s.y * Screen.height / 2 + inset.y, w, h);
        }
        public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
    }

    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;
    }

    public class GUIText : GUIElement
    {
        public string text = "";
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public class AnimationState
    {
        public float length = 1, speed = 1;
        public WrapMode wrapMode;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;
        float startedAt;
        public WrapMode wrapMode;

        /// <summary>Every clip name asked for is a blank clip of 1 s.</summary>
        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { wrapMode = wrapMode };
                return s;
            }
        }
        public bool IsPlaying(string name)
        {
            if (playing != name) return false;
            AnimationState s = this[name];
            WrapMode mode = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
            return mode == WrapMode.Loop || mode == WrapMode.PingPong || mode == WrapMode.ClampForever || Time.time - startedAt < s.length / Math.Max(s.speed, 1e-3f);
        }
        public void CrossFade(string name) { Start("CrossFade", name); }
        /// <summary>
        /// The fade length is ignored, and the clip switches at once.
        /// </summary>
        public void CrossFade(string name, float fadeLength) { Start("CrossFade", name); }
        public bool Play(string name) { Start("Play", name); return true; }
        public void Stop() { playing = null; }
        public void Rewind(string name) { if (playing == name) startedAt = Time.time; }
        void Start(string how, string name)
        {
            if (how == "CrossFade" && IsPlaying(name)) return;
            playing = name;
            startedAt = Time.time;
            Debug.Log("[anim] " + gameObject.name + ": " + how + " " + name);
        }
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// The state only goes to the log; no animation state is changed.
        /// </summary>
        public void Play(string stateName) { Debug.Log("[anim] " + gameObject.name + ": Play " + stateName); }
    }

    public class ParticleSystem : Component
    {
        public void Play() { Debug.Log("[particles] " + gameObject.name + ": Play"); }
    }

    public struct Particle
    {
        public Vector3 position;
        public float energy;
    }

    public class ParticleEmitter : Component
    {
        Particle[] live = new Particle[0];
        public float maxEnergy = 1;
        public Particle[] particles { get { return (Particle[])live.Clone(); } set { live = Array.FindAll(value, p => p.energy > 0); } }
        public int particleCount { get { return live.Length; } }
        public void Emit() { Emit(1); }
        public void Emit(int count)
        {
            Particle[] more = new Particle[count];
            for (int i = 0; i < count; i++) more[i] = new Particle { position = transform.position, energy = maxEnergy };
            particles = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(live, more));
            Debug.Log("[particles] " + gameObject.name + ": Emit " + count);
        }
    }

    public static class Gizmos
    {
        public static void DrawIcon(Vector3 center, string name) { }
    }

    public static class GUI
    {
        /// <summary>The frame's click in GUI coordinates (from the top left), set by the host; null when none.</summary>
        public static Vector2? click;

        public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount)
        {
            if (click == null || !position.Contains(click.Value)) return selected;
            int rows = (texts.Length + xCount - 1) / xCount;
            int column = (int)((click.Value.x - position.x) / (position.width / xCount)), row = (int)((click.Value.y - position.y) / (position.height / rows));
            int index = row * xCount + column;
            return index < texts.Length ? index : selected;
        }
    }
}
