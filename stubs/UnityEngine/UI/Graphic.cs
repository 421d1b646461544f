// Stand-in for Unity (UnityEngine.UI.Graphic): a visible UI element (color, material); nothing is drawn.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] Material m_Material;

        public virtual Color color { get => m_Color; set => m_Color = value; }
        static Material s_DefaultMaterial;

        /// <summary>The shared default UI material, as in Unity.</summary>
        public virtual Material defaultMaterial => s_DefaultMaterial ??= new Material();
        /// <summary>With none set, the default material.</summary>
        public virtual Material material { get => m_Material != null ? m_Material : defaultMaterial; set => m_Material = value; }
        public virtual void SetNativeSize() { }
    }
}
