/*
 * Extension methods on Image: the three SetSprite overloads pass their arguments unchanged to
 * UIUtility.SetImageSprite, with a prefab, a prefab path loaded for a form, or another Image as
 * the source.
 */
using UnityEngine;
using UnityEngine.UI;


public static class ImageExtension
{
    public static void SetSprite(this Image image, GameObject prefab, bool isShowSpecMatrial = false)
    {
        UIUtility.SetImageSprite(image, prefab, isShowSpecMatrial);
    }
    public static void SetSprite(this Image image, string prefabPath, UIFormScript formScript, bool loadSync = true, bool needCached = false, bool unloadBelongedAssetBundleAfterLoaded = false, bool isShowSpecMatrial = false)
    {
        UIUtility.SetImageSprite(image, prefabPath, formScript, loadSync, needCached, unloadBelongedAssetBundleAfterLoaded, isShowSpecMatrial);
    }
    public static void SetSprite(this Image image, Image targetImage)
    {
        UIUtility.SetImageSprite(image, targetImage);
    }

    public static void CustomFillAmount(this Image image, float value)
    {
        // Skips a null image, and assigns fillAmount only when the value differs, so an unchanged
        // value causes no write.
        if (image != null && image.fillAmount != value)
        {
            image.fillAmount = value;
        }
    }
}
