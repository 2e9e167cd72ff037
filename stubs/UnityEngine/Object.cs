// Stand-in for the Unity engine, written for this project: objects, components and assets, as the game's scripts use them.
using System.Collections;

namespace UnityEngine;

public class Object
{
    internal bool destroyed;

    public virtual string name { get; set; }

    // A destroyed object compares equal to null, as in Unity.
    public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);

    public static bool operator !=(Object a, Object b) => !(a == b);

    public override bool Equals(object other) => base.Equals(other);

    public override int GetHashCode() => base.GetHashCode();

    public static void Destroy(Object obj, float t = 0f) => PlayerLoop.Destroy(obj, t);

    /// <summary>
    /// Marks the root of the object's hierarchy, so a child keeps its whole tree; Unity works only
    /// on root objects and warns for others.
    /// </summary>
    public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).Root.dontDestroyOnLoad = true;

    public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

    public static T[] FindObjectsOfType<T>() where T : Object => PlayerLoop.Live().SelectMany(g => g.components).OfType<T>().ToArray();

    // Clones the object, its components with their field values, and its children into the scene, then runs Awake on the clones.
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // The rotation argument is unused here; Unity applies it to the clone.
        int first = PlayerLoop.objects.Count;
        var copy = Clone(original, null);
        copy.transform.position = position;
        foreach (var behaviour in PlayerLoop.objects.Skip(first).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
        {
            PlayerLoop.Send(behaviour, "Awake");
        }
        return copy;
    }

    private static GameObject Clone(GameObject original, Transform parent)
    {
        var copy = new GameObject(original.name + (parent == null ? "(Clone)" : "")) { tag = original.tag, activeSelf = original.activeSelf };
        copy.transform.parent = parent;
        copy.transform.localPosition = original.transform.localPosition;
        foreach (var component in original.components.Where(c => c is not Transform))
        {
            // This is a shallow copy: references to the original's children and lists stay shared,
            // whereas Unity remaps references within the copied hierarchy and copies serialized
            // lists.
            copy.Attach((Component)component.MemberwiseClone());
        }
        foreach (Transform child in original.transform)
        {
            Clone(child.gameObject, copy.transform);
        }
        return copy;
    }
}

public class GameObject : Object
{
    internal readonly List<Component> components = new List<Component>();
    internal bool dontDestroyOnLoad;

    public GameObject(string name = "GameObject")
    {
        this.name = name;
        transform = (Transform)Attach(new Transform());
        PlayerLoop.objects.Add(this);
    }

    public override string name { get; set; }
    public string tag { get; set; } = "Untagged";
    public Transform transform { get; }
    public bool activeSelf { get; internal set; } = true;
    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    // Set by the host: the object is an asset (a prefab), kept out of the scene, neither updated nor found.
    public bool isAsset { get; set; }

    internal GameObject Root => transform.parent == null ? this : transform.parent.gameObject.Root;
    internal bool InScene => !destroyed && !Root.isAsset;

    internal Component Attach(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

    public Component AddComponent(Type type)
    {
        var component = Attach((Component)Activator.CreateInstance(type));
        // Awake is sent here even to an inactive object; Unity holds it back until the object
        // becomes active.
        if (InScene && component is MonoBehaviour behaviour)
        {
            PlayerLoop.Send(behaviour, "Awake");
        }
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public bool TryGetComponent<T>(out T component) => (component = GetComponent<T>()) != null;

    public bool CompareTag(string tag) => this.tag == tag;

    /// <summary>
    /// Only the flag changes here; Unity also runs OnEnable or OnDisable.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public override string name { get => gameObject.name; set => gameObject.name = value; }

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public bool TryGetComponent<T>(out T component) => gameObject.TryGetComponent(out component);

    public bool CompareTag(string tag) => gameObject.CompareTag(tag);
}

public class Transform : Component, IEnumerable
{
    private readonly List<Transform> children = new List<Transform>();
    private Transform parentTransform;

    public Vector3 localPosition { get; set; }

    public Vector3 position
    {
        get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
        set => localPosition = parentTransform == null ? value : value - parentTransform.position;
    }

    // Setting the parent keeps the world position, as Unity's does.
    public Transform parent
    {
        get => parentTransform;
        set
        {
            var world = position;
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
            position = world;
        }
    }

    public void Translate(Vector3 translation) => position += translation;

    public IEnumerator GetEnumerator() => children.GetEnumerator();
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    internal bool started;

    public Coroutine StartCoroutine(IEnumerator routine) => PlayerLoop.StartCoroutine(this, routine);

    public void StopAllCoroutines() => PlayerLoop.StopCoroutines(this);

    public void InvokeRepeating(string methodName, float time, float repeatRate) => StartCoroutine(Repeat(methodName, time, repeatRate)).repeating = true;

    private IEnumerator Repeat(string methodName, float time, float repeatRate)
    {
        yield return new WaitForSeconds(time);
        while (true)
        {
            PlayerLoop.Send(this, methodName);
            yield return new WaitForSeconds(repeatRate);
        }
    }
}

public class ScriptableObject : Object
{
    public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
}

public class SerializeField : Attribute
{
}

public class RangeAttribute : Attribute
{
    public RangeAttribute(float min, float max)
    {
    }
}

public class HeaderAttribute : Attribute
{
    public HeaderAttribute(string header)
    {
    }
}

public class CreateAssetMenuAttribute : Attribute
{
    public string menuName { get; set; }
}
