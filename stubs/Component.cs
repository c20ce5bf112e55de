// Stand-in for Unity's components (UnityEngine): Component, Behaviour, MonoBehaviour with Invoke and
// coroutines in game time, and Transform with its hierarchy.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public override string name { get => owner.name; set => owner.name = value; }
        public string tag { get => owner.tag; set => owner.tag = value; }

        public T GetComponent<T>() where T : class => owner.GetComponent<T>();
        public Component GetComponent(string type) => owner.GetComponent(type);
        public void SendMessageUpwards(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
            owner.SendMessageUpwards(methodName, options);

        // Called on a copy made by Instantiate, once its fields are copied.
        internal virtual void Copied() { }
    }

    public class Behaviour : Component
    {
        internal bool on = true;

        public bool enabled
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                if (this is MonoBehaviour mb && !Host.building && owner.activeInHierarchy && mb.awake) Host.Turn(mb, value);
            }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal float until;
        internal int frame;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake, enabledSent, started;
        internal readonly List<(string name, float time, float repeat)> invokes = new List<(string, float, float)>();
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public static void print(object message) => Debug.Log(message);

        public void Invoke(string methodName, float time) => invokes.Add((methodName, Time.time + time, -1f));

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            invokes.Add((methodName, Time.time + time, repeatRate));

        public void CancelInvoke(string methodName) => invokes.RemoveAll(i => i.name == methodName);

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { routine = routine };
            coroutines.Add(c);
            Host.Resume(this, c);
            return c;
        }

        public void StopAllCoroutines() => coroutines.Clear();
    }

    public class Transform : Component
    {
        internal Vector3 localPosition;
        Quaternion local = Quaternion.identity;
        Transform up;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent => up;
        public Transform root => up == null ? this : up.root;

        public Vector3 position
        {
            // There is no scale in this stub, so a child's world position is its parent's position
            // plus the parent's rotation applied to localPosition; Unity also multiplies
            // localPosition by the parent's scale.
            get => up == null ? localPosition : up.position + up.rotation * localPosition;
            set => localPosition = up == null ? value : up.rotation.Inverse() * (value - up.position);
        }

        public Quaternion localRotation { get => local; set => local = value; }

        public Quaternion rotation
        {
            get => up == null ? local : up.rotation * local;
            set => local = up == null ? value : up.rotation.Inverse() * value;
        }

        public Vector3 eulerAngles => rotation.eulerAngles;
        public Vector3 localEulerAngles => local.eulerAngles;
        public Vector3 forward => rotation * Vector3.forward;

        // Keeps the world position and rotation, as Unity does.
        public void SetParent(Transform newParent)
        {
            Vector3 p = position;
            Quaternion r = rotation;
            up?.children.Remove(this);
            up = null;
            if (newParent != null) Attach(newParent);
            position = p;
            rotation = r;
        }

        internal void Attach(Transform newParent)
        {
            up = newParent;
            newParent.children.Add(this);
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 way = worldPosition - position;
            if (way.magnitude > 1e-5f) rotation = Quaternion.LookRotation(way);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => local = local * Quaternion.Euler(xAngle, yAngle, zAngle);
        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);
    }
}
