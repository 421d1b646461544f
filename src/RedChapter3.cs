/*
 * Drives the Red Hat chapter-three home scene, whose scenery follows the device clock's season.
 * Init finds the walking character and the sun sprite among the chapter's sprites. Show plays the
 * background sound, opens the chapter view and then calls OnShowSeason, which picks one of four
 * season methods. Each season method swaps tree and grass sprites by copying them from pooled
 * prefabs, hides or restores decorations by scaling them, shows the sun only in summer, and
 * replaces the single particle effect through ChangeEffect. Reverse destroys that effect, closes
 * the view and stops sounds.
 */
using DragonBones;
using DG.Tweening;
using UnityEngine;
using System.Collections.Generic;

public class RedChapter3 : HomeChapter
{
    /// <summary>
    /// Set in Init from the sprite whose name starts with "bj_sun"; each season method toggles it,
    /// so Init must run before Show.
    /// </summary>
    public Transform sun;

    /// <summary>
    /// The one live season effect; ChangeEffect destroys it before creating the next, so at most
    /// one effect exists.
    /// </summary>
    private GameObject m_Effect;
    
    /// <summary>
    /// Effect name kept between ChangeEffect calls; a number outside 1 to 4 reuses the last value.
    /// </summary>
    string path = string.Empty;

    public override void Init(List<SpriteItem> list)
    {
        base.Init(list);
        mSpriteList = list;
        // Only the names are checked, so every matching sprite is handled.
        for (int i = 0; i < mSpriteList.Count; i++)
        {
            if (mSpriteList[i].name.StartsWith("xiaohongmao_2"))
            {
                mSpriteList[i].transform.GetComponent<UnityArmatureComponent>().animation.Play("zoulu", -1);
            }
            if (mSpriteList[i].name.StartsWith("bj_sun"))
            {
                sun = mSpriteList[i].transform;
                // Hidden until a season method decides; only InSummer shows it.
                sun.gameObject.SetActive(false);
            }
        }
    }

    public override void Show()
    {
        Singleton<SoundManager>.GetInstance().PlayRedHatSE(RedHat.SE_ID.SE_Chapter3Scene_Bg);
        base.Show();
        Singleton<RedHatChapterSys>.GetInstance().m_chapterThreeView.OpenForm();
        // The season is applied after base.Show and the view opening, so its sprite swaps act on
        // the scene as shown.
        SetOpra(true);
        OnShowSeason();
    }

    public void OnShowSeason()
    {
        // Months 3 to 5 give spring, 6 to 8 summer, 9 to 11 autumn; 12, 1 and 2 fall to winter, so
        // December runs InWinter.
        if (System.DateTime.Now.Month >= 3 && System.DateTime.Now.Month <= 5)
        {
            InSpring();
        }
        else if (System.DateTime.Now.Month >= 6 && System.DateTime.Now.Month <= 8)
        {
            InSummer();
        }
        else if (System.DateTime.Now.Month >= 9 && System.DateTime.Now.Month <= 11)
        {
            InAutumn();
        }
        else
        {
            InWinter();
        }
    }

    public void InSpring()
    {
        ChangeEffect(1);

        // If no "HomeSprite" root exists the sprites are left alone, but the effect and the sun
        // still change.
        if (GameObject.Find("HomeSprite") != null)
        {
            Transform tr = GameObject.Find("HomeSprite").transform;
            // Enumerating a Transform visits only its direct children, so nested sprites are not
            // touched.
            foreach (Transform child in tr)
            {
                if (child.name.StartsWith("shugan_1_"))
                {
                    string path = "shugan_1_1";
                    ChangeSprite(path, child);
                }

                if (child.name.StartsWith("xunhuan_cao_1_"))
                {
                    string path = "xunhuan_cao_1_1";
                    ChangeSprite(path, child);
                }

                if (child.name.Equals("cun_hua_1(Clone)") || child.name.Equals("cun_hua_2(Clone)") || child.name.Equals("cun_hua_3(Clone)"))
                {
                    // Restores the spring flowers to full size after other seasons shrank them
                    // with ControlSprite.
                    child.transform.localScale = Vector3.one;
                }

                if (child.name.StartsWith("xunhuan_cao_xue_"))
                {
                    // Snowy grass is only used in winter, so it is shrunk in every other season.
                    ControlSprite(child, false);
                }
            }
        }

        sun.gameObject.SetActive(false);
    }

    public void InSummer()
    {
        // Case 2 sets no effect path, so summer only removes the previous effect.
        ChangeEffect(2);

        if (GameObject.Find("HomeSprite") != null)
        {
            Transform tr = GameObject.Find("HomeSprite").transform;
            foreach (Transform child in tr)
            {
                if (child.name.StartsWith("shugan_1_"))
                {
                    string path = "shugan_2";
                    ChangeSprite(path, child.transform);
                }
                if (child.name.StartsWith("xunhuan_cao_1_"))
                {
                    string path = "xunhuan_cao_1_1";
                    ChangeSprite(path, child);
                }

                // Flowers and snowy grass are both shrunk in summer and autumn.
                if (child.name == "cun_hua_1(Clone)" || child.name == "cun_hua_2(Clone)" || child.name == "cun_hua_3(Clone)" || child.name.StartsWith("xunhuan_cao_xue_"))
                {
                    ControlSprite(child, false);
                }
            }
        }
        sun.gameObject.SetActive(true);
    }

    public void InAutumn()
    {
        ChangeEffect(3);
        if (GameObject.Find("HomeSprite") != null)
        {
            Transform tr = GameObject.Find("HomeSprite").transform;
            foreach (Transform child in tr)
            {
                if (child.name.StartsWith("shugan_1_"))
                {
                    string path = "shugan_3";
                    ChangeSprite(path, child.transform);
                }

                if (child.name.StartsWith("xunhuan_cao_1_"))
                {
                    string path = "xunhuan_cao_3";
                    ChangeSprite(path, child);
                }

                if (child.name == "cun_hua_1(Clone)" || child.name == "cun_hua_2(Clone)" || child.name == "cun_hua_3(Clone)" || child.name.StartsWith("xunhuan_cao_xue_"))
                {
                    ControlSprite(child, false);
                }
            }
        }
        sun.gameObject.SetActive(false);
    }

    public void InWinter()
    {
        ChangeEffect(4);
        if (GameObject.Find("HomeSprite") != null)
        {
            Transform tr = GameObject.Find("HomeSprite").transform;
            foreach (Transform child in tr)
            {
                if (child.name.StartsWith("shugan_1_"))
                {
                    string path = "shugan_4";
                    ChangeSprite(path, child.transform);
                }

                if (child.name.StartsWith("xunhuan_cao_1_"))
                {
                    string path = "xunhuan_cao_3";
                    ChangeSprite(path, child);
                }

                // In winter only the flowers are shrunk; the snowy grass is restored to full size
                // below.
                if (child.name == "cun_hua_1(Clone)" || child.name == "cun_hua_2(Clone)" || child.name == "cun_hua_3(Clone)")
                {
                    ControlSprite(child, false);
                }
                if (child.name.StartsWith("xunhuan_cao_xue_"))
                {
                    child.transform.localScale = Vector3.one;
                }
            }
        }
        sun.gameObject.SetActive(false);
    }

    #region 更换地景和图片
    public void ChangeSprite(string path, Transform t)
    {
        // The name is appended to the chapter-three texture folder, so "shugan_2" loads
        // ".../Chapter3/shugan_2".
        string _path = "Scenes/RedHat/SceneTexture/Chapter3/" + path;
        GameObject go = MonoSingleton<RedHatSceneMgr>.GetInstance().GetPooledGameObj(_path, SceneObjType.HomeSprite, Vector3.zero);
        // Only the sprite is copied; position and scale of the scene object are kept. Both objects
        // need a SpriteRenderer.
        t.GetComponent<SpriteRenderer>().sprite = go.GetComponent<SpriteRenderer>().sprite;
        // The pooled object is destroyed at once since only its sprite was needed.
        GameObject.DestroyImmediate(go);
    }

    public void ControlSprite(Transform t, bool showOrClose)
    {
        if (showOrClose)
        {
            t.transform.localScale = Vector3.one;
        }
        else
        {
            // Hides by shrinking to 0.01 instead of deactivating, so the object stays active.
            t.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
        }
    }

    /// <summary>
    /// 加载特效
    /// </summary> 
    public void ChangeEffect(int num)
    {
        if (m_Effect != null)
        {
            // Unity's null check treats a destroyed object as null, so later calls skip this once
            // the effect is gone.
            GameObject.DestroyImmediate(m_Effect.gameObject);
        }
        switch (num)
        {
            case 1:
                path = "Effect_yu";
                break;
            case 2:
                path = null;
                break;
            case 3:
                path = "Effect_qiu";
                break;
            case 4:
                path = "Effect_xue";
                break;
            default:
                break;
        }
        if (path != null)
        {
            // Loads "Effect/RedHat/" plus the chosen name, e.g. "Effect/RedHat/Effect_xue" for
            // winter.
            UnityEngine.Object particle = Singleton<ResourceManager>.GetInstance().GetResource("Effect/RedHat/" + path, typeof(GameObject), enResourceType.Effect, false, false).content;
            m_Effect = GameObject.Instantiate(particle) as GameObject;
            // All season effects start at the same fixed world position.
            m_Effect.transform.position = new Vector3(0, 15.6f, 0);
        }
    }
    #endregion

    #region function
    public override void OnClick(SpriteItem item)
    {
    }

    public override void OnBeginDrag(SpriteItem item)
    {
        base.OnBeginDrag(item);
    }

    public override void Reverse()
    {
        base.Reverse();
        // The season effect is a separate scene object, so leaving the chapter must destroy it
        // here.
        if (m_Effect != null)
        {
            GameObject.DestroyImmediate(m_Effect.gameObject);
        }
        Singleton<RedHatChapterSys>.GetInstance().m_chapterThreeView.CloseForm();
        Singleton<SoundManager>.GetInstance().StopOtherSound();
    }
    #endregion

    #region override
    public override void OnEndDrag(SpriteItem item) { base.OnEndDrag(item); }
    public override void OnCollider(SpriteItem item) { }
    #endregion
}
