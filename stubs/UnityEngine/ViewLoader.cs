// Stand-in for the engine's prefab deserializer: builds a GameObject prefab from a JSON view file.
//
// View file format (Resources/<path>.prefab), one JSON object per GameObject:
//   {
//     "name": "Panel",                       GameObject name (the root takes the file's name, as a prefab does)
//     "active": true,                        activeSelf (default true)
//     "layer": 5,                            layer number or layer name ("UI") (default 0)
//     "tag": "Untagged",                     (default "Untagged")
//     "transform": {"localPosition": [0, 10, 0], "localEulerAngles": [0, 0, 90], "localScale": [1, 1, 1]},
//                                            also "localRotation": [x, y, z, w]; all optional
//     "components": [
//       {"type": "UILabel", "enabled": true, "fields": {"m_text": "Hello", "m_count": 3}}
//     ],
//     "children": [ ...objects of the same shape... ]
//   }
// "type" is a simple or full type name, looked up over all loaded assemblies (the scripts' own and NGUI's
// components are in the Game assembly); {"type": "Transform", "fields": {...}} is the same as "transform".
// "fields" sets fields by name: public and [SerializeField] non-public ones, inherited ones included; a name
// that is no such field may name a property with a setter. Values:
//   numbers, booleans, strings; enums by name ("Left", "A, B" for flags) or number;
//   Vector2/Vector3/Vector4/Quaternion/Rect as arrays of numbers ([x, y, z]; a Quaternion of 3 numbers = Euler angles);
//   Color as [r, g, b] / [r, g, b, a] (0..1) or "#RRGGBB" / "#RRGGBBAA"; Color32 as [r, g, b, a] (0..255);
//   arrays and List<T> as JSON arrays; [Serializable] classes and structs as JSON objects (fields by name);
//   a GameObject/Transform/Component reference as a string path from the prefab root: "" or "." = the root,
//   "A/B" = child B of child A; it resolves, after the whole tree is built, to that GameObject, its Transform, or
//   its component of the field's type. A string starting with "@" loads from Resources instead ("@UI/Atlas" =
//   the prefab UI/Atlas, or its component of the field's type). Texture/Material/AudioClip/TextAsset/Font fields
//   take a Resources path (with or without "@"); a missing file gives a blank asset named after the path.
// Unbound serialized fields are then filled as a deserialized prefab would have them: each null field of a
// UnityEngine.Object type that is not abstract gets a blank placeholder (GameObject/Transform: a new inactive
// child named after the field under the component's object; a Component type: such a child with that
// component added; an asset type: a blank asset named after the field); null arrays and lists become empty;
// null strings become ""; null [Serializable] class fields get a new instance (filled the same way, at most 7 levels deep).
// A placeholder component's own fields get only the empty arrays/lists, "" strings and new [Serializable] instances.
// Components of a prefab get no Awake/OnEnable until an instance is placed into the scene (Instantiate).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    internal static class ViewLoader
    {
        static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();

        sealed class Ctx
        {
            public string file;
            public GameObject root;
            public readonly List<Action> fixups = new List<Action>();
            public readonly List<Component> components = new List<Component>();
        }

        internal static GameObject Load(string file)
        {
            Ctx ctx = new Ctx { file = file };
            try
            {
                using JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true });
                Build(doc.RootElement, null, ctx);
            }
            catch (Exception e) when (e is JsonException || e is InvalidOperationException || e is FormatException)
            {
                Debug.LogError("View file " + file + ": " + e.Message);
                if (ctx.root) ctx.root.DestroyNow();
                return null;
            }
            foreach (Action fix in ctx.fixups) fix();
            foreach (Component c in ctx.components) Fill(c, c.GetType(), c.gameObject, 0, true);
            return ctx.root;
        }

        static void Build(JsonElement e, Transform parent, Ctx ctx)
        {
            GameObject go = new GameObject(Str(e, "name") ?? "GameObject", true);
            if (parent == null) ctx.root = go;
            else Attach(go, parent);
            if (e.TryGetProperty("active", out JsonElement active)) go.m_activeSelf = active.GetBoolean();
            if (e.TryGetProperty("layer", out JsonElement layer))
                go.layer = layer.ValueKind == JsonValueKind.String ? LayerMask.NameToLayer(layer.GetString()) : layer.GetInt32();
            if (e.TryGetProperty("tag", out JsonElement tag)) go.tag = tag.GetString();
            if (e.TryGetProperty("transform", out JsonElement tr)) SetMembers(go.transform, tr, ctx);
            if (e.TryGetProperty("components", out JsonElement comps))
                foreach (JsonElement ce in comps.EnumerateArray())
                {
                    string typeName = Str(ce, "type");
                    Type type = FindType(typeName);
                    if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
                    {
                        Debug.LogWarning("View file " + ctx.file + ": no component type '" + typeName + "' (on " + go.name + ")");
                        continue;
                    }
                    Component c = type == typeof(Transform) ? go.transform : null;
                    if (c == null)
                    {
                        // a component [RequireComponent] already added is taken rather than added twice
                        foreach (Component ex in go.m_components)
                            if (ex.GetType() == type && !ctx.components.Contains(ex)) { c = ex; break; }
                        c ??= go.AddComponent(type);
                        ctx.components.Add(c);
                    }
                    if (ce.TryGetProperty("enabled", out JsonElement en) && c is Behaviour b) b.enabled = en.GetBoolean();
                    if (ce.TryGetProperty("fields", out JsonElement fields)) SetMembers(c, fields, ctx);
                }
            if (e.TryGetProperty("children", out JsonElement children))
                foreach (JsonElement ch in children.EnumerateArray()) Build(ch, go.transform, ctx);
        }

        static void Attach(GameObject go, Transform parent)
        {
            go.m_isAsset = false;
            go.transform.m_parent = parent;
            parent.m_children.Add(go.transform);
        }

        static string Str(JsonElement e, string name)
        {
            return e.ValueKind == JsonValueKind.Object && e.TryGetProperty(name, out JsonElement v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;
        }

        internal static Type FindType(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            lock (s_types)
            {
                if (s_types.TryGetValue(name, out Type found)) return found;
                foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = asm.GetTypes(); }
                    catch (ReflectionTypeLoadException ex) { types = Array.FindAll(ex.Types, t => t != null); }
                    foreach (Type t in types)
                        if (t.FullName == name || (t.Name == name && (found == null || t.Assembly != typeof(Object).Assembly))) found = t;
                    if (found != null && found.FullName == name) break;
                }
                return s_types[name] = found;
            }
        }

        static void SetMembers(object target, JsonElement obj, Ctx ctx)
        {
            foreach (JsonProperty p in obj.EnumerateObject())
            {
                try { SetMember(target, p.Name, p.Value, ctx); }
                catch (Exception e) when (e is FormatException || e is InvalidOperationException || e is ArgumentException || e is OverflowException || e is KeyNotFoundException)
                {
                    Debug.LogWarning("View file " + ctx.file + ": " + target.GetType().Name + "." + p.Name + ": " + e.Message);
                }
            }
        }

        static void SetMember(object target, string name, JsonElement v, Ctx ctx)
        {
            Type type = target.GetType();
            if (target is Transform t)
            {
                switch (name)
                {
                    case "localPosition": case "position": t.localPosition = (Vector3)Value(v, typeof(Vector3)); return;
                    case "localScale": case "scale": t.localScale = (Vector3)Value(v, typeof(Vector3)); return;
                    case "localEulerAngles": case "eulerAngles": t.localEulerAngles = (Vector3)Value(v, typeof(Vector3)); return;
                    case "localRotation": case "rotation": t.localRotation = (Quaternion)Value(v, typeof(Quaternion)); return;
                }
            }
            foreach (FieldInfo f in Cloner.SerializedFields(type))
                if (f.Name == name)
                {
                    Assign(v, f.FieldType, x => f.SetValue(target, x), ctx);
                    return;
                }
            PropertyInfo prop = type.GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
            if (prop != null && prop.CanWrite && prop.GetIndexParameters().Length == 0)
            {
                Assign(v, prop.PropertyType, x => prop.SetValue(target, x), ctx);
                return;
            }
            Debug.LogWarning("View file " + ctx.file + ": " + type.Name + " has no serialized field '" + name + "'");
        }

        static void Assign(JsonElement v, Type t, Action<object> set, Ctx ctx)
        {
            if (v.ValueKind == JsonValueKind.Null) { set(t.IsValueType ? Activator.CreateInstance(t) : null); return; }
            if (typeof(Object).IsAssignableFrom(t))
            {
                string path = v.GetString();
                if (typeof(GameObject).IsAssignableFrom(t) || typeof(Component).IsAssignableFrom(t) || t == typeof(Object))
                    ctx.fixups.Add(() => set(Resolve(path, t, ctx)));
                else set(LoadAsset(path, t));
                return;
            }
            if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)))
            {
                Type et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                int n = v.GetArrayLength(), i = 0;
                IList list = t.IsArray ? Array.CreateInstance(et, n) : (IList)Activator.CreateInstance(t);
                foreach (JsonElement item in v.EnumerateArray())
                {
                    int index = i++;
                    if (!t.IsArray) list.Add(et.IsValueType ? Activator.CreateInstance(et) : null);
                    Assign(item, et, x => list[index] = x, ctx);
                }
                set(list);
                return;
            }
            if (v.ValueKind == JsonValueKind.Object && !IsEngineValue(t))
            {
                object obj = Cloner.New(t);
                SetMembers(obj, v, ctx);
                set(obj);
                return;
            }
            set(Value(v, t));
        }

        static bool IsEngineValue(Type t) { return t.IsValueType && t.Assembly == typeof(Object).Assembly && t != typeof(Rect) && t != typeof(Bounds); }

        static object Resolve(string path, Type t, Ctx ctx)
        {
            GameObject go;
            if (path.StartsWith("@"))
            {
                go = Resources.Load(path.Substring(1), typeof(GameObject)) as GameObject;
            }
            else
            {
                Transform found = path.Length == 0 || path == "." ? ctx.root.transform : ctx.root.transform.Find(path);
                go = found != null ? found.gameObject : null;
            }
            if (go == null)
            {
                Debug.LogWarning("View file " + ctx.file + ": no object at '" + path + "'");
                return null;
            }
            if (t == typeof(GameObject) || t == typeof(Object)) return go;
            Component c = go.GetComponent(t);
            if (c == null) Debug.LogWarning("View file " + ctx.file + ": '" + path + "' has no " + t.Name);
            return c;
        }

        static Object LoadAsset(string path, Type t)
        {
            string p = path.StartsWith("@") ? path.Substring(1) : path;
            Object asset = Resources.Load(p, t);
            if (asset != null || t.IsAbstract) return asset;
            asset = (Object)Cloner.New(t);
            asset.name = p;
            return asset;
        }

        static object Value(JsonElement v, Type t)
        {
            if (t == typeof(string)) return v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
            if (t == typeof(bool)) return v.ValueKind == JsonValueKind.String ? bool.Parse(v.GetString()) : v.GetBoolean();
            if (t.IsEnum)
                return v.ValueKind == JsonValueKind.String ? Enum.Parse(t, v.GetString(), true) : Enum.ToObject(t, v.GetInt64());
            if (t == typeof(char)) return v.GetString()[0];
            if (t.IsPrimitive || t == typeof(decimal))
            {
                string s = v.ValueKind == JsonValueKind.String ? v.GetString() : v.GetRawText();
                return Convert.ChangeType(double.Parse(s, CultureInfo.InvariantCulture), t, CultureInfo.InvariantCulture);
            }
            if (t == typeof(Color) && v.ValueKind == JsonValueKind.String) return HexColor(v.GetString());
            if (v.ValueKind == JsonValueKind.Array)
            {
                float[] f = new float[v.GetArrayLength()];
                int i = 0;
                foreach (JsonElement n in v.EnumerateArray()) f[i++] = n.GetSingle();
                float F(int k, float d) => k < f.Length ? f[k] : d;
                if (t == typeof(Vector2)) return new Vector2(F(0, 0), F(1, 0));
                if (t == typeof(Vector3)) return new Vector3(F(0, 0), F(1, 0), F(2, 0));
                if (t == typeof(Vector4)) return new Vector4(F(0, 0), F(1, 0), F(2, 0), F(3, 0));
                if (t == typeof(Quaternion)) return f.Length == 3 ? Quaternion.Euler(f[0], f[1], f[2]) : new Quaternion(F(0, 0), F(1, 0), F(2, 0), F(3, 1));
                if (t == typeof(Color)) return new Color(F(0, 0), F(1, 0), F(2, 0), F(3, 1));
                if (t == typeof(Color32)) return new Color32((byte)F(0, 0), (byte)F(1, 0), (byte)F(2, 0), (byte)F(3, 255));
                if (t == typeof(Rect)) return new Rect(F(0, 0), F(1, 0), F(2, 0), F(3, 0));
            }
            if (v.ValueKind == JsonValueKind.Object)
            {
                object boxed = Activator.CreateInstance(t);
                foreach (JsonProperty p in v.EnumerateObject())
                {
                    FieldInfo fi = t.GetField(p.Name, BindingFlags.Instance | BindingFlags.Public);
                    if (fi != null) fi.SetValue(boxed, Value(p.Value, fi.FieldType));
                    else t.GetProperty(p.Name)?.SetValue(boxed, Value(p.Value, t.GetProperty(p.Name).PropertyType));
                }
                return boxed;
            }
            throw new FormatException("can't read " + v.GetRawText() + " as " + t.Name);
        }

        static Color HexColor(string s)
        {
            s = s.TrimStart('#');
            uint n = uint.Parse(s, NumberStyles.HexNumber);
            if (s.Length <= 6) n = (n << 8) | 0xFF;
            return new Color(((n >> 24) & 0xFF) / 255f, ((n >> 16) & 0xFF) / 255f, ((n >> 8) & 0xFF) / 255f, (n & 0xFF) / 255f);
        }

        // Gives unbound serialized fields what a deserialized prefab would have (see the format note above).
        static void Fill(object target, Type type, GameObject owner, int depth, bool placeholders)
        {
            if (depth >= 7) return;
            foreach (FieldInfo f in Cloner.SerializedFields(type))
            {
                if (f.DeclaringType.Assembly == typeof(Object).Assembly) continue;
                Type ft = f.FieldType;
                object value = f.GetValue(target);
                if (value == null)
                {
                    if (ft.IsArray) value = Array.CreateInstance(ft.GetElementType(), 0);
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) value = Activator.CreateInstance(ft);
                    else if (typeof(Object).IsAssignableFrom(ft)) value = placeholders ? Placeholder(ft, f.Name, owner) : null;
                    else if (ft == typeof(string)) value = "";
                    else if (Cloner.IsPlainSerializable(ft)) value = Cloner.New(ft);
                    if (value == null) continue;
                    f.SetValue(target, value);
                }
                if (!(value is Object) && !(value is string) && !ft.IsValueType)
                {
                    if (value is IList list)
                    {
                        foreach (object item in list)
                            if (item != null && !(item is Object) && !(item is string) && Cloner.IsPlainSerializable(item.GetType()) && !item.GetType().IsValueType)
                                Fill(item, item.GetType(), owner, depth + 1, placeholders);
                    }
                    else if (Cloner.IsPlainSerializable(value.GetType())) Fill(value, value.GetType(), owner, depth + 1, placeholders);
                }
            }
        }

        static Object Placeholder(Type t, string fieldName, GameObject owner)
        {
            if (t.IsAbstract || t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)) return null;
            if (typeof(GameObject).IsAssignableFrom(t) || typeof(Component).IsAssignableFrom(t))
            {
                GameObject child = new GameObject(fieldName, true);
                child.m_activeSelf = false;
                Attach(child, owner.transform);
                if (t == typeof(GameObject)) return child;
                if (t == typeof(Transform)) return child.transform;
                Component c = child.AddComponent(t);
                Fill(c, t, child, 1, false);
                return c;
            }
            Object asset = (Object)Cloner.New(t);
            asset.name = fieldName;
            return asset;
        }
    }
}
