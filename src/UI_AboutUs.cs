/*
 * About-us screen built on C_BaseUI; its Start adds no behavior of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using C_Framework;

public class UI_AboutUs : C_BaseUI
{
    void Start()
    {
    }
}
