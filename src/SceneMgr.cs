/*
 * Parents scene objects under one child root per SceneObjType, making each root on first use. It
 * keeps a list of the objects taken from GameObjectPool so ClearAll can give them all back.
 * Objects placed through AddToRoot alone are not in that list and are never recycled.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 场景管理基类。场景物体按 SceneObjType 挂在各自的根节点下（根节点是本物体的子节点），
/// 物体取自 GameObjectPool，ClearAll 时还回池里。
/// </summary>
public class SceneMgr : MonoSingleton<SceneMgr>
{
    private Dictionary<SceneObjType, Transform> m_roots = new Dictionary<SceneObjType, Transform>();
    private List<GameObject> m_pooledObjs = new List<GameObject>();

    /// <summary>
    /// 从对象池取 path 的物体放到 type 的根节点下，找不到预制体时返回 null
    /// </summary>
    public GameObject GetPooledGameObj(string path, SceneObjType type, Vector3 localPos)
    {
        GameObject go = Singleton<GameObjectPool>.GetInstance().GetGameObject(path, enResourceType.ScenePrefab);
        if (go == null)
        {
            return null;
        }
        AddToRoot(go, type, localPos, Quaternion.identity);
        m_pooledObjs.Add(go);
        return go;
    }

    public void AddToRoot(GameObject go, SceneObjType type, Vector3 localPos, Quaternion localRot)
    {
        // Passing false keeps the local values, and the local position and rotation are set right
        // after, so the object lands at localPos under the root whatever its world pose was.
        go.transform.SetParent(GetRoot(type), false);
        go.transform.localPosition = localPos;
        go.transform.localRotation = localRot;
    }

    //场景物体全部还回对象池
    public void ClearAll()
    {
        for (int i = 0; i < m_pooledObjs.Count; i++)
        {
            Singleton<GameObjectPool>.GetInstance().RecycleGameObject(m_pooledObjs[i]);
        }
        m_pooledObjs.Clear();
    }

    private Transform GetRoot(SceneObjType type)
    {
        Transform root;
        // A root that has been destroyed compares equal to null under Unity's check, so a new one
        // is made in its place.
        if (!m_roots.TryGetValue(type, out root) || root == null)
        {
            root = new GameObject(type.ToString()).transform;
            root.SetParent(transform, false);
            m_roots[type] = root;
        }
        return root;
    }
}
