using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The host's part that Unity would play: starts the game at Splash and feeds it input, frame by
/// frame, the way a player's finger would.
/// </summary>
public static class Host
{
    /// <summary>Registers the scenes and prefabs, then loads Splash on the given platform.</summary>
    public static void Start(RuntimePlatform platform = RuntimePlatform.Android)
    {
        Scenes.Register();
        Application.platform = platform;
        Scene.CURRENT_SCENE = Scene.SPLASH;
        SceneManager.LoadScene(Scene.SPLASH);
    }

    /// <summary>
    /// The scene object named name, or with "#k" the k-th object of that name (active or not),
    /// in the order they were made.
    /// </summary>
    public static GameObject Find(string name)
    {
        string[] parts = name.Split('#');
        List<GameObject> named = SceneManager.SceneObjects(true).Where(g => g.name == parts[0] || g.name == parts[0] + "(Clone)").ToList();
        if (parts.Length == 1) return named.FirstOrDefault(g => g.activeInHierarchy);
        int index = int.Parse(parts[1]);
        return index < named.Count ? named[index] : null;
    }

    /// <summary>The screen point of a named object, or null when it is missing or off screen.</summary>
    public static Vector2? ScreenPoint(string name)
    {
        GameObject go = Find(name);
        if (go == null) return null;
        Vector3 point = Camera.main.WorldToScreenPoint(go.transform.position);
        if (point.x < 0 || point.x > Screen.width || point.y < 0 || point.y > Screen.height) return null;
        return new Vector2(point.x, point.y);
    }

    /// <summary>Presses and releases on a named object; false when it can't be reached.</summary>
    public static bool Tap(string name)
    {
        return Drag(name);
    }

    /// <summary>Presses on the first object, moves over the others, and releases.</summary>
    public static bool Drag(params string[] names)
    {
        List<Vector2> points = new List<Vector2>();
        foreach (string name in names)
        {
            Vector2? point = ScreenPoint(name);
            if (point == null) return false;
            points.Add(point.Value);
        }
        Input.Press(points[0]);
        SceneManager.Step();
        foreach (Vector2 point in points.Skip(1))
        {
            Input.Move(point);
            SceneManager.Step();
        }
        Input.Release();
        SceneManager.Step();
        return true;
    }

    /// <summary>A horizontal finger swipe across the middle of the screen.</summary>
    public static void Swipe(bool left)
    {
        float from = left ? Screen.width * 0.8f : Screen.width * 0.2f;
        float to = left ? Screen.width * 0.2f : Screen.width * 0.8f;
        Input.Press(new Vector2(from, Screen.height / 2f));
        SceneManager.Step();
        for (int i = 1; i <= 4; i++)
        {
            Input.Move(new Vector2(from + (to - from) * i / 4, Screen.height / 2f));
            SceneManager.Step();
        }
        Input.Release();
        SceneManager.Step();
    }

    public static void Key(KeyCode key)
    {
        Input.PressKey(key);
        SceneManager.Step();
    }

    /// <summary>The scene as text, one object a line, children indented under their parent.</summary>
    public static string Show()
    {
        List<string> lines = new List<string> { "Scene " + Application.loadedLevelName };
        foreach (GameObject root in SceneManager.SceneObjects(true).Where(g => g.transform.parent == null))
            Describe(root, 1, lines);
        return string.Join(Environment.NewLine, lines);
    }

    static void Describe(GameObject go, int depth, List<string> lines)
    {
        string line = new string(' ', depth * 2) + go.name + " [" + go.tag + "] at " + go.transform.position + " scale " + go.transform.localScale;
        if (!go.activeSelf) line += " inactive";
        TextMesh text = go.GetComponent<TextMesh>();
        if (text != null) line += " text \"" + text.text.Replace("\n", "\\n") + "\"";
        SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
        if (sprite != null) line += " sprite " + (sprite.sprite == null ? "none" : sprite.sprite.name) + " " + sprite.color + (sprite.enabled ? "" : " hidden");
        lines.Add(line);
        foreach (Transform child in go.transform) Describe(child.gameObject, depth + 1, lines);
    }
}
