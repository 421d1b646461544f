	/*
	 * Lets the player drag a clock hand and turns its final angle into an hour and a daily plan.
	 * Each held frame raycasts, and touching the collider named shizhen sets hourTrue. TouchJudge
	 * then measures the pointer's angle change around the clock centre: clockwise moves turn the
	 * hand and counter-clockwise moves play a clock sound. On release SetHour snaps the hand to a
	 * 30° step and picks day or night sky from the parity of m_Count. m_Count grows each time Cube
	 * enters this trigger.
	 */
	using UnityEngine;  
using UnityEngine.UI;

public class ClockControll : MonoBehaviour  
{  
	 	
	/// <summary>
	/// This is static so the static SetHourPosition can reach it. Each instance's Awake overwrites
	/// it with the object found by name.
	/// </summary>
	public static Transform hourTransform;//针
	public static Transform mClockCenterTransform;
	/// <summary>
	/// Set when a held pointer's ray hits shizhen and cleared only on release, so the hand keeps
	/// following after the ray leaves that collider.
	/// </summary>
	public static bool hourTrue;
	public Camera mCamera;

	/// <summary>
	/// Holds the snapped angle chosen by SetHourPosition, between -150 and 180. Bands from 210° on
	/// are stored minus 360, so 240 becomes -120.
	/// </summary>
	public static float m_TargetAngle=0;
	/// <summary>
	/// Holds the hour shown by the snapped hand; the starting 7 matches the 60° rotation set in
	/// Start.
	/// </summary>
	public static int m_CurTime=7;
	private bool _judge;  
	private Vector2 _anchor;  
	private Vector2 _lastPoint;  
	/// <summary>
	/// Starts odd, which SetHour reads as day; each Cube trigger entry adds one.
	/// </summary>
	private int m_Count=1; 

	/// <summary>
	/// Blocks a new clock sound until OnPlaySoundBack clears it after the clip's length.
	/// </summary>
	private bool m_isPlaySound =false;

	private Ray ray; //摄像机点击射线
	private RaycastHit hirInfo; //碰撞点

	void Awake()  
	{  
		// The hand is found in Awake so it exists before Start rotates it.
		hourTransform = GameObject.Find("GameObject").GetComponent<Transform>();  
		m_Count=1;
	}  

	void Start()  
	{  
		mClockCenterTransform = GameObject.Find("naozhong1").GetComponent<Transform>();  //中心点
		hourTransform.rotation = Quaternion.Euler(0, 0, 60.0f);
	}  

	void Update()  
	{  
		if (Input.GetMouseButtonDown(0))  
		{  
			_lastPoint = Input.mousePosition;  
			
			// Screen position of the clock centre, which TouchJudge uses as the pivot for the rest
			// of this press.
			_anchor = Camera.main.WorldToScreenPoint(mClockCenterTransform.position);  

			_judge = true;  
		}  
		if(Input.GetMouseButton(0)){  
			// Raycasts on every held frame, the press frame included, so the hand can be grabbed
			// after the press begins.
			PointToRay(Input.mousePosition);
			
		}
		if (Input.GetMouseButtonUp(0))  
		{  
			// SetHour runs before hourTrue is cleared because it only snaps a grabbed hand.
			// Clearing both flags skips the rotation block below in this frame.
			SetHour();
			hourTrue=false;
			_judge = false;  
		}  
		if (_judge && hourTrue)  
		{  
			float rotDelta = TouchJudge(Input.mousePosition, ref _lastPoint, _anchor); 

			// Only clockwise moves rotate the hand. The 0.2° floor ignores jitter, and the 200°
			// cap skips the jump of nearly 360 that TouchJudge reports when the pointer crosses
			// the left of the centre, e.g. -179 to 179.
			if (rotDelta>0.2f&&rotDelta<200.0f)  
			{  
			// Using -camera z as depth puts the point on the world z = 0 plane when the camera
			// sits on the negative z side. The hand's pivot is projected onto the same plane
			// below.
			Vector3 mousePos=Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, -Camera.main.transform.position.z)); 

			Vector3 directionPos = Camera.main.WorldToScreenPoint(hourTransform.position);
			Vector3 OriOuter = Camera.main.ScreenToWorldPoint(new Vector3(directionPos.x, directionPos.y,-Camera.main.transform.position.z));
			Vector3 direction =mousePos - OriOuter; 
			direction.z=0;
			direction.Normalize();
			// The -180 turns the hand so its negative x axis faces the pointer. A pointer straight
			// above gives atan2 = 90 and a rotation of -90.
			float angle = Mathf.Atan2(direction.y,direction.x) * Mathf.Rad2Deg-180;

			hourTransform.rotation = Quaternion.Euler(0, 0, angle);
			}
			// Counter-clockwise drags never move the hand. The first one past 1° plays the clock
			// sound and starts a timer set to the clip length in milliseconds (1200 for 1.2 s)
			// that later re-enables the sound.
			if(	rotDelta<-1.0f&&rotDelta>-200.0f&&!m_isPlaySound)
			{//时针砸下
				m_isPlaySound =true;
				Singleton<SoundManager>.GetInstance().PlayRedHatSE(SoundRedHatSEList.RedHatSE_MysticalClock);
				float length = Singleton<SoundManager>.GetInstance().GetRedHatLength(SoundRedHatSEList.RedHatSE_MysticalClock);
				Singleton<TimerManager>.GetInstance().AddTimer((int)(length*1000), 1, OnPlaySoundBack);
			}
		}  
	}

	private void OnPlaySoundBack(int timerSequence)
	{
		m_isPlaySound = false;
	}

	//点击射线检测
	public void PointToRay(Vector2 vector2)
	{ 
		ray=Camera.main.ScreenPointToRay(vector2);
		if(Physics.Raycast(ray,out hirInfo)) //ray射出后检测碰撞，返回值bool存储碰撞信息
		{ 
			// Only this collider grabs the hand; the broadcast below goes out for a hit on any
			// collider.
			if(hirInfo.collider.name=="shizhen")
			{
				hourTrue =true;
				// The tips are hidden on the first grab only; clearing isShowTip stops later grabs
				// from touching them again.
				if(MonoSingleton<RedHatSceneMgr>.GetInstance().isShowTip)
				{
					MonoSingleton<RedHatSceneMgr>.GetInstance().isShowTip=false;
					((MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter as RedChapter1).mShouZhiTip).gameObject.SetActive(false);
					((MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter as RedChapter1).mTip).gameObject.SetActive(false);

					Debug.LogError("@@@@@@  :"+((MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter as RedChapter1).mShouZhiTip));

				}
			}
			// Sent on every held frame whose ray hits any collider.
			Singleton<EventRouter>.GetInstance().BroadCastEvent<bool>("HOMESEFE_CONTROL", false);
		}
	}


	/// <summary>
	/// Returns the signed change in degrees from last to current around anchor and stores current
	/// in last for the next frame. Each angle is acos of the direction's x part: positive below the
	/// anchor, negative above. A move from right of the centre to straight below goes from 0 to 90
	/// and returns 90.
	/// </summary>
	private float TouchJudge(Vector2 current, ref Vector2 last, Vector2 anchor){  
		Vector2 lastDir = (last - anchor).normalized;  
		Vector2 currentDir = (current - anchor).normalized;  

		float cos1 = Vector2.Dot(Vector2.right, lastDir);  
		float cos2 = Vector2.Dot(Vector2.right, currentDir);  

		float lastAngle = last.y < anchor.y ? Mathf.Acos(cos1) * Mathf.Rad2Deg : -Mathf.Acos(cos1) * Mathf.Rad2Deg;  
		float currentAngle = current.y < anchor.y ?  Mathf.Acos(cos2) * Mathf.Rad2Deg : -Mathf.Acos(cos2) * Mathf.Rad2Deg;  

		last = current;  
		return currentAngle - lastAngle;   
	}  




	//设置时间位置
	public void SetHour(){

		if(hourTrue)
		{

			SetHourPosition();
			Debug.LogError("m_Count  :"+m_Count);

			// An odd count means day sky: m_Count starts at 1, and after one Cube entry it is 2,
			// which gives night. The snap above runs first, so its plan reads mDayOrNight before
			// this sky change.
			if(m_Count%2==1)
			{

				((RedChapter1)MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter).ChangeDaySky();

			}
			else
			{
				((RedChapter1)MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter).ChangeNightSky();

			}
		}
	}



	private void OnTriggerEnter(Collider other) //Trigger是Is Trigger启用的碰撞器，即碰撞器可以穿过其他物体
	{  
		// Only this named collider advances the count that SetHour reads for day or night.
		if (other.name=="Cube")
			
		{  

			m_Count++;

			Debug.LogError("m_Count  VVVVV :"+m_Count);
		}
	}  
	/// <summary>
	/// Reads the hand's z Euler angle, finds its 30° band and snaps to the band's lower edge. It
	/// then sets m_TargetAngle, m_CurTime and a daily plan by day or night. Hours fall as the angle
	/// rises: 0° is 9, 30° is 8, down to 180° as 3, then 210° is 2, 240° is 1, 270° is 12, 300° is
	/// 11 and 330° is 10. For example, z = 75 snaps to 60 and gives hour 7, with GetUp by day or
	/// Dinner by night.
	/// </summary>
	public static void  SetHourPosition()//设置时间位置
	{
	

		if (hourTransform.eulerAngles.z >= 0)
		{
			if (hourTransform.eulerAngles.z < 30) {
				m_TargetAngle = 0;
				m_CurTime = 9;
				Debug.LogError("//9,21");
				hourTransform.rotation = Quaternion.Euler(hourTransform.rotation.x, hourTransform.rotation.y, 0);

			switch (((RedChapter1)MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter).mDayOrNight) {
			case DayOrNight.Day:
				Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.TakeClass);
				break;
			case DayOrNight.Night:
				Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.Sleep);
				break;
			}
			return;
			}
		}

		if (hourTransform.eulerAngles.z >= 30)
		{
			if (hourTransform.eulerAngles.z < 60)
			{
				m_TargetAngle = 30;
				m_CurTime = 8;
				Debug.LogError("//8,20");
				hourTransform.rotation = Quaternion.Euler(hourTransform.rotation.x, hourTransform.rotation.y, 30);
				switch (((RedChapter1)MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter).mDayOrNight) {
				case DayOrNight.Day:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.Breakfast);
					break;
				case DayOrNight.Night:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.ReadBook);
					break;
				}
				return;
			}
		}

		if (hourTransform.eulerAngles.z >= 60)
		{
			if (hourTransform.eulerAngles.z < 90)
			{
				m_TargetAngle = 60;
				m_CurTime = 7;
				Debug.LogError(" //7,19");
				hourTransform.rotation = Quaternion.Euler(hourTransform.rotation.x, hourTransform.rotation.y, 60);
					switch (((RedChapter1)MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter).mDayOrNight) {
					case DayOrNight.Day:
						Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.GetUp);
						break;
					case DayOrNight.Night:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.Dinner);
						break;
					}
				return;
			}
		}

		if (hourTransform.eulerAngles.z >= 90)
		{
			if (hourTransform.eulerAngles.z < 120)
			{
				m_TargetAngle = 90;
				m_CurTime = 6;
				Debug.LogError("//6,18");
				hourTransform.rotation = Quaternion.Euler(hourTransform.rotation.x, hourTransform.rotation.y, 90);
				switch (((RedChapter1)MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter).mDayOrNight) {
				case DayOrNight.Day:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.ReadBook);
					break;
				case DayOrNight.Night:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.Sleep);
					break;
				}
				return;
			}
		}

		if (hourTransform.eulerAngles.z >= 120)
		{
			if (hourTransform.eulerAngles.z < 150)
			{
				m_TargetAngle = 120;
				m_CurTime = 5;
				Debug.LogError("//5,17");
				hourTransform.rotation = Quaternion.Euler(hourTransform.rotation.x, hourTransform.rotation.y, 120);
				switch (((RedChapter1)MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter).mDayOrNight) {
				case DayOrNight.Day:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.AfterSchool);
					break;
				case DayOrNight.Night:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.Sleep);
					break;
				}
				return;
			}
		}

		if (hourTransform.eulerAngles.z >= 150)
		{
			if (hourTransform.eulerAngles.z < 180)
			{
				m_TargetAngle = 150;
				m_CurTime = 4;
				Debug.LogError("//4,16");
				hourTransform.rotation = Quaternion.Euler(hourTransform.rotation.x, hourTransform.rotation.y, 150);
				switch (((RedChapter1)MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter).mDayOrNight) {
				case DayOrNight.Day:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.OutdoorActivity);
					break;
				case DayOrNight.Night:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.Sleep);
					break;
				}
				return;
			}
		}

		if (hourTransform.eulerAngles.z >= 180)
		{
			if (hourTransform.eulerAngles.z < 210)
			{
				m_TargetAngle = 180;
				m_CurTime = 3;
				Debug.LogError("//3,15");
				hourTransform.rotation = Quaternion.Euler(hourTransform.rotation.x, hourTransform.rotation.y, 180);
				switch (((RedChapter1)MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter).mDayOrNight) {
				case DayOrNight.Day:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.AfternoonTea);
					break;
				case DayOrNight.Night:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.Sleep);
					break;
				}
				return;
			}
		}

		if (hourTransform.eulerAngles.z >= 210)
		{
			if (hourTransform.eulerAngles.z < 240)
			{
				// From this band on, the stored angle is the edge minus 360 while the hand itself
				// is set to the edge.
				m_TargetAngle = -150;
				m_CurTime = 2;
				Debug.LogError("//2,14");
				hourTransform.rotation = Quaternion.Euler(hourTransform.rotation.x, hourTransform.rotation.y, 210);
				switch (((RedChapter1)MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter).mDayOrNight) {
				case DayOrNight.Day:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.MiddayRest);
					break;
				case DayOrNight.Night:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.Sleep);
					break;
				}
				return;
			}
		}


		if (hourTransform.eulerAngles.z >= 240)
		{
			if (hourTransform.eulerAngles.z < 270)
			{
				m_TargetAngle = -120;
				m_CurTime = 1;
				Debug.LogError("//1,13");
				hourTransform.rotation = Quaternion.Euler(hourTransform.rotation.x, hourTransform.rotation.y, 240);
				switch (((RedChapter1)MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter).mDayOrNight) {
				case DayOrNight.Day:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.MiddayRest);
					break;
				case DayOrNight.Night:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.Sleep);
					break;
				}
				return;
			}
		}

		if (hourTransform.eulerAngles.z >= 270)
		{
			if (hourTransform.eulerAngles.z < 300)
			{
				m_TargetAngle = -90;
				m_CurTime = 12;
				Debug.LogError("//12,24");
				hourTransform.rotation = Quaternion.Euler(hourTransform.rotation.x, hourTransform.rotation.y, 270);
				switch (((RedChapter1)MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter).mDayOrNight) {
				case DayOrNight.Day:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.Lunch);
					break;
				case DayOrNight.Night:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.Sleep);
					break;
				}
				return;
			}
		}

		if (hourTransform.eulerAngles.z >= 300)
		{
			if (hourTransform.eulerAngles.z < 330)
			{
				m_TargetAngle = -60;
				m_CurTime = 11;
				Debug.LogError("//11,23");
				hourTransform.rotation = Quaternion.Euler(hourTransform.rotation.x, hourTransform.rotation.y, 300);
				switch (((RedChapter1)MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter).mDayOrNight) {
				case DayOrNight.Day:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.OutdoorActivity);
					break;
				case DayOrNight.Night:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.Sleep);
					break;
				}
				return;
			}
		}

		// The last band needs no return because nothing follows it.
		if (hourTransform.eulerAngles.z >= 330)
		{
			if (hourTransform.eulerAngles.z < 360)
			{
				m_TargetAngle = -30;
				m_CurTime = 10;
				Debug.LogError("//10,22");
				hourTransform.rotation = Quaternion.Euler(hourTransform.rotation.x, hourTransform.rotation.y, 330);
				switch (((RedChapter1)MonoSingleton<RedHatSceneMgr>.GetInstance().mRedChapter).mDayOrNight) {
				case DayOrNight.Day:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.TakeClass);
					break;
				case DayOrNight.Night:
					Singleton<RedHatChapterSys>.GetInstance().m_redHatOneView.ChangeDailyPlan (DailyPlan.Sleep);
					break;
				}
			}
		}

	}  
	void OnDestroy()
	{
		// Sets the flag so no new clock sound starts, and removes the OnPlaySoundBack timer that
		// Update registers.
		m_isPlaySound = true;
		Singleton<TimerManager>.GetInstance().RemoveTimer(OnPlaySoundBack);
	}
	
}  
