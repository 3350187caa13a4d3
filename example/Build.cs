// The host's short helpers for building scenes in code: Unity would load them from scene files.
using UnityEngine;

public static class Build
{
    // A new object under parent (none: a root), at the given local position.
    public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    // A new object holding one component of type T.
    public static T Add<T>(string name, GameObject parent = null, float x = 0, float y = 0) where T : Component
    {
        return Obj(name, parent, x, y).AddComponent<T>();
    }

    // The same object, switched off as a scene stores it.
    public static GameObject Off(GameObject go)
    {
        go.SetActive(false);
        return go;
    }

    public static UILabel Label(string name, GameObject parent, string text = "")
    {
        var label = Add<UILabel>(name, parent);
        label.text = text;
        return label;
    }

    public static UISprite Sprite(string name, GameObject parent, string spriteName = "")
    {
        var sprite = Add<UISprite>(name, parent);
        sprite.spriteName = spriteName;
        return sprite;
    }
}
