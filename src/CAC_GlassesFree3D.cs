/*
 * Renders the scene from two horizontally offset cameras into render textures and passes their
 * native pointers to a native plugin, whose render event is issued at the end of every frame; the
 * output texture is shown on a full-screen UI image. 3D mode, eye separation, focus distance and
 * quality are loaded from PlayerPrefs in Awake through CAC_GlassesFree3DData, can be changed
 * through static methods on the most recently awakened instance, and are written back when they
 * change. AddCamera must succeed before Update does anything. Each Update then syncs the right
 * camera, applies mode, separation and focus, re-aims when needed and rebuilds the textures when
 * their size changes.
 */
using UnityEngine;
using System.Collections;
using System.Runtime.InteropServices;
using UnityEngine.UI;

public class CAC_GlassesFree3D : MonoBehaviour {

	/// <summary>
	/// Awake overwrites these inspector values with stored or default data; with no saved key, eye
	/// separation becomes 0.03, not the 0.08 set here.
	/// </summary>
	[SerializeField]
	bool m_B_3DMode = true;
	[SerializeField]
	[Range(0, 1)]
	float m_F_DistanceOfEyes = 0.08f;
	[SerializeField]
	float m_F_DistanceOfFocus = 100;
	[SerializeField]
	[Range(0.1f, 1)]
	float m_F_Quality = 1;

	private bool m_Init = false;
	/// <summary>
	/// The camera on this object; every helper object, the right camera included, is created as its
	/// child, so shifting or turning its children carries them along.
	/// </summary>
	private Camera m_LeftCamera = null;
	private Camera m_RightCamera = null;
	private GameObject m_FocusGO = null;
	private RenderTexture m_LeftEyesRenderTexture = null;
	private RenderTexture m_RightEyesRenderTexture = null;
	private Image m_3DPanelImage = null;

	/// <summary>
	/// Holds the left camera's local x from before separation was applied, so left x should equal
	/// it minus the focus object's local x; -10000 marks it as not yet recorded.
	/// </summary>
	private float m_fMainCameraPosX = -10000;
	private const float m_fDefaultMainCameraPosX = -10000;//默认值
	private bool m_bLookEnabled = false;

	private int renderTextureWidth = -1;
	private int renderTextureHeight = -1;
	private Texture2D tex;

	[DllImport("Cross3D")]
	public static extern void initCrossUnity(int crossType, int texMask);
	[DllImport("Cross3D")]
	private static extern void SetTextureFromUnity(System.IntPtr inTex0, System.IntPtr inTex1, System.IntPtr outTex, int w, int h, int rever, int withOes);
	[DllImport("Cross3D")]
	private static extern System.IntPtr GetRenderEventFunc();

	//////////////////////////////////////////////////////

	private CAC_GlassesFree3DData m_GlassesFree3DData = new CAC_GlassesFree3DData();

	/// <summary>
	/// Each Awake replaces this and OnApplicationQuit clears it; without it the static getters
	/// return false or 0 and the setters do nothing.
	/// </summary>
	private static CAC_GlassesFree3D m_GlassesFree3D = null;

	public static CAC_GlassesFree3D Instance()
	{
		return m_GlassesFree3D;
	}

	private void Awake()
	{
		m_GlassesFree3D = this;
		// Loading before seeding the fields makes the first Check pass find equal values and skip
		// writing to PlayerPrefs.
		m_GlassesFree3DData.InitData();
		m_B_3DMode = m_GlassesFree3DData.Mode3D;
		m_F_DistanceOfEyes = m_GlassesFree3DData.DistanceOfEyes;
		m_F_DistanceOfFocus = m_GlassesFree3DData.DistanceOfFocus;
		m_F_Quality = m_GlassesFree3DData.Quality;
	}

	void Start () 
	{
		initCrossUnity(0, 0);
		StartCoroutine(CallPluginAtEndOfFrames());
	}
	
	IEnumerator CallPluginAtEndOfFrames()
	{
		// Loops with no exit: after each frame is drawn, Unity calls the plugin's render-event
		// callback with event id 1 on the render thread, until the coroutine is stopped.
		while(true)
		{
			yield return new WaitForEndOfFrame();
			GL.IssuePluginEvent(GetRenderEventFunc(), 1);
		}
	}

	// Update is called once per frame
	void Update () 
	{
		// Order matters: mode is applied before separation so a switch to 2D is undone in the same
		// frame, separation and focus set m_bLookEnabled before it is read, and quality is clamped
		// before CheckMixedStrategy sizes textures from it.
		if(m_Init == true)
		{
			SimpleSynchroniCameras();
			CheckMode();
			CheckDistanceOfEyes();
			CheckDistanceOfFocus();
			if(m_bLookEnabled == true)
			{
				LookAtFocus();
				m_bLookEnabled = false;
			}
			CheckQuality();
			CheckMixedStrategy();
		}
	}

	void OnApplicationQuit()
	{
		if(m_LeftEyesRenderTexture != null)
		{
			m_LeftEyesRenderTexture.Release();
			m_LeftEyesRenderTexture = null;
		}
		if(m_RightEyesRenderTexture != null)
		{
			m_RightEyesRenderTexture.Release();
			m_RightEyesRenderTexture = null;
		}
		m_GlassesFree3D = null;
	}

	/// <summary>
	/// Add One Camera, depth default 1.
	/// </summary>
	public void AddCamera(int cameraDepth = 1)
	{
		// Without a Camera on this object it logs and returns with m_Init still false. Otherwise
		// it creates zeroed right-camera and focus children, instantiates the CAC_UICamera prefab
		// from Resources with the given depth, and stretches a new Image over the prefab's child
		// named Canvas.
		m_LeftCamera = gameObject.GetComponent<Camera>();
		if(m_LeftCamera == null)
		{
			Debug.LogError("CAC_GlassesFree3D must added to the camera!!");
			return;
		}
		
		//Add RightCamera
		GameObject rightGameObject = new GameObject();
		m_RightCamera = rightGameObject.AddComponent<Camera>();
		rightGameObject.name = "CAC_RightCamera";
		rightGameObject.transform.SetParent(this.transform);
		rightGameObject.transform.localEulerAngles = Vector3.zero;
		rightGameObject.transform.localPosition = Vector3.zero;
		rightGameObject.transform.localScale = Vector3.one;

		//Add FocusGameObject
		m_FocusGO = new GameObject();
		m_FocusGO.name = "CAC_Focus";
		m_FocusGO.transform.SetParent(this.transform);
		m_FocusGO.transform.localEulerAngles = Vector3.zero;
		m_FocusGO.transform.localPosition = Vector3.zero;
		m_FocusGO.transform.localScale = Vector3.one;

		//Add UICamera
		GameObject uiCameraPrefab = GameObject.Instantiate(Resources.Load<GameObject>("CAC_UICamera"));
		uiCameraPrefab.transform.SetParent(this.transform);
		uiCameraPrefab.transform.localEulerAngles = Vector3.zero;
		uiCameraPrefab.transform.localPosition = Vector3.zero;
		uiCameraPrefab.transform.localScale = Vector3.one;
		uiCameraPrefab.GetComponent<Camera>().depth = cameraDepth;

		//Add 3DPanelImage
		GameObject image3DGO = new GameObject();
		m_3DPanelImage = image3DGO.AddComponent<Image>();
		image3DGO.name = "CAC_3DImage";
		image3DGO.transform.SetParent(uiCameraPrefab.transform.Find("Canvas"));
		RectTransform image3DRT = image3DGO.GetComponent<RectTransform>();
		image3DRT.anchorMin = new Vector2(0, 0);
		image3DRT.anchorMax = new Vector2(1, 1);
		image3DRT.offsetMin = Vector2.zero;
		image3DRT.offsetMax = Vector2.zero;
		image3DRT.localEulerAngles = Vector3.zero;
		image3DRT.localPosition = Vector3.zero;
		image3DRT.localScale = Vector3.one;

		m_Init = true;
	}

	private void SimpleSynchroniCameras()
	{
		// Copies the left camera's view settings to the right one each frame; position, rotation
		// and target texture are not copied because the separation, aiming and texture code manage
		// them.
		if(m_LeftCamera != null && m_RightCamera != null)
		{
			if(m_LeftCamera.enabled != m_RightCamera.enabled)
			{
				m_RightCamera.enabled = m_LeftCamera.enabled;
			}
			
			if(m_LeftCamera.clearFlags != m_RightCamera.clearFlags)
			{
				m_RightCamera.clearFlags = m_LeftCamera.clearFlags;
			}
			
			if(m_LeftCamera.cullingMask != m_RightCamera.cullingMask)
			{
				m_RightCamera.cullingMask = m_LeftCamera.cullingMask;
			}
			
			if(m_LeftCamera.backgroundColor != m_RightCamera.backgroundColor)
			{
				m_RightCamera.backgroundColor = m_LeftCamera.backgroundColor;
			}
			
			if(CAC_Math.IsEqual_Float(m_LeftCamera.fieldOfView, m_RightCamera.fieldOfView) == false)
			{
				m_RightCamera.fieldOfView = m_LeftCamera.fieldOfView;
			}
			
			if(CAC_Math.IsEqual_Float(m_LeftCamera.farClipPlane, m_RightCamera.farClipPlane) == false)
			{
				m_RightCamera.farClipPlane = m_LeftCamera.farClipPlane;
			}
			
			if(CAC_Math.IsEqual_Float(m_LeftCamera.nearClipPlane, m_RightCamera.nearClipPlane) == false)
			{
				m_RightCamera.nearClipPlane = m_LeftCamera.nearClipPlane;
			}
			
			if(CAC_Math.IsEqual_Float(m_LeftCamera.depth, m_RightCamera.depth) == false)
			{
				m_RightCamera.depth = m_LeftCamera.depth;
			}
		}
	}

	//外部调用
	public static void Open3DMode()
	{
		if(m_GlassesFree3D != null)
		{
			m_GlassesFree3D.m_B_3DMode = true;
		}
	}
	
	//外部调用
	public static void Close3DMode()
	{
		if(m_GlassesFree3D != null)
		{
			m_GlassesFree3D.m_B_3DMode = false;
		}
	}

	//外部调用
	public static bool Is3DMode()
	{
		if(m_GlassesFree3D != null)
		{
			return m_GlassesFree3D.m_B_3DMode;
		}
		
		return false;
	}

	//外部调用
	public static void SetDistanceOfEyes(float distance)
	{
		if(m_GlassesFree3D != null)
		{
			m_GlassesFree3D.m_F_DistanceOfEyes = distance;
		}
	}

	//外部调用
	public static float GetDistanceOfEyes()
	{
		if(m_GlassesFree3D != null)
		{
			return m_GlassesFree3D.m_F_DistanceOfEyes;
		}
		
		return 0;
	}

	//外部调用
	public static void SetDistanceOfFocus(float distance)
	{
		if(m_GlassesFree3D != null)
		{
			m_GlassesFree3D.m_F_DistanceOfFocus = distance;
		}
	}

	//外部调用
	public static float GetDistanceOfFocus()
	{
		if(m_GlassesFree3D != null)
		{
			return m_GlassesFree3D.m_F_DistanceOfFocus;
		}
		
		return 0;
	}

	//外部调用
	public static void SetQuality(float quality)
	{
		if(m_GlassesFree3D != null)
		{
			if(quality < 0.1f)
			{
				Debug.LogError("Set3DQuality: Quality values are illegal!! Values range from 0.1 to 1!");
				quality = 0.1f;
			}
			else if(quality > 1)
			{
				Debug.LogError("Set3DQuality: Quality values are illegal!! Values range from 0.1 to 1!");
				quality = 1;
			}
			
			m_GlassesFree3D.m_F_Quality = quality;
		}
	}

	//外部调用
	public static float GetQuality()
	{
		if(m_GlassesFree3D != null)
		{
			return m_GlassesFree3D.m_F_Quality;
		}
		
		return 0;
	}

    private void CheckMode()
	{
		// The data setter writes only when the mode actually changed.
		m_GlassesFree3DData.Mode3D = m_B_3DMode;
		UpdateMode();
	}
	
	private void UpdateMode()
	{
        
        if (m_RightCamera && m_RightCamera != null && m_3DPanelImage != null)
        {
            // In 2D only the left camera stays active, and CheckMixedStrategy returns it to the
            // screen.
            if (m_B_3DMode)
            {
                m_RightCamera.gameObject.SetActive(true);
                m_3DPanelImage.gameObject.SetActive(true);
            }
            else
            {
                m_RightCamera.gameObject.SetActive(false);
                m_3DPanelImage.gameObject.SetActive(false);
            }
        }
	}

	//0~1
	private void CheckDistanceOfEyes()
	{
		// A changed value is persisted, then applied. Otherwise the focus object's local x, which
		// tracks the applied separation in 3D, is compared with the target; in 2D it sits at 0, so
		// the update is called each frame and finds nothing to undo.
		if(CAC_Math.IsEqual_Float(m_F_DistanceOfEyes, m_GlassesFree3DData.DistanceOfEyes) == false)
		{
			m_GlassesFree3DData.DistanceOfEyes = m_F_DistanceOfEyes;
			UpdateDistanceOfEyes();
		}
		else if(m_FocusGO != null)
		{
			if(CAC_Math.IsEqual_Float(m_F_DistanceOfEyes, m_FocusGO.transform.localPosition.x) == false)
			{
				UpdateDistanceOfEyes();
			}
		}
	}

	private void UpdateDistanceOfEyes()
	{
		if(m_FocusGO != null && m_LeftCamera != null && m_RightCamera != null)
		{
			// The focus object's local x is the separation currently applied, so the method moves
			// by the difference between it and the target.
			float distanceByRT = m_FocusGO.transform.localPosition.x;

			//判断是否有改过主摄像机位置，值大于0.0001则认为位置改变
			bool isChange = false;
			// The first call only records left x. Later, if left x no longer equals the recorded
			// value minus the applied separation, the camera was moved from outside; the new x
			// becomes the centre and isChange skips undoing the old offset on it.
			if(CAC_Math.IsEqual_Float(m_fMainCameraPosX, m_fDefaultMainCameraPosX) == true)
			{
				m_fMainCameraPosX = m_LeftCamera.transform.localPosition.x;
			}
			else if(CAC_Math.IsEqual_Float(m_fMainCameraPosX - distanceByRT, m_LeftCamera.transform.localPosition.x) == false)
			{
				isChange = true;
				m_fMainCameraPosX = m_LeftCamera.transform.localPosition.x;
			}

			if(m_B_3DMode == false)
			{
				// Switching to 2D undoes the offset: the left camera moves back, its children move
				// the other way so the focus returns to 0, and the right camera, also a child,
				// moves back twice.
				if(CAC_Math.IsEqual_Float(distanceByRT, 0) == false)
				{
					if(isChange == false)
					{
						AddLocalPositionX(m_LeftCamera.transform, distanceByRT);
					}

					foreach(Transform t in m_LeftCamera.transform)
					{
						AddLocalPositionX(t, -distanceByRT);
					}
					AddLocalPositionX(m_RightCamera.transform, -distanceByRT);

					m_bLookEnabled = true;
				}
			}
			else
			{
				if(CAC_Math.IsEqual_Float(distanceByRT, m_F_DistanceOfEyes) == false || isChange == true)
				{
					// Example from the start state with separation 0.03 and focus x 0: distance is
					// 0.03, the left camera moves −0.03, each child moves +0.03 so the focus lands
					// on 0.03, and the right camera, one of those children, gets +0.03 again and
					// ends at local 0.06.
					float distance = m_F_DistanceOfEyes - distanceByRT;

					//改过主摄像机位置
					if(isChange == true)
					{
						// After an outside move the left camera is offset from the new centre by
						// the full separation, while children move only by the change in
						// separation.
						AddLocalPositionX(m_LeftCamera.transform, -m_F_DistanceOfEyes);
					}
					else
					{
						AddLocalPositionX(m_LeftCamera.transform, -distance);
					}

					foreach(Transform t in m_LeftCamera.transform)
					{
						AddLocalPositionX(t, distance);
					}
					AddLocalPositionX(m_RightCamera.transform, distance);

					m_bLookEnabled = true;
				}
			}
		}
	}
	
	private void AddLocalPositionX(Transform destination, float value)
	{
		if(destination != null && (CAC_Math.IsEqual_Float(value, 0) == false))
		{
			Vector3 pos = destination.localPosition;
			pos.x += value;
			destination.localPosition = pos;
		}
	}

	private void CheckDistanceOfFocus()
	{
		m_GlassesFree3DData.DistanceOfFocus = m_F_DistanceOfFocus;
		UpdateDistanceOfFocus();
	}

	private void UpdateDistanceOfFocus()
	{
		if(m_FocusGO != null)
		{
			if(CAC_Math.IsEqual_Float(m_F_DistanceOfFocus, m_FocusGO.transform.localPosition.z) == false)
			{
				Vector3 pos = m_FocusGO.transform.localPosition;
				pos.z = m_F_DistanceOfFocus;
				m_FocusGO.transform.localPosition = pos;
				m_bLookEnabled = true;
			}
		}
	}

	private void LookAtFocus()
	{
		if(m_FocusGO != null && m_LeftCamera != null && m_RightCamera != null)
		{
			// The focus turns with the left camera's other children, so its local yaw holds the
			// negative of the last applied yaw; adding it to the left camera and subtracting it
			// from the children undoes that aim.
			float distanceROY = m_FocusGO.transform.localEulerAngles.y;//调整角度值以后只考虑Y值偏移
			if(m_B_3DMode == false)
			{
				if(CAC_Math.IsEqual_Float(distanceROY, 0) == false)
				{
					AddlocalEulerAnglesY(m_LeftCamera.transform, distanceROY);
					foreach(Transform t in m_LeftCamera.transform)
					{
						AddlocalEulerAnglesY(t, -distanceROY);
					}
					AddlocalEulerAnglesY(m_RightCamera.transform, -distanceROY);
				}
			}
			else
			{
				if(CAC_Math.IsEqual_Float(distanceROY, 0) == false)
				{
					AddlocalEulerAnglesY(m_LeftCamera.transform, distanceROY);
					foreach(Transform t in m_LeftCamera.transform)
					{
						AddlocalEulerAnglesY(t, -distanceROY);
					}
					AddlocalEulerAnglesY(m_RightCamera.transform, -distanceROY);
				}

				//////////////////////////////////////////////
				GameObject targetGO = new GameObject();
				targetGO.transform.SetParent(m_LeftCamera.transform.parent);
				targetGO.transform.position = m_FocusGO.transform.position;
				targetGO.transform.eulerAngles = m_FocusGO.transform.eulerAngles;
				
				Vector3 vec1 = m_LeftCamera.transform.localEulerAngles;
				m_LeftCamera.transform.LookAt(targetGO.transform);
				Vector3 vec2 = m_LeftCamera.transform.localEulerAngles;
				vec2.x = vec1.x;
				vec2.z = vec1.z;
				m_LeftCamera.transform.localEulerAngles = vec2;
				// Children are counter-rotated so they keep their world orientation; the right
				// camera, also a child, gets this twice and so turns opposite to the left. The
				// focus then holds −distance for the next undo.
				float distance = vec2.y - vec1.y;
				foreach(Transform t in m_LeftCamera.transform)
				{
					AddlocalEulerAnglesY(t, -distance);
				}
				AddlocalEulerAnglesY(m_RightCamera.transform, -distance);
				Destroy(targetGO);
			}
		}
	}

	private void AddlocalEulerAnglesY(Transform destination, float value)
	{
		if(destination != null && (CAC_Math.IsEqual_Float(value, 0) == false))
		{
			Vector3 vec = destination.localEulerAngles;
			vec.y += value;
			destination.localEulerAngles = vec;
		}
	}

	private void CheckQuality()
	{
		// Catches out-of-range inspector edits; the data setter clamps again with the same bounds.
		if(m_F_Quality < 0.1f)
		{
			Debug.LogError("CheckQuality: Quality value is illegal!! Value range from 0.1 to 1!");
			m_F_Quality = 0.1f;
		}
		else if(m_F_Quality > 1)
		{
			Debug.LogError("CheckQuality: Quality value is illegal!! Value range from 0.1 to 1!");
			m_F_Quality = 1;
		}
		
		m_GlassesFree3DData.Quality = m_F_Quality;
	}

	/// <summary>
	/// 3D和2D场景混合处理策略，主要有纹理问题的处理。
	/// </summary>
	private void CheckMixedStrategy()
	{
		if(m_LeftCamera == null || m_RightCamera == null)
			return;

		// In 2D the left camera draws to the screen again and its texture is freed.
		if(m_GlassesFree3DData.Mode3D == false)
		{
			m_LeftCamera.targetTexture = null;
			if(m_LeftEyesRenderTexture != null)
			{
				m_LeftEyesRenderTexture.Release();
				m_LeftEyesRenderTexture = null;
			}

			return;
		}

		// The screen size scaled by quality and truncated, e.g. 1920×1080 at 0.5 gives 960×540, so
		// a resize or quality change forces a rebuild.
		renderTextureWidth = (int)(Screen.width * m_F_Quality);
		renderTextureHeight = (int)(Screen.height * m_F_Quality);

		// Both eye textures, the output texture and the plugin pointers are rebuilt together,
		// keyed on the left texture alone; 24 is the depth-buffer bit count.
		if(m_LeftEyesRenderTexture == null || m_LeftEyesRenderTexture.width != renderTextureWidth || m_LeftEyesRenderTexture.height != renderTextureHeight)
		{
			if(m_LeftEyesRenderTexture != null)
			{
				m_LeftEyesRenderTexture.Release();
			}
			m_LeftEyesRenderTexture = new RenderTexture(renderTextureWidth, renderTextureHeight, 24);
			if(m_LeftCamera != null)
			{
				m_LeftCamera.targetTexture = m_LeftEyesRenderTexture;
			}
			
			if(m_RightEyesRenderTexture != null)
			{
				m_RightEyesRenderTexture.Release();
			}
			m_RightEyesRenderTexture = new RenderTexture(renderTextureWidth, renderTextureHeight, 24);
			if(m_RightCamera != null)
			{
				m_RightCamera.targetTexture = m_RightEyesRenderTexture;
			}

			if(tex != null)
			{
				Destroy(tex);
			}
			tex = new Texture2D(renderTextureWidth, renderTextureHeight, TextureFormat.ARGB32, false);
			tex.filterMode = FilterMode.Point;
			tex.Apply();
			// The default UI material is copied once so setting mainTexture leaves the shared
			// default unchanged.
			if(m_3DPanelImage.material == m_3DPanelImage.defaultMaterial)
			{
				m_3DPanelImage.material = new Material(m_3DPanelImage.defaultMaterial);
			}
			m_3DPanelImage.material.mainTexture = tex;
			// The plugin receives new pointers only here, when the textures are recreated.
			SetTextureFromUnity(m_LeftEyesRenderTexture.GetNativeTexturePtr(), m_RightEyesRenderTexture.GetNativeTexturePtr(), tex.GetNativeTexturePtr(), renderTextureWidth, renderTextureHeight, 0, 0);//正向处理
		}
	}
}



/// <summary>
/// Used when PlayerPrefs holds no key; they also initialise CAC_GlassesFree3DData.
/// </summary>
public class CAC_DefaultValue
{
	public const bool DefaultMode = true;
	public const float DefaultDistanceOfEyes = 0.03f;
	public const float DefaultQuality = 1f;
	public const float DefaultDistanceOfFocus = 100f;
}

public class CAC_PlayerPrefsValue
{
	public const int Mode2D = 0;
	public const int Mode3D = 1;
	/// <summary>
	/// SetQuality and CheckQuality clamp to the same 0.1 and 1 with literals.
	/// </summary>
	public const float Quality_Mix = 0.1f;//注意和脚本中的范围一致
	public const float Quality_Max = 1f;
}

public class CAC_PlayerPrefsKeys
{
	public const string Mode3D = "CAC_Mode3D";
	public const string DistanceOfEyes = "CAC_DistanceOfEyes";
	public const string Quality = "CAC_Quality";
	public const string DistanceOfFocus = "CAC_DistanceOfFocus";
}

/// <summary>
/// Memo: Float values that differ by less than 0.0001 are considered equal.
/// </summary>
public class CAC_Math
{
    public static bool IsEqual_Float(float a, float b)
	{
		return Mathf.Abs(a - b) < 0.0001;
	}
}

/// <summary>
/// Because the component assigns these every frame, each setter compares first and writes and saves
/// PlayerPrefs only on a real change, avoiding a save per frame.
/// </summary>
public class CAC_GlassesFree3DData
{
	private bool m_bMode3D = CAC_DefaultValue.DefaultMode;
	private float m_fDistanceOfEyes = CAC_DefaultValue.DefaultDistanceOfEyes;
	private float m_fDistanceOfFocus = CAC_DefaultValue.DefaultDistanceOfFocus;
	private float m_fQuality = CAC_DefaultValue.DefaultQuality;

	public bool Mode3D
	{
		get
		{
			return m_bMode3D;
		}
		set
		{
			if(m_bMode3D != value)
			{
				m_bMode3D = value;
				if(m_bMode3D == true)
				{
					PlayerPrefs.SetInt(CAC_PlayerPrefsKeys.Mode3D, CAC_PlayerPrefsValue.Mode3D);
				}
				else
				{
					PlayerPrefs.SetInt(CAC_PlayerPrefsKeys.Mode3D, CAC_PlayerPrefsValue.Mode2D);
				}
				PlayerPrefs.Save();
			}
		}
	}

	public float DistanceOfEyes
	{
		get
		{
			return m_fDistanceOfEyes;
		}
		set
		{
			if(CAC_Math.IsEqual_Float(m_fDistanceOfEyes, value) == false)
			{
				m_fDistanceOfEyes = value;
				PlayerPrefs.SetFloat(CAC_PlayerPrefsKeys.DistanceOfEyes, m_fDistanceOfEyes);
				PlayerPrefs.Save();
			}
		}
	}

	public float DistanceOfFocus
	{
		get
		{
			return m_fDistanceOfFocus;
		}
		set
		{
			if(CAC_Math.IsEqual_Float(m_fDistanceOfFocus, value) == false)
			{
				m_fDistanceOfFocus = value;
				PlayerPrefs.SetFloat(CAC_PlayerPrefsKeys.DistanceOfFocus, m_fDistanceOfFocus);
				PlayerPrefs.Save();
			}
		}
	}

	public float Quality
	{
		get
		{
			return m_fQuality;
		}
		set
		{
			// Clamping first means 1.5 is stored as 1, and nothing is written if quality is
			// already 1.
			if(value < CAC_PlayerPrefsValue.Quality_Mix)
			{
				value = CAC_PlayerPrefsValue.Quality_Mix;
			}
			else if(value > CAC_PlayerPrefsValue.Quality_Max)
			{
				value = CAC_PlayerPrefsValue.Quality_Max;
			}
			
			if(CAC_Math.IsEqual_Float(m_fQuality, value) == false)
			{
				m_fQuality = value;
				PlayerPrefs.SetFloat(CAC_PlayerPrefsKeys.Quality, m_fQuality);
				PlayerPrefs.Save();
			}
		}
	}

	public void InitData()
	{
		// Reads only keys that exist and keeps the defaults otherwise; any stored mode other than
		// Mode2D counts as 3D.
		if(PlayerPrefs.HasKey(CAC_PlayerPrefsKeys.Mode3D) == true)
		{
			if(PlayerPrefs.GetInt(CAC_PlayerPrefsKeys.Mode3D) == CAC_PlayerPrefsValue.Mode2D)
			{
				m_bMode3D = false;
			}
			else
			{
				m_bMode3D = true;
			}
		}
		
		if(PlayerPrefs.HasKey(CAC_PlayerPrefsKeys.DistanceOfEyes) == true)
		{
			m_fDistanceOfEyes = PlayerPrefs.GetFloat(CAC_PlayerPrefsKeys.DistanceOfEyes, CAC_DefaultValue.DefaultDistanceOfEyes);
		}
		
		if(PlayerPrefs.HasKey(CAC_PlayerPrefsKeys.DistanceOfFocus) == true)
		{
			m_fDistanceOfFocus = PlayerPrefs.GetFloat(CAC_PlayerPrefsKeys.DistanceOfFocus, CAC_DefaultValue.DefaultDistanceOfFocus);
		}
		
		if(PlayerPrefs.HasKey(CAC_PlayerPrefsKeys.Quality) == true)
		{
			m_fQuality = PlayerPrefs.GetFloat(CAC_PlayerPrefsKeys.Quality, CAC_DefaultValue.DefaultQuality);
		}
	}
}
