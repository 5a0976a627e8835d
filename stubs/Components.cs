// Stand-in for Unity's built-in components and assets: sprites and textures, SpriteRenderer, the
// Animator with the animation events that its clips carry, AudioSource, ParticleSystem, Canvas,
// and 2D physics (box colliders, OverlapPoint, Rigidbody2D).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture2D : Object
    {
        public int width { get; private set; }
        public int height { get; private set; }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, name = texture.name };
        }
    }

    public class GUISkin : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }

    /// <summary>Parameters, and the events of the clips they start: a trigger's clip sends its
    /// event once when it ends; a bool's clip sends it every clip length while the bool is true.
    /// A trigger with no clip is used up by the next update.</summary>
    public class Animator : Behaviour
    {
        class Clip { public string parameter, function; public float length, played; }

        Dictionary<string, bool> parameters = new Dictionary<string, bool>();
        HashSet<string> triggers = new HashSet<string>();
        List<Clip> clips = new List<Clip>();

        public bool GetBool(string name) { bool v; return parameters.TryGetValue(name, out v) && v || triggers.Contains(name); }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetTrigger(string name) { triggers.Add(name); }

        /// <summary>The bools that are true and the triggers whose clip has not yet ended.</summary>
        public IEnumerable<string> ParametersOn
        {
            get
            {
                foreach (var p in parameters) if (p.Value && !triggers.Contains(p.Key)) yield return p.Key;
                foreach (string t in triggers) yield return t;
            }
        }

        /// <summary>Part of the animation asset: the clip that the parameter plays and its event.</summary>
        public void AddClip(string parameter, string eventFunction, float length)
        {
            clips.Add(new Clip { parameter = parameter, function = eventFunction, length = length });
        }

        void Update()
        {
            var ended = new List<string>(triggers);
            foreach (Clip clip in clips.ToArray())
            {
                bool trigger = triggers.Contains(clip.parameter);
                if (!trigger && !GetBool(clip.parameter)) { clip.played = 0; continue; }
                if (trigger) ended.Remove(clip.parameter);
                clip.played += Time.deltaTime;
                if (clip.played < clip.length) continue;
                clip.played = 0;
                if (trigger) triggers.Remove(clip.parameter);
                gameObject.SendMessage(clip.function);
            }
            foreach (string t in ended) triggers.Remove(t);
        }

        internal override void Cloned(Dictionary<Object, Object> map)
        {
            parameters = new Dictionary<string, bool>(parameters);
            triggers = new HashSet<string>(triggers);
            clips = clips.ConvertAll(c => new Clip { parameter = c.parameter, function = c.function, length = c.length });
        }
    }

    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Contains(Vector2 p)
        {
            Vector3 c = transform.position, s = transform.lossyScale;
            return System.Math.Abs(p.x - c.x) <= System.Math.Abs(size.x * s.x) / 2 && System.Math.Abs(p.y - c.y) <= System.Math.Abs(size.y * s.y) / 2;
        }

        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position, sa = transform.lossyScale, sb = other.transform.lossyScale;
            return System.Math.Abs(a.x - b.x) * 2 <= System.Math.Abs(size.x * sa.x) + System.Math.Abs(other.size.x * sb.x)
                && System.Math.Abs(a.y - b.y) * 2 <= System.Math.Abs(size.y * sa.y) + System.Math.Abs(other.size.y * sb.y);
        }
    }

    public class BoxCollider2D : Collider2D { }

    public class Collision2D
    {
        public GameObject gameObject { get; private set; }
    }

    public static class Physics2D
    {
        public static Collider2D OverlapPoint(Vector2 point)
        {
            foreach (GameObject go in Host.objects)
                foreach (Component c in go.components)
                    if (c is Collider2D box && c.Alive && box.Contains(point)) return box;
            return null;
        }
    }

    public class Rigidbody2D : Component
    {
        Vector2 velocity;

        /// <summary>A continuous force on a body of mass 1 for one physics step.</summary>
        public void AddForce(Vector2 force)
        {
            velocity = new Vector2(velocity.x + force.x * Time.deltaTime, velocity.y + force.y * Time.deltaTime);
        }

        internal void Move() { transform.position = transform.position + (Vector3)velocity * Time.deltaTime; }
    }
}
