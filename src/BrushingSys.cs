/*
 * Fades a dirt image while something stays inside this object's trigger. Time spent inside adds up
 * in fadeTimeTrigger and sets the image alpha to 1 - fadeTimeTrigger / fadeTime. With fadeTime 0.5
 * the dirt is half gone after 0.25 s and clear at 0.5 s. Entering shows froth and plays the
 * sprinkler sound; leaving or destruction hides the froth.
 */
using UnityEngine;
using UnityEngine.UI;

public class BrushingSys : MonoBehaviour
{
    private string path = "/";//读取设备路径
    public Image fadeImage;

    /// <summary>
    /// This is never reset in this class, so a later brushing carries on from the fade level
    /// already reached.
    /// </summary>
    public float fadeTimeTrigger;
    public float fadeTime = 0.5f;

    void OnTriggerEnter(Collider other)
    {
		Debug.LogError("544444444444");
		fadeTimeTrigger += Time.deltaTime;
		Singleton<RedHatChapterSys>.GetInstance().m_redHatTwoView.mGoFroth.SetActive(true);
		(Singleton<RedHatChapterSys>.GetInstance().m_redHatTwoView.mGoDirty.GetComponent<Image>()).color = new Color(1,1,1, 1-(fadeTimeTrigger/(fadeTime)));
		Singleton<SoundManager>.GetInstance().PlayRedHatSE(SoundRedHatSEList.RedHatSE_Sprinkler);
    }

    /// <summary>
    /// While the brush stays in the trigger, the timer keeps advancing and the dirt keeps fading.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
		fadeTimeTrigger += Time.deltaTime;
		(Singleton<RedHatChapterSys>.GetInstance().m_redHatTwoView.mGoDirty.GetComponent<Image>()).color = new Color(1,1,1, 1-(fadeTimeTrigger/(fadeTime)));
    }

    void OnTriggerExit(Collider other)
    {
       Singleton<SoundManager>.GetInstance().StopOtherSound();
		Singleton<RedHatChapterSys>.GetInstance().m_redHatTwoView.mGoFroth.SetActive(false);
	}
	void OnDestroy()
	{
		Singleton<RedHatChapterSys>.GetInstance().m_redHatTwoView.mGoFroth.SetActive(false);
	}
}
