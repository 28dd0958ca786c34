// Stands in for Pixelplacement's Singleton, which the card game's managers derive from.
namespace Pixelplacement;
public class Singleton<T> : UnityEngine.MonoBehaviour where T : new()
{
    public static readonly T Instance = new T();
}
