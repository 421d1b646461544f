/*
 * Walks the player through four body spots in order, Ear, Hand, Pocket and Leg, by placing one tip
 * image over each spot's screen position. Opening the UI resolves each spot to a transform under
 * the player and shows the first tip. Each later trigger event shows the next tip, but only while
 * the player is Idle and no tip is already visible. While the guide runs, the per-frame update
 * hides the tip when the player leaves Idle and restores its earlier visibility on return; the
 * close event hides the tip and stops this tracking.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using C_Framework;
using UnityEngine.UI;
using DG.Tweening;

public class UI_NewbieGuide : C_BaseUI
{
    #region UnityField

    [UnityEngine.SerializeField]
    private Image m_tips;

    #endregion

    /// <summary>
    /// Position in m_list of the next spot to show; it only grows, so each spot is shown once.
    /// </summary>
    private int m_index = 0;
    /// <summary>
    /// Tip visibility saved when the player left Idle; it stays null until the first such hide, so
    /// nothing is restored before then.
    /// </summary>
    private bool? m_tipsActice;

    private bool m_startUpdate = false;
    List<KeyValuePair<MovementState, Transform>> m_list = new List<KeyValuePair<MovementState, Transform>>();

    #region Override C_BaseUI
    protected override void OnAwake()
    {
        m_tips.gameObject.SetActive(false);
    }
    protected override void OnStart()
    {
        Rrefresh();
        EventManager.m_TriggerNewbieGuide.OnCallBackEventVoid += ShowNewbieGuide;
        EventManager.m_CloseNewbieGuide.OnCallBackEventVoid += onCloseNewbieGuide;
    }
 
    protected override void OnOpenUI(params object[] uiObjParams)
    {
        base.OnOpenUI(uiObjParams);
        AddListData(MovementState.Ear, "Ear");
        AddListData(MovementState.Hand, "Hand");
        AddListData(MovementState.Pocket, "Pocket");
        AddListData(MovementState.Leg, "Leg");

        ShowNewbieGuide();
    }

    private void AddListData(MovementState _type, string _nodeName)
    {
        var trans = FindNode(_nodeName, Player.Instance().transform);
        if (trans == null)
        {
            Debug.LogError("Missing node:" + _nodeName);
        }
        m_list.Add(new KeyValuePair<MovementState, Transform>(_type, trans));
    }

    /// <summary>
    /// Depth-first search: each child is tested, then its whole subtree, before its next sibling,
    /// so a deeper match under an earlier child wins over a later direct child with the same name.
    /// </summary>
    private Transform FindNode(string _nodeName, Transform _parent)
    {
        foreach (Transform child in _parent)
        {
            if(child.name == _nodeName)
            {
                return child;
            }

            var tran = FindNode(_nodeName, child);
            if(tran != null)
            {
                return tran;
            }
        }
       
        return null;
    }

    public void onCloseNewbieGuide()
    {
        m_tips.gameObject.SetActive(false);
        m_startUpdate = false;
    }

    private Vector3 GetScreenPosByWorld(Vector3 _pos)
    {        
            return Camera.main.WorldToScreenPoint(_pos);       
    }

    private void ShowNewbieGuide()
    {
        if (m_index >= m_list.Count)
        {
            m_startUpdate = false;
            return;
        }
        if (Player.Instance().PlayerController.CurrentMovementState != MovementState.Idle || m_tips.gameObject.activeInHierarchy)
        {
            return;
        }

      
        var dic = m_list[m_index];

        var _pos = Camera.main.WorldToScreenPoint(dic.Value.transform.position);
        m_tips.transform.position = _pos;
        m_tips.gameObject.SetActive(true);

        m_index += 1;
        m_startUpdate = true;
    }

    protected override void OnUpdate(float deltaTime)
    {
        HideTips();
    }
    #endregion

    /// <summary>
    /// Edge latches: m_b1 arms the hide branch and m_b2 the restore branch, so each runs once per
    /// change of state rather than on every frame.
    /// </summary>
    bool m_b1 = true;
    bool m_b2 = true;
    void HideTips()
    {
        if (!m_startUpdate)
        {
            return;
        }
        if(Player.Instance() != null)
        {
            if (Player.Instance().PlayerController.CurrentMovementState != MovementState.Idle && m_b1)
            {
                m_tipsActice = m_tips.gameObject.activeInHierarchy;
                m_tips.gameObject.SetActive(false);
                m_b1 = false;
                m_b2 = true;
            }

            if (Player.Instance().PlayerController.CurrentMovementState == MovementState.Idle && m_b2)
            {
                if (m_tipsActice != null)
                {
                    m_tips.gameObject.SetActive(m_tipsActice.Value);
                }

                m_b1 = true;
                m_b2 = false;
            }
        }

    }
}
