// Stand-in for Unity (UnityEngine.UI.Image): shows a sprite (kept, not drawn), with a fill amount.
namespace UnityEngine.UI
{
    public class Image : MaskableGraphic
    {
        [SerializeField] Sprite m_Sprite;
        [SerializeField] float m_FillAmount = 1f;

        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }
        public override Material material { get => base.material; set => base.material = value; }
        public override void SetNativeSize() { }
    }
}
