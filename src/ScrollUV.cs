/*
 * Scrolls the renderer's main texture offset each frame by elapsed time multiplied by the per-axis
 * speeds, so the texture drifts steadily.
 */
using UnityEngine;

public class ScrollUV : MonoBehaviour
{
    public float scrollSpeed_X = -0.05f;
    public float scrollSpeed_Y = -0.15f;

    void Start()
    {

    }

    void Update()
    {
        var offset_X = Time.time * scrollSpeed_X;
        var offset_Y = Time.time * scrollSpeed_Y;
        GetComponent<Renderer>().material.mainTextureOffset = new Vector2(offset_X, offset_Y);
    }
}
