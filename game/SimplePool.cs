using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Named pools of inactive copies of a prefab, so objects are reused instead of made each level.
/// </summary>
public static class SimplePool
{
    private class Pool
    {
        public GameObject m_Prefab;
        public Stack<GameObject> m_Inactive = new Stack<GameObject>();
    }

    private static Dictionary<string, Pool> m_Pools = new Dictionary<string, Pool>();
    private static Dictionary<GameObject, Pool> m_PoolOf = new Dictionary<GameObject, Pool>();

    public static void Preload(GameObject prefab, int count, string name)
    {
        Pool pool = new Pool();
        pool.m_Prefab = prefab;
        m_Pools[name] = pool;
        for (int i = 0; i < count; ++i)
        {
            GameObject go = Make(pool);
            go.SetActive(false);
            pool.m_Inactive.Push(go);
        }
    }

    /// <summary>
    /// Hands out an active object, making another copy when the pool is empty.
    /// </summary>
    public static GameObject Spawn(string name, Vector3 position, Quaternion rotation)
    {
        Pool pool = m_Pools[name];
        GameObject go = pool.m_Inactive.Count > 0 ? pool.m_Inactive.Pop() : Make(pool);
        go.transform.position = position;
        go.transform.rotation = rotation;
        go.SetActive(true);
        return go;
    }

    public static void Despawn(GameObject go)
    {
        go.SetActive(false);
        m_PoolOf[go].m_Inactive.Push(go);
    }

    private static GameObject Make(Pool pool)
    {
        GameObject go = Object.Instantiate(pool.m_Prefab, Vector3.zero, Quaternion.identity);
        m_PoolOf[go] = pool;
        return go;
    }
}
