// Stand-in for Unity (UnityEngine.UI.MaskableGraphic): a Graphic a mask can clip.
namespace UnityEngine.UI
{
    public abstract class MaskableGraphic : Graphic
    {
    }
}
