/*
 * Chapter that adds nothing to HomeChapter: each override simply calls its base counterpart, so
 * Init, Show, input handling, Reverse and completion behave exactly as in the base class.
 */
using UnityEngine;

public class HareTortoiseChapter7 : HomeChapter
{
    public override void Init(System.Collections.Generic.List<SpriteItem> list)
    {
        base.Init(list);
    }

    public override void Show()
    {
        base.Show();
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
    /// Finish state comes unchanged from HomeChapter.
    /// </summary>
    public override bool IsChapterFinish()
    {
        return base.IsChapterFinish();
    }
}
