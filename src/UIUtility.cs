/*
 * Sets a layer on a whole hierarchy by recursion. It also sets an Image's sprite by copying it
 * from the Image on a prefab, which is either passed in or loaded by path through ResourceManager.
 * Every overload ends in the Image-to-Image copy. A missing prefab, resource or source Image
 * clears the sprite rather than leaving the old one.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 界面通用操作：设置层、设置图片
/// </summary>
public static class UIUtility
{
    /// <summary>
    /// 设置物体及其所有子物体的层
    /// </summary>
    public static void SetGameObjectLayer(GameObject go, int layer)
    {
        if (go == null)
        {
            return;
        }
        go.layer = layer;
        Transform trans = go.transform;
        for (int i = 0; i < trans.childCount; i++)
        {
            // Each child's whole subtree is finished before the next child, and the recursion goes
            // as deep as the hierarchy.
            SetGameObjectLayer(trans.GetChild(i).gameObject, layer);
        }
    }

    /// <summary>
    /// 用图片预制体上的图片
    /// </summary>
    public static void SetImageSprite(Image image, GameObject prefab, bool isShowSpecMatrial)
    {
        if (image == null)
        {
            return;
        }
        if (prefab == null)
        {
            image.sprite = null;
            return;
        }
        SetImageSprite(image, prefab.GetComponent<Image>());
    }

    /// <summary>
    /// 按路径加载图片预制体再设置
    /// </summary>
    public static void SetImageSprite(Image image, string prefabPath, UIFormScript formScript, bool loadSync, bool needCached, bool unloadBelongedAssetBundleAfterLoaded, bool isShowSpecMatrial)
    {
        if (image == null)
        {
            return;
        }
        ResourceBase resource = Singleton<ResourceManager>.GetInstance().GetResource(prefabPath, typeof(GameObject), enResourceType.UISprite, needCached, unloadBelongedAssetBundleAfterLoaded);
        SetImageSprite(image, resource == null ? null : resource.content as GameObject, isShowSpecMatrial);
    }

    public static void SetImageSprite(Image image, Image targetImage)
    {
        if (image == null)
        {
            return;
        }
        image.sprite = targetImage == null ? null : targetImage.sprite;
    }
}
