/*
 * Caches its Canvas on first initialization, moves its GameObject to layer 31 when hidden and back
 * to layer 5 when it appears, and can lift its Canvas sorting above a given order.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class CUICanvasScript : UIComponent
{
    public Boolean isNeedMaskParticle = false;
    private Canvas m_canvas;
    public override void Initialize(UIFormScript formScript)
    {
        // Repeat calls return early, so the Canvas lookup runs only once.
        if (m_isInitialized)
        {
            return;
        }

        m_canvas = GetComponent<Canvas>();

        base.Initialize(formScript);
    }

    public override void Hide()
    {
        base.Hide();
        UIUtility.SetGameObjectLayer(gameObject, 31);
        
    }
    public override void Appear()
    {
        base.Appear();
        UIUtility.SetGameObjectLayer(gameObject, 5);
    }

    public override void SetSortingOrder(int sortingOrder)
    {
        if (m_canvas != null && isNeedMaskParticle)
        {
            m_canvas.overrideSorting = true;
            // An order of 10 gives this Canvas 11, one above the order passed in.
            m_canvas.sortingOrder = sortingOrder + 1;
        }
    }
}
