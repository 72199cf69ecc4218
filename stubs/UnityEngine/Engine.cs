// Stand-in for Unity's engine (UnityEngine): the player loop, messages, Instantiate, Destroy, scene loading,
// and Engine, the stand-in-only controls for what Unity's player and a scene file would do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        public static bool TouchPressureSupported;

        // The world: every GameObject (prefabs too) and every component, in creation order.
        internal static readonly List<GameObject> gameObjects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<ScriptableObject> scriptables = new List<ScriptableObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, double>> pendingDestroys = new List<KeyValuePair<Object, double>>();
        static AsyncOperation loadOp;
        static int loadIndex;
        static string loadName;

        // ---- Controls

        public static void Reset()
        {
            foreach (GameObject go in gameObjects.ToArray())
            {
                if (go.destroyed || go._transform._parent != null || !InScene(go)) continue;
                try
                {
                    DestroyNow(go);
                }
                catch (Exception e)
                {
                    Debug.LogError("Reset: " + e);
                }
            }
            foreach (GameObject go in gameObjects.ToArray()) Kill(go);
            foreach (ScriptableObject so in scriptables) so.destroyed = true;
            gameObjects.Clear();
            components.Clear();
            scriptables.Clear();
            coroutines.Clear();
            pendingDestroys.Clear();
            loadOp = null;
            Time._time = Time._unscaledTime = Time._deltaTime = Time._unscaledDeltaTime = 0;
            Time._frameCount = 0;
            Time.timeScale = 1f;
            Input.Clear();
            Screen._width = 1024;
            Screen._height = 768;
            Application._platform = RuntimePlatform.Android;
            Application.levels = new string[0];
            Application._loadedLevelName = "";
            Application._loadedLevel = 0;
            Application.targetFrameRate = -1;
            TouchPressureSupported = false;
        }

        public static void Frame(float seconds = 1f / 60f)
        {
            float dt = seconds * Time.timeScale;
            Time._unscaledDeltaTime = seconds;
            Time._deltaTime = dt;
            Time._time += dt;
            Time._unscaledTime += seconds;
            Time._frameCount++;
            Input.NextFrame();

            StartPass();
            // FixedUpdate and the physics step run exactly once per frame here, with the frame's
            // scaled deltaTime, while Unity runs them on its fixed timestep, zero or more times a
            // frame.
            Pass("FixedUpdate");
            Physics.Step(Time.deltaTime);
            Pass("Update");
            CoroutinePass();
            Pass("LateUpdate");
            DestroyPass();
            if (loadOp != null) CompleteLoad();
        }

        public static void Run(float seconds, float step = 1f / 60f)
        {
            for (double t = 0; t < seconds - 1e-6; t += step) Frame(step);
        }

        public static GameObject MakePrefab(string name)
        {
            GameObject go = new GameObject(name);
            go.isPrefabRoot = true;
            return go;
        }

        public static void SetMouse(Vector3 position)
        {
            Input._mousePosition = position;
        }

        public static void SetMouseButton(int button, bool down)
        {
            Input.nextButtons[button] = down;
        }

        public static void SetKey(KeyCode key, bool down)
        {
            if (key >= KeyCode.Mouse0 && key <= KeyCode.Mouse6) SetMouseButton(key - KeyCode.Mouse0, down);
            else if (down) Input.nextKeys.Add(key);
            else Input.nextKeys.Remove(key);
        }

        public static void SetScreen(int width, int height)
        {
            Screen._width = width;
            Screen._height = height;
        }

        public static void SetPlatform(RuntimePlatform platform)
        {
            Application._platform = platform;
        }

        public static void SetLevels(params string[] names)
        {
            Application.levels = (string[])names.Clone();
        }

        public static void SetLoadedLevel(string name)
        {
            Application._loadedLevelName = name;
            Application._loadedLevel = Array.IndexOf(Application.levels, name);
        }

        // ---- World state

        // In the scene: not destroyed, and not part of a prefab or of a clone being built.
        internal static bool InScene(GameObject go)
        {
            if (go.destroyed) return false;
            GameObject root = go._transform.root.gameObject;
            return !root.isPrefabRoot && !root.constructing;
        }

        internal static bool IsLive(GameObject go)
        {
            return InScene(go) && go.activeInHierarchy;
        }

        static bool IsEnabled(Component c)
        {
            return !(c is Behaviour b) || b._enabled;
        }

        internal static Component CreateComponent(GameObject go, Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c._gameObject = go;
            go.components.Add(c);
            components.Add(c);
            return c;
        }

        // Awake once, then OnEnable if enabled; for a component on a live object.
        internal static void Activate(Component c)
        {
            if (c.destroyed) return;
            if (!c.awoken)
            {
                c.awoken = true;
                SendMessage(c, "Awake");
            }
            if (!c.destroyed && !c.enableSent && IsEnabled(c) && IsLive(c._gameObject))
            {
                c.enableSent = true;
                SendMessage(c, "OnEnable");
            }
        }

        internal static void SendDisable(Component c)
        {
            if (!c.enableSent) return;
            c.enableSent = false;
            SendMessage(c, "OnDisable");
        }

        // After an object's active state or place changed: tell its hierarchy if it came alive or went out.
        internal static void LiveChanged(GameObject go, bool was)
        {
            bool now = IsLive(go);
            if (was != now) Propagate(go, now);
        }

        static void Propagate(GameObject go, bool live)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (live)
                {
                    Activate(c);
                }
                else
                {
                    if (c is MonoBehaviour mb) StopCoroutines(mb);
                    SendDisable(c);
                }
            }
            foreach (Transform child in go._transform.children.ToArray())
            {
                if (!child.destroyed && child.gameObject._activeSelf) Propagate(child.gameObject, live);
            }
        }

        internal static List<Object> FindObjects(Type type, bool firstOnly)
        {
            List<Object> found = new List<Object>();
            if (type.IsAssignableFrom(typeof(GameObject)))
            {
                foreach (GameObject go in gameObjects)
                {
                    if (IsLive(go)) found.Add(go);
                }
            }
            foreach (Component c in components)
            {
                if (firstOnly && found.Count > 0) return found;
                if (!c.destroyed && type.IsInstanceOfType(c) && IsLive(c._gameObject)) found.Add(c);
            }
            foreach (ScriptableObject so in scriptables)
            {
                if (!so.destroyed && type.IsInstanceOfType(so)) found.Add(so);
            }
            return found;
        }

        // ---- Messages

        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> messageCache = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

        // Most-derived declaration of a method of that name and parameter count, public or not.
        static MethodInfo FindMessage(Type type, string name, int args)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
            if (messageCache.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (m.Name == name && m.GetParameters().Length == args && !m.ContainsGenericParameters)
                    {
                        found = m;
                        break;
                    }
                }
            }
            messageCache[key] = found;
            return found;
        }

        internal static object SendMessage(Object target, string name, params object[] args)
        {
            MethodInfo m = FindMessage(target.GetType(), name, args.Length);
            if (m == null) return null;
            try
            {
                return m.Invoke(target, args.Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                // The script's own exception is rethrown, so an exception in any message ends the
                // whole Frame call, while Unity logs it and goes on with the other scripts.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        static void StartPass()
        {
            // Components that Start creates get their Start in the same pass, before their first Update.
            for (bool any = true; any; )
            {
                any = false;
                foreach (Component c in components.ToArray())
                {
                    if (c.started || !c.awoken || c.destroyed || !IsEnabled(c) || !IsLive(c._gameObject)) continue;
                    c.started = true;
                    any = true;
                    if (SendMessage(c, "Start") is IEnumerator routine && c is MonoBehaviour mb) StartCoroutine(mb, routine);
                }
            }
        }

        static void Pass(string message)
        {
            foreach (Component c in components.ToArray())
            {
                if (FindMessage(c.GetType(), message, 0) == null) continue;
                if (c.started && !c.destroyed && IsEnabled(c) && IsLive(c._gameObject)) SendMessage(c, message);
            }
        }

        // ---- Coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine(owner, routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in coroutines)
            {
                if (ReferenceEquals(co.owner, owner)) co.done = true;
            }
        }

        static void Step(Coroutine co)
        {
            bool more;
            try
            {
                more = co.routine.MoveNext();
            }
            catch
            {
                co.done = true;
                // A coroutine that throws is marked done and the exception leaves StartCoroutine
                // or Frame, while Unity logs it, ends that coroutine and carries on with the
                // frame.
                throw;
            }
            if (co.done) return;
            if (!more)
            {
                co.done = true;
                return;
            }
            object y = co.routine.Current;
            co.yieldFrame = Time._frameCount;
            co.waitingOn = y;
            if (y is WaitForSeconds w) co.resumeAt = Time._time + w.seconds;
            else if (y is IEnumerator nested && !(y is CustomYieldInstruction)) co.waitingOn = StartCoroutine(co.owner, nested);
        }

        // Every wait lasts at least until the next frame's coroutine pass.
        static bool Ready(Coroutine co)
        {
            if (Time._frameCount <= co.yieldFrame) return false;
            object y = co.waitingOn;
            if (y is WaitForSeconds) return Time._time >= co.resumeAt - 1e-5;
            if (y is CustomYieldInstruction cy) return !cy.keepWaiting;
            if (y is AsyncOperation op) return op.isDone;
            if (y is Coroutine inner) return inner.done;
            return true;
        }

        static void CoroutinePass()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (!co.done && Ready(co)) Step(co);
            }
            coroutines.RemoveAll(c => c.done);
        }

        // ---- Destroy

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            pendingDestroys.Add(new KeyValuePair<Object, double>(obj, Time._time + delay));
        }

        static void DestroyPass()
        {
            while (true)
            {
                List<Object> due = new List<Object>();
                pendingDestroys.RemoveAll(p =>
                {
                    if (p.Value > Time._time + 1e-5) return false;
                    due.Add(p.Key);
                    return true;
                });
                if (due.Count == 0) return;
                foreach (Object obj in due) DestroyNow(obj);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed || obj.dying) return;
            if (obj is GameObject go)
            {
                DestroyGameObject(go);
            }
            else if (obj is Transform)
            {
                Debug.LogError("Can't destroy Transform component of " + obj.name);
            }
            else if (obj is Component c)
            {
                c.dying = true;
                if (c is MonoBehaviour mb) StopCoroutines(mb);
                if (InScene(c._gameObject))
                {
                    SendDisable(c);
                    if (c.awoken) SendMessage(c, "OnDestroy");
                }
                c.destroyed = true;
                c._gameObject.components.Remove(c);
                components.Remove(c);
            }
            else
            {
                obj.destroyed = true;
                if (obj is ScriptableObject so) scriptables.Remove(so);
            }
        }

        static void Collect(GameObject go, List<GameObject> list)
        {
            if (go.destroyed) return;
            list.Add(go);
            foreach (Transform child in go._transform.children) Collect(child.gameObject, list);
        }

        // OnDisable to the whole hierarchy, then OnDestroy to what was awake; children go with their parent.
        static void DestroyGameObject(GameObject go)
        {
            List<GameObject> all = new List<GameObject>();
            Collect(go, all);
            bool inScene = InScene(go);
            foreach (GameObject g in all) g.dying = true;
            if (inScene)
            {
                foreach (GameObject g in all)
                {
                    foreach (Component c in g.components.ToArray())
                    {
                        if (c is MonoBehaviour mb) StopCoroutines(mb);
                        SendDisable(c);
                    }
                }
                foreach (GameObject g in all)
                {
                    foreach (Component c in g.components.ToArray())
                    {
                        if (c.awoken && !c.destroyed) SendMessage(c, "OnDestroy");
                    }
                }
            }
            Transform p = go._transform._parent;
            if (p != null) p.children.Remove(go._transform);
            foreach (GameObject g in all) Kill(g);
        }

        static void Kill(GameObject g)
        {
            g.destroyed = true;
            foreach (Component c in g.components)
            {
                c.destroyed = true;
                if (c is MonoBehaviour mb) StopCoroutines(mb);
                components.Remove(c);
            }
            gameObjects.Remove(g);
        }

        // ---- Scene loading

        internal static AsyncOperation QueueLoad(int index, string name)
        {
            loadOp = new AsyncOperation();
            loadIndex = index;
            loadName = name;
            return loadOp;
        }

        static void CompleteLoad()
        {
            AsyncOperation op = loadOp;
            loadOp = null;
            // No objects of the new level are created here: scene roots not kept across loads are
            // destroyed and the rest get OnLevelWasLoaded, while Unity first builds the new scene
            // from its file and sends the message to its objects too.
            foreach (GameObject go in gameObjects.ToArray())
            {
                if (!go.destroyed && go._transform._parent == null && !go.dontDestroyOnLoad && InScene(go)) DestroyNow(go);
            }
            Application._loadedLevel = loadIndex;
            Application._loadedLevelName = loadName;
            op._isDone = true;
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour && !c.destroyed && IsLive(c._gameObject)) SendMessage(c, "OnLevelWasLoaded", loadIndex);
            }
        }

        // ---- Instantiate

        internal static Object Clone(Object original, bool place, Vector3 position, Quaternion rotation)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            if (original is ScriptableObject so)
            {
                ScriptableObject copy = (ScriptableObject)Activator.CreateInstance(so.GetType(), true);
                copy._name = so._name + "(Clone)";
                CopyFields(so, copy, map);
                scriptables.Add(copy);
                SendMessage(copy, "Awake");
                SendMessage(copy, "OnEnable");
                return copy;
            }
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject root = CloneTree(source, null, map);
            root._name = source._name + "(Clone)";
            root._transform._localPosition = place ? position : source._transform.position;
            root._transform._localRotation = Transform.Fix(place ? rotation : source._transform.rotation);
            foreach (KeyValuePair<Object, Object> kv in map)
            {
                if (kv.Key is Component c && !(c is Transform)) CopyFields(c, kv.Value, map);
            }
            root.constructing = false;
            if (IsLive(root)) Propagate(root, true);
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            bool rect = source._transform is RectTransform;
            GameObject go = new GameObject(source._name, rect ? new[] { typeof(RectTransform) } : new Type[0]);
            if (parent == null) go.constructing = true;
            go.tag = source.tag;
            go.layer = source.layer;
            go._activeSelf = source._activeSelf;
            map[source] = go;
            map[source._transform] = go._transform;
            // Each cloned object gets only its sizeDelta, local position and rotation, tag, layer
            // and active state, while Unity's Instantiate also copies scale and a RectTransform's
            // anchors and pivot.
            if (rect) ((RectTransform)go._transform).sizeDelta = ((RectTransform)source._transform).sizeDelta;
            go._transform._localPosition = source._transform._localPosition;
            go._transform._localRotation = source._transform._localRotation;
            if (parent != null)
            {
                go._transform._parent = parent;
                parent.children.Add(go._transform);
            }
            foreach (Component c in source.components)
            {
                if (!(c is Transform) && !c.destroyed) map[c] = CreateComponent(go, c.GetType());
            }
            foreach (Transform child in source._transform.children)
            {
                if (!child.destroyed) CloneTree(child.gameObject, go._transform, map);
            }
            return go;
        }

        static bool IsBaseType(Type t)
        {
            return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)
                || t == typeof(ScriptableObject) || t == typeof(Transform) || t == typeof(object);
        }

        static bool IsEngineType(Type t)
        {
            return t.Assembly == typeof(Object).Assembly;
        }

        // As Unity's serializer: public or [SerializeField] fields of scripts, the whole state of engine types;
        // never readonly, [NonSerialized] or delegate fields.
        static bool IsSerialized(FieldInfo f, bool engine)
        {
            if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType)) return false;
            if (engine) return true;
            if (f.FieldType == typeof(object) || f.FieldType.IsInterface) return false;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), false);
        }

        static void CopyFields(object source, object target, Dictionary<Object, Object> map, int depth = 0)
        {
            for (Type t = source.GetType(); t != null && !IsBaseType(t); t = t.BaseType)
            {
                bool engine = IsEngineType(t);
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (IsSerialized(f, engine) && TryCopy(f.GetValue(source), map, depth, out object value)) f.SetValue(target, value);
                }
            }
            if (source is Behaviour b) ((Behaviour)target)._enabled = b._enabled;
        }

        // The copy a serialize-deserialize round trip would give, references into the clone remapped;
        // false when Unity would not serialize the value (the field keeps its initializer).
        static bool TryCopy(object value, Dictionary<Object, Object> map, int depth, out object result)
        {
            result = value;
            if (value == null) return true;
            if (depth > 10) return false;
            Type type = value.GetType();
            if (value is Object uo)
            {
                if (map.TryGetValue(uo, out Object mapped)) result = mapped;
                return true;
            }
            if (value is Delegate) return false;
            if (type.IsPrimitive || type.IsEnum || value is string || type.IsValueType) return true;
            if (type.IsArray)
            {
                Array array = (Array)value;
                if (array.Rank != 1) return false;
                Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    if (!TryCopy(array.GetValue(i), map, depth + 1, out object item)) return false;
                    copy.SetValue(item, i);
                }
                result = copy;
                return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object element in (IList)value)
                {
                    if (!TryCopy(element, map, depth + 1, out object item)) return false;
                    copy.Add(item);
                }
                result = copy;
                return true;
            }
            bool plain = type.IsDefined(typeof(SerializableAttribute), false) && !type.FullName.StartsWith("System.");
            if (!plain && !IsEngineType(type)) return false;
            object obj;
            try
            {
                obj = Activator.CreateInstance(type, true);
            }
            catch (MissingMethodException)
            {
                obj = RuntimeHelpers.GetUninitializedObject(type);
            }
            CopyFields(value, obj, map, depth + 1);
            result = obj;
            return true;
        }
    }
}
