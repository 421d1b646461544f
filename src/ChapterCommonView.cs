/*
 * Wraps the shared chapter navigation form. Open loads the form and caches its Button_Up and
 * Button_Down objects. HideLeft and HideRight hide one button each, and ShowAll shows both again.
 * Close returns the form to UIManager and leaves the cached references as they are.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;


public class ChapterCommonView
{
	private UIFormScript mForm;
	GameObject mObjPreBtn;
	GameObject mObjNextBtn;

	public ChapterCommonView()
	{
	}

	public void Open()
	{
		mForm = Singleton<UIManager>.GetInstance().OpenForm("UGUI/Form/System/HomeSafe/Canvas0", false, true);
		if (mForm != null)
		{
			mObjPreBtn = UITools.FindChild(mForm, "Button_Up");
			mObjNextBtn = UITools.FindChild(mForm, "Button_Down");
		}
	}

	public void Close()
	{
		Singleton<UIManager>.GetInstance().CloseForm(mForm);
	}

	public void HideLeft()
	{
		UITools.NewSetActive(mObjPreBtn, false);
	}
	public void HideRight()
	{
		UITools.NewSetActive(mObjNextBtn, false);
	}
	public void ShowAll()
	{
		UITools.NewSetActive(mObjPreBtn, true);
		UITools.NewSetActive(mObjNextBtn, true);
	}
}
