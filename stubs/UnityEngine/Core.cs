// Stand-in for the Unity engine (not rebuilt): objects, components, the transform hierarchy,
// coroutines and the frame loop that the host (example/ and the tests) drives through EngineHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool m_Destroyed;
        private string m_Name;

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// As in Unity, a destroyed object compares equal to null.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.m_Destroyed;
            bool bNull = ReferenceEquals(b, null) || b.m_Destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        /// <summary>
        /// Equals compares references only, so a destroyed object is not Equals(null) here, unlike
        /// Unity, where Equals follows the same null rule as ==.
        /// </summary>
        public override bool Equals(object other) { return ReferenceEquals(this, other); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in EngineHost.s_Objects)
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component c in go.m_Components)
                {
                    if (c is T found)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Copies the object with its children and components. References that point inside the
        /// copied hierarchy are pointed at the copies; Awake runs on the active copies.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy;
            EngineHost.s_HoldAwake++;
            try
            {
                copy = CloneTree(original, null, map);
                copy.name = original.name + "(Clone)";
                foreach (KeyValuePair<Object, Object> pair in map)
                {
                    if (pair.Key is Component c && !(c is Transform))
                    {
                        CopyFields(c, (Component)pair.Value, map);
                    }
                }
                copy.transform.position = position;
                copy.transform.rotation = rotation;
            }
            finally
            {
                EngineHost.s_HoldAwake--;
            }
            copy.Wake();
            return copy;
        }

        private static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes);
            go.m_ActiveSelf = source.m_ActiveSelf;
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.CopyLocal(source.transform);
            if (parent != null)
            {
                go.transform.SetParent(parent, false);
            }
            foreach (Component c in source.m_Components)
            {
                if (!(c is Transform))
                {
                    map[c] = go.AddComponent(c.GetType());
                }
            }
            foreach (Transform child in source.transform.m_Children)
            {
                CloneTree(child.gameObject, go.transform, map);
            }
            return go;
        }

        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Every instance field is copied, private ones too, where Unity copies only
                    // serialized fields and leaves the others at their initial values.
                    f.SetValue(to, CopyValue(f.GetValue(from), map));
                }
            }
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o)
            {
                return map.TryGetValue(o, out Object copy) ? copy : o;
            }
            if (value is Events.UnityEvent)
            {
                // Listeners added at run time are not copied, as in Unity.
                return Activator.CreateInstance(value.GetType());
            }
            if (value is Array array)
            {
                var copy = (Array)array.Clone();
                if (array.Rank == 1)
                {
                    for (int i = 0; i < copy.Length; ++i)
                    {
                        copy.SetValue(CopyValue(array.GetValue(i), map), i);
                    }
                }
                return copy;
            }
            // Any other reference, such as a List or an instance of a nested class, is shared with
            // the original here, where Unity gives the copy its own copy of serialized data.
            return value;
        }

        /// <summary>
        /// Does nothing: LoadScene destroys this object along with all others, unlike Unity, where
        /// such an object outlives scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        private readonly Transform m_Transform;

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            m_Transform = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            EngineHost.s_Objects.Add(this);
            foreach (Type type in components)
            {
                if (!typeof(Transform).IsAssignableFrom(type))
                {
                    AddComponent(type);
                }
            }
        }

        public GameObject() : this("New Game Object")
        {
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get { return m_ActiveSelf && !m_Destroyed && (m_Transform.parent == null || m_Transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.m_GameObject = this;
            m_Components.Add(c);
            if (EngineHost.s_HoldAwake == 0 && activeInHierarchy)
            {
                c.Activated();
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_Components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            var found = new List<T>();
            foreach (Component c in m_Components)
            {
                if (c is T t)
                {
                    found.Add(t);
                }
            }
            return found.ToArray();
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf != value)
            {
                m_Transform.ChangeHierarchy(() => m_ActiveSelf = value);
            }
        }

        /// <summary>
        /// Tells each component whose object became active or inactive in the hierarchy.
        /// </summary>
        internal void ActiveChanged(bool active)
        {
            if (EngineHost.s_HoldAwake > 0)
            {
                return;
            }
            foreach (Component c in m_Components.ToArray())
            {
                if (active)
                {
                    c.Activated();
                }
                else
                {
                    c.Deactivated();
                }
            }
        }

        internal void Wake()
        {
            foreach (GameObject go in m_Transform.Subtree())
            {
                if (go.activeInHierarchy)
                {
                    go.ActiveChanged(true);
                }
            }
        }
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject.transform; } }

        public override string name
        {
            get { return m_GameObject.name; }
            set { m_GameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return m_GameObject.GetComponent<T>();
        }

        internal virtual void Activated()
        {
        }

        internal virtual void Deactivated()
        {
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain flag: setting it sends no OnEnable or OnDisable and leaves coroutines running,
        /// unlike Unity, which calls OnEnable or OnDisable when the flag changes.
        /// </summary>
        public bool enabled { get; set; } = true;

        public bool isActiveAndEnabled
        {
            get { return enabled && !m_Destroyed && m_GameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        private static readonly Dictionary<(Type, string), MethodInfo> s_Messages = new Dictionary<(Type, string), MethodInfo>();
        internal bool m_Awoken;
        internal bool m_Started;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        /// <summary>
        /// Runs the routine at once up to its first yield; the frame loop advances it after that.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine);
            EngineHost.s_Coroutines.Add(co);
            co.Step();
            return co;
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine co in EngineHost.s_Coroutines)
            {
                if (co.m_Owner == this)
                {
                    co.m_Done = true;
                }
            }
        }

        internal override void Activated()
        {
            // Only Awake is sent, and only once; OnEnable is never called here, unlike Unity,
            // which calls it on each activation.
            if (!m_Awoken)
            {
                m_Awoken = true;
                SendMessage("Awake");
            }
        }

        internal override void Deactivated()
        {
            // Coroutines stop as in Unity, but no OnDisable is sent here.
            StopAllCoroutines();
        }

        /// <summary>
        /// Calls the parameterless method of that name, public or not, as Unity calls its messages.
        /// </summary>
        internal void SendMessage(string message)
        {
            Type type = GetType();
            if (!s_Messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                s_Messages[(type, message)] = method;
            }
            if (method != null)
            {
                try
                {
                    method.Invoke(this, null);
                }
                catch (TargetInvocationException e)
                {
                    // The script's exception is rethrown with its own stack trace and ends the
                    // host's frame, unlike Unity, which logs it and goes on with the other
                    // scripts.
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal bool m_Done;
        private readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        private float m_ResumeAt;
        private int m_SteppedFrame;
        private Coroutine m_WaitFor;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Stack.Push(routine);
        }

        internal bool Ready
        {
            get { return !m_Done && EngineHost.s_Frame > m_SteppedFrame && Time.time >= m_ResumeAt - 1e-4f && (m_WaitFor == null || m_WaitFor.m_Done); }
        }

        /// <summary>
        /// Runs to the next yield: null and other instructions wait for the next frame, WaitForSeconds waits
        /// that much game time, a nested IEnumerator runs inside this one, a Coroutine waits for
        /// its end.
        /// </summary>
        internal void Step()
        {
            m_SteppedFrame = EngineHost.s_Frame;
            m_WaitFor = null;
            while (!m_Done && m_Stack.Count > 0)
            {
                IEnumerator top = m_Stack.Peek();
                if (!top.MoveNext())
                {
                    m_Stack.Pop();
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested)
                {
                    m_Stack.Push(nested);
                    continue;
                }
                if (current is WaitForSeconds wait)
                {
                    m_ResumeAt = Time.time + wait.m_Seconds;
                }
                m_WaitFor = current as Coroutine;
                return;
            }
            m_Done = true;
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    /// <summary>
    /// The coroutine resumes on the next frame here, unlike Unity, where it resumes at the end of
    /// the same frame.
    /// </summary>
    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>
    /// The coroutine resumes on the next frame here, unlike Unity, where it resumes after the next
    /// physics step.
    /// </summary>
    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public class Transform : Component
    {
        internal readonly List<Transform> m_Children = new List<Transform>();
        private Transform m_Parent;

        public Vector3 localPosition { get; set; } = Vector3.zero;
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get { return m_Parent; }
            set { SetParent(value); }
        }

        public int childCount { get { return m_Children.Count; } }

        public Transform GetChild(int index)
        {
            return m_Children[index];
        }

        public Vector3 position
        {
            get { return m_Parent == null ? localPosition : m_Parent.TransformPoint(localPosition); }
            set { localPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return m_Parent == null ? localRotation : m_Parent.rotation * localRotation; }
            set { localRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            get { return m_Parent == null ? localScale : Vector3.Scale(m_Parent.lossyScale, localScale); }
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            return position + rotation * Vector3.Scale(lossyScale, p);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            return Vector3.Scale(Inverse(lossyScale), Quaternion.Inverse(rotation) * (p - position));
        }

        private static Vector3 Inverse(Vector3 s)
        {
            return new Vector3(s.x == 0 ? 0 : 1 / s.x, s.y == 0 ? 0 : 1 / s.y, s.z == 0 ? 0 : 1 / s.z);
        }

        public void SetParent(Transform newParent)
        {
            SetParent(newParent, true);
        }

        /// <summary>
        /// With worldPositionStays the world position, rotation and scale are kept, so the local
        /// values change under the new parent.
        /// </summary>
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            ChangeHierarchy(() =>
            {
                if (m_Parent != null)
                {
                    m_Parent.m_Children.Remove(this);
                }
                m_Parent = newParent;
                if (newParent != null)
                {
                    newParent.m_Children.Add(this);
                }
            });
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                localScale = m_Parent == null ? scale : Vector3.Scale(scale, Inverse(m_Parent.lossyScale));
            }
        }

        /// <summary>
        /// Looks only among direct children for an exact name, so a path with '/' finds nothing
        /// here, unlike Unity, which follows such a path down the hierarchy.
        /// </summary>
        public Transform Find(string childName)
        {
            foreach (Transform child in m_Children)
            {
                if (child.name == childName)
                {
                    return child;
                }
            }
            return null;
        }

        internal virtual void CopyLocal(Transform source)
        {
            localPosition = source.localPosition;
            localRotation = source.localRotation;
            localScale = source.localScale;
        }

        internal List<GameObject> Subtree()
        {
            var all = new List<GameObject> { gameObject };
            foreach (Transform child in m_Children)
            {
                all.AddRange(child.Subtree());
            }
            return all;
        }

        /// <summary>
        /// Applies a change and tells every object below whose activeInHierarchy it flipped.
        /// </summary>
        internal void ChangeHierarchy(Action change)
        {
            List<GameObject> subtree = Subtree();
            var before = new bool[subtree.Count];
            for (int i = 0; i < subtree.Count; ++i)
            {
                before[i] = subtree[i].activeInHierarchy;
            }
            change();
            for (int i = 0; i < subtree.Count; ++i)
            {
                if (subtree[i].activeInHierarchy != before[i])
                {
                    subtree[i].ActiveChanged(!before[i]);
                }
            }
        }
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
        public Vector2 anchoredPosition { get; set; }

        internal override void CopyLocal(Transform source)
        {
            base.CopyLocal(source);
            sizeDelta = ((RectTransform)source).sizeDelta;
            anchoredPosition = ((RectTransform)source).anchoredPosition;
        }
    }

    /// <summary>
    /// The host's side of the engine, which Unity itself plays: it loads a scene built in code,
    /// runs frames of 1/60 s of game time and feeds the player's input.
    /// </summary>
    public static class EngineHost
    {
        public const float FrameTime = 1f / 60;
        internal static readonly List<GameObject> s_Objects = new List<GameObject>();
        internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        internal static int s_HoldAwake;
        internal static int s_Frame;

        public static bool QuitRequested { get; internal set; }

        /// <summary>
        /// Destroys the objects of the last scene, builds the new one and, once it is whole, wakes
        /// its active components, as Unity does when it loads a scene.
        /// </summary>
        public static void LoadScene(Action build)
        {
            foreach (GameObject go in s_Objects)
            {
                // Objects are only marked destroyed; no OnDisable or OnDestroy is sent, unlike
                // Unity, which sends both when a scene unloads.
                go.m_Destroyed = true;
                foreach (Component c in go.m_Components)
                {
                    c.m_Destroyed = true;
                }
            }
            s_Objects.Clear();
            s_Coroutines.Clear();
            s_Frame = 0;
            Time.time = 0;
            Time.deltaTime = 0;
            QuitRequested = false;
            s_HoldAwake++;
            try
            {
                build();
            }
            finally
            {
                s_HoldAwake--;
            }
            foreach (GameObject go in s_Objects.ToArray())
            {
                if (go.transform.parent == null)
                {
                    go.Wake();
                }
            }
        }

        /// <summary>
        /// One frame: Start on components not started yet, Update on active enabled ones, then the
        /// coroutines. The input set for this frame is cleared after it.
        /// </summary>
        public static void Frame()
        {
            s_Frame++;
            Time.deltaTime = FrameTime;
            Time.time = s_Frame * FrameTime;
            // Components made during this frame start on the next one.
            List<MonoBehaviour> behaviours = Behaviours();
            foreach (MonoBehaviour mb in behaviours)
            {
                if (!mb.m_Started && mb.isActiveAndEnabled)
                {
                    mb.m_Started = true;
                    mb.SendMessage("Start");
                }
            }
            foreach (MonoBehaviour mb in behaviours)
            {
                if (mb.m_Started && mb.isActiveAndEnabled)
                {
                    mb.SendMessage("Update");
                }
            }
            // No FixedUpdate or LateUpdate is ever sent here, unlike Unity; as in Unity, a
            // coroutine that yielded null resumes after every Update has run.
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.Ready)
                {
                    co.Step();
                }
            }
            s_Coroutines.RemoveAll(co => co.m_Done);
            Input.EndFrame();
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds / FrameTime)); ++i)
            {
                Frame();
            }
        }

        /// <summary>
        /// The finger at a pixel (origin bottom left), pressed or lifted during the next frame.
        /// </summary>
        public static void Pointer(float x, float y, bool down, bool up)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.s_Down = down;
            Input.s_Up = up;
        }

        public static void PressKey(KeyCode key)
        {
            Input.s_Key = key;
        }

        private static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in s_Objects.ToArray())
            {
                foreach (Component c in go.m_Components)
                {
                    if (c is MonoBehaviour mb)
                    {
                        list.Add(mb);
                    }
                }
            }
            return list;
        }
    }
}
