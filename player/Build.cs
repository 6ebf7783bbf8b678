/*
 * Creates GameObjects and attaches components for the scene builders. Obj makes an object under an
 * optional parent, with an optional tag and active state, and Label, Btn and Btns build on it. At
 * and Box are extensions that return the same object, so calls chain as in
 * Obj(...).At(...).Box(...).
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Player
{
    /// <summary>What a scene file holds, written in code: objects, their components and values.</summary>
    static class Build
    {
        public static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null)
        {
            var go = new GameObject(name);
            // Passing false keeps the child's local values, so a later At gives coordinates
            // relative to the parent.
            if (parent != null) go.transform.SetParent(parent.transform, false);
            if (tag != null) go.tag = tag;
            go.SetActive(active);
            return go;
        }

        public static GameObject At(this GameObject go, float x, float y, float z)
        {
            go.transform.localPosition = new Vector3(x, y, z);
            return go;
        }

        /// <summary>A box collider of the given size.</summary>
        public static GameObject Box(this GameObject go, float sx, float sy, float sz, bool trigger = false)
        {
            var c = go.AddComponent<BoxCollider>();
            c.size = new Vector3(sx, sy, sz);
            c.isTrigger = trigger;
            return go;
        }

        public static GameObject Label(string name, GameObject parent, string text = "", bool active = true)
        {
            var go = Obj(name, parent, active);
            go.AddComponent<Text>().text = text;
            return go;
        }

        public static GameObject Btn(string name, GameObject parent, UnityAction onClick, bool active = true)
        {
            var go = Obj(name, parent, active);
            go.AddComponent<Button>().onClick.AddListener(onClick);
            return go;
        }

        /// <summary>Buttons named after the target's public methods, each calling its own.</summary>
        public static void Btns(GameObject parent, object target, params string[] methods)
        {
            // CreateDelegate binds each name to a parameterless method on target and throws if
            // none matches. Each button is named after its method, which is the name a click
            // command looks for.
            foreach (var m in methods)
                Btn(m, parent, (UnityAction)System.Delegate.CreateDelegate(typeof(UnityAction), target, m));
        }

        public static T Named<T>(string name) where T : Object, new()
        {
            var asset = new T();
            asset.name = name;
            return asset;
        }
    }
}
