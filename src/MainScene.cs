/*
 * Passes the spawn points set in the Inspector to the Game singleton's Init when the scene wakes.
 */
using UnityEngine;

public class MainScene : MonoBehaviour
{
    [SerializeField] C_Framework.C_Points m_SpawnPoints;

    void Awake()
    {
        C_Framework.C_MonoSingleton<Game>.Instance().Init(m_SpawnPoints);
    }

    void OnGUI()
    {
    }
}
