/*
 * Chapter whose overrides all forward to HomeChapter; the only added behaviour is a fixed log line
 * that Show writes after the base Show has run.
 */
using UnityEngine;

public class HareTortoiseChapter4 : HomeChapter
{
    /// <summary>
    /// Passes the scene's sprite item list to the base unchanged and looks up no item of its own.
    /// </summary>
    public override void Init(System.Collections.Generic.List<SpriteItem> list)
    {
        base.Init(list);
    }

    public override void Show()
    {
        base.Show();
        Debug.Log(" 比赛还有十分钟就要开始了，乌龟和兔子在哪里呢？我们去找他们吧");
    }

    public override void OnBeginDrag(SpriteItem item)
    {
        base.OnBeginDrag(item);
    }

    public override void OnDrag(SpriteItem item)
    {
        base.OnDrag(item);
    }

    public override void OnEndDrag(SpriteItem item)
    {
        base.OnEndDrag(item);
    }

    public override void OnCollider(SpriteItem item)
    {
        base.OnCollider(item);
    }

    public override void OnClick(SpriteItem item)
    {
        base.OnClick(item);
    }

    public override void Reverse()
    {
        base.Reverse();
    }

    public override void OnFocus(bool focus)
    {
        base.OnFocus(focus);
    }

    /// <summary>
    /// Completion is whatever the base reports.
    /// </summary>
    public override bool IsChapterFinish()
    {
        return base.IsChapterFinish();
    }
}
