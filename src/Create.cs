using UnityEngine;

public static class Create
{
    /// <summary>
    /// Returns null for a null prefab.
    /// </summary>
    public static T Object<T>(T prefab) where T : UnityEngine.Object
    {
        if (prefab == null)
        {
            return null;
        }

        return UnityEngine.Object.Instantiate(prefab);
    }
}
