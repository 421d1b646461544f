/*
 * Opens the second chapter's UI form and plays clip 90 on Show; Reverse closes that form and stops
 * other sounds.
 */
using System.Collections.Generic;
using UnityEngine;

public class RedChapter2 : HomeChapter
{
    public override void Show()
    {
        base.Show();
        Singleton<RedHatChapterSys>.GetInstance().m_redHatTwoView.OpenUIForm();
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(90);
    }

    public override void Init(List<SpriteItem> list)
    {
        base.Init(list);
    }

    public override void Reverse()
    {
        // Closes the form only if it was opened.
        if (Singleton<RedHatChapterSys>.GetInstance().m_redHatTwoView.m_uiForm != null)
        {
            Singleton<RedHatChapterSys>.GetInstance().m_redHatTwoView.CloseUIForm();
        }
        Singleton<SoundManager>.GetInstance().StopOtherSound();
    }
}
