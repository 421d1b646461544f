/*
 * Declares the game-timer states Normal, Rest and Sleep, and a sleep screen whose one action
 * switches a background light image on or off.
 */
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;
using C_Framework;

public enum GameTimerState
{
    Normal,
    Rest,
    Sleep
}

public class UI_Sleep : C_BaseUI
{
    #region Unity Inspector Component

    [UnityEngine.SerializeField]
    private GameObject m_Image_Bg_Light;
    #endregion

    public void ChangeLight()
    {
        if (m_Image_Bg_Light.activeSelf)
        {
            m_Image_Bg_Light.SetActive(false);
        }
        else
        {
            m_Image_Bg_Light.SetActive(true);
        }
    }
}
