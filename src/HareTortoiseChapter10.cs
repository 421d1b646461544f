/*
 * Defines a chapter with no behavior of its own: each override only forwards to HomeChapter, so
 * setup, showing, dragging, collisions, clicks, focus and reversing all behave as the base class
 * does.
 */
using UnityEngine;
using System.Collections.Generic;

public class HareTortoiseChapter10 : HomeChapter
{
    public override void Init(List<SpriteItem> list)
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
    /// Returns the base result unchanged, so chapter completion is decided entirely by HomeChapter.
    /// </summary>
    public override bool IsChapterFinish()
    {
        return base.IsChapterFinish();
    }
}
