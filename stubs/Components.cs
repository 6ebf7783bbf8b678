// Stand-in for Unity's built-in components and assets: Camera, NavMeshAgent, Animation, Animator,
// audio, particles, Light, Renderer and the named blank assets (clips, materials, text).
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>An orthographic camera: screen pixels map onto the plane it faces (the ground, for a
    /// camera turned to look straight down).</summary>
    public class Camera : Behaviour
    {
        /// <summary>Half the visible height in world units.</summary>
        public float orthographicSize = 18f;

        public static Camera main
        {
            get
            {
                foreach (var c in Engine.Active<Camera>()) if (c.gameObject.tag == "MainCamera") return c;
                return null;
            }
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float scale = 2 * orthographicSize / Screen.height;
            return transform.position + transform.rotation * new Vector3((p.x - Screen.width / 2f) * scale, (p.y - Screen.height / 2f) * scale, p.z);
        }

        public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), transform.forward); }
    }

    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public Vector3? destination;

        public bool SetDestination(Vector3 target) { destination = target; return true; }

        internal override void EngineUpdate()
        {
            if (destination == null) return;
            Vector3 to = destination.Value - transform.position;
            float step = speed * Time.deltaTime;
            if (to.magnitude > 1e-4f) transform.rotation = Quaternion.LookRotation(new Vector3(to.x, 0, to.z));
            transform.position = to.magnitude <= step ? destination.Value : transform.position + to.normalized * step;
        }
    }

    public class AnimationClip : Object { }

    public class AnimationState { public float speed = 1f; }

    public class Animation : Behaviour
    {
        public string playing;
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public void CrossFade(string clip) { playing = clip; }
        public AnimationState this[string clip]
        {
            get { if (!states.ContainsKey(clip)) states[clip] = new AnimationState(); return states[clip]; }
        }
    }

    public class Animator : Behaviour
    {
        public Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip lastPlayed;
        public void PlayOneShot(AudioClip clip) { lastPlayed = clip; }
    }

    public static class AudioListener { public static float volume = 1f; }

    public class ParticleEmitter : Component { public bool emit; }

    public class Light : Behaviour { public float intensity = 1f; }

    public class Material : Object { }

    public class Renderer : Component { public Material material; }

    public class TextAsset : Object
    {
        public string text { get; }
        public TextAsset(string text) { this.text = text; }
    }

    public class GUIStyle { public string name; }

    public class GUISkin : Object
    {
        readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
        public GUIStyle GetStyle(string styleName)
        {
            if (!styles.ContainsKey(styleName)) styles[styleName] = new GUIStyle { name = styleName };
            return styles[styleName];
        }
    }
}
