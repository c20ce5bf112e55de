// Stand-in for Unity's camera, animation, rendering, sound and input (UnityEngine): state only,
// nothing is drawn or heard; a one-shot sound is logged as "[audio] <clip name>".
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;

        /// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera")
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        public Ray ViewportPointToRay(Vector3 position)
        {
            float h = MathF.Tan(fieldOfView * MathF.PI / 360f), aspect = Screen.width / (float)Screen.height;
            Vector3 local = new Vector3((position.x - 0.5f) * 2 * h * aspect, (position.y - 0.5f) * 2 * h, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> values = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => values[name] = value;
        public bool GetBool(string name) => values.TryGetValue(name, out bool v) && v;
        /// <summary>
        /// A trigger here is only a bool left true; Unity clears a trigger once a transition uses
        /// it.
        /// </summary>
        public void SetTrigger(string name) => values[name] = true;
        internal override void Copied() => values = new Dictionary<string, bool>(values);
    }

    public class AnimationState
    {
        public float speed = 1f;
    }

    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;

        /// <summary>
        /// An unknown name creates and keeps a new state here, where Unity's indexer gives null.
        /// </summary>
        public AnimationState this[string name] =>
            states.TryGetValue(name, out AnimationState s) ? s : states[name] = new AnimationState();

        public void CrossFade(string animation) { _ = this[animation]; playing = animation; }
        public bool IsPlaying(string name) => playing == name;
        internal override void Copied() =>
            states = states.ToDictionary(p => p.Key, p => new AnimationState { speed = p.Value.speed });
    }

    public class Material : Object { }
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class Light : Behaviour { }
    public class ParticleSystem : Component { }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
    }

    public class LineRenderer : Component
    {
        public bool enabled = true;
        Vector3[] positions = new Vector3[2];

        public void SetPosition(int index, Vector3 position)
        {
            // An index past the end grows the array here, while Unity logs an error for an index
            // not below positionCount.
            if (index >= positions.Length) Array.Resize(ref positions, index + 1);
            positions[index] = position;
        }

        public Vector3 GetPosition(int index) => positions[index];
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;

        public void PlayOneShot(AudioClip clip)
        {
            if (clip == null) Debug.LogError("PlayOneShot was called with a null AudioClip");
            else Console.WriteLine("[audio] " + clip.name);
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed here; Unity reports the real screen's size.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
    }

    /// <summary>Input as the start or a test sets it (host setters).</summary>
    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> buttons = new HashSet<string>();

        public static Vector3 mousePosition { get; set; }
        public static Touch[] touches { get; private set; } = new Touch[0];
        public static int touchCount => touches.Length;

        /// <summary>
        /// An axis never set reads 0 here; Unity throws for an axis name that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
        public static bool GetButton(string buttonName) => buttons.Contains(buttonName);

        /// <summary>(host)</summary>
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        /// <summary>(host)</summary>
        public static void SetButton(string buttonName, bool down)
        {
            if (down) buttons.Add(buttonName); else buttons.Remove(buttonName);
        }

        /// <summary>(host)</summary>
        public static void SetTouches(params Touch[] current) => touches = current;

        internal static void Clear()
        {
            axes.Clear();
            buttons.Clear();
            mousePosition = Vector3.zero;
            touches = new Touch[0];
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public float fillAmount = 1f;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}
