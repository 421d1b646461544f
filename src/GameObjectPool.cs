/*
 * Objects are made from prefabs that ResourceManager loads and caches, and the pool remembers each
 * made object's path. RecycleGameObject uses that path to queue the hidden object. GetGameObject
 * reactivates a queued object before it makes a new one, and it returns null when the prefab can't
 * be loaded.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 按预制体路径缓存的物体池。回收只是隐藏物体，不还原它身上的组件状态。
/// </summary>
public class GameObjectPool : Singleton<GameObjectPool>
{
    private Dictionary<string, Queue<GameObject>> m_pooledObjects = new Dictionary<string, Queue<GameObject>>();
    private Dictionary<GameObject, string> m_prefabPaths = new Dictionary<GameObject, string>();

    public GameObject GetGameObject(string prefabFullPath, enResourceType resourceType)
    {
        Queue<GameObject> queue;
        if (m_pooledObjects.TryGetValue(prefabFullPath, out queue))
        {
            while (queue.Count > 0)
            {
                GameObject pooled = queue.Dequeue();
                // 切场景后池里的物体可能已被销毁
                if (pooled != null)
                {
                    // A reused object keeps the parent, position and state it had when it was
                    // recycled.
                    pooled.SetActive(true);
                    return pooled;
                }
            }
        }

        GameObject prefab = Singleton<ResourceManager>.GetInstance().GetResource(prefabFullPath, typeof(GameObject), resourceType, true).content as GameObject;
        if (prefab == null)
        {
            return null;
        }

        GameObject go = Object.Instantiate(prefab);
        // Only objects made here are recorded, so recycling an object from elsewhere just hides it
        // and never queues it.
        m_prefabPaths[go] = prefabFullPath;
        return go;
    }

    public void RecycleGameObject(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        go.SetActive(false);
        string path;
        if (!m_prefabPaths.TryGetValue(go, out path))
        {
            return;
        }

        Queue<GameObject> queue;
        if (!m_pooledObjects.TryGetValue(path, out queue))
        {
            queue = new Queue<GameObject>();
            m_pooledObjects[path] = queue;
        }
        // This stops a double recycle from queuing one object twice, which would hand the same
        // object to two callers.
        if (!queue.Contains(go))
        {
            queue.Enqueue(go);
        }
    }
}
