// Stands in for UnityEngine, the engine: a plain stand-in that lets the plug-in run.
using System.Collections;

namespace UnityEngine;
public class Object
{
    public string name;
}
public class MonoBehaviour : Object
{
    // Runs the coroutine, and each one it yields, to its end at once.
    public void StartCoroutine(IEnumerator routine)
    {
        while (routine.MoveNext()) if (routine.Current is IEnumerator inner) StartCoroutine(inner);
    }
}
public class AssetBundle : Object { }
public class AudioClip : Object { }
public enum FilterMode { Point }
public class Texture2D : Object
{
    public byte[] bytes;
    public FilterMode filterMode;
}
public class Sprite : Object
{
    public Texture2D texture;
}
public record WaitForSeconds(float seconds);
