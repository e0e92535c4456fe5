/*
 * Shows a controls image centred on the screen under a full-screen overlay. The overlay fades from
 * black to clear, then back to black after 8 seconds, and the "Pier" level loads after 12 seconds.
 * Update only sets the fade target and rate through StartFade. OnGUI moves the overlay colour on
 * repaint events and draws it as a one-pixel texture stretched over the screen.
 */
using UnityEngine;

public class TrocarCena : MonoBehaviour {

	/// <summary>
	/// Seconds since Start, summed from Time.deltaTime.
	/// </summary>
	private float contador;
	private Texture2D m_FadeTexture;
	public Texture2D texControles;
	private GUIStyle m_BackgroundStyle = new GUIStyle();
	private Color m_CurrentScreenOverlayColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);	
	private Color m_TargetScreenOverlayColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);	
	private Color m_DeltaColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
	/// <summary>
	/// A very low GUI depth draws the overlay above the other GUI.
	/// </summary>
	private int m_FadeGUIDepth = -1000;					

	// Use this for initialization
	void Start () 
	{
		contador = 0;
		SetScreenOverlayColor(Color.black);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Called every frame, so the rate is recomputed from the remaining gap divided by 3, and
		// the fade slows as it nears clear. After 8 seconds the black call below overwrites both
		// target and rate.
		StartFade(Color.clear, 3.0f);
		
		contador += Time.deltaTime;
		if(contador > 8)
		{
			StartFade(Color.black, 2.0f);
			if(contador >12)
			{
				Application.LoadLevel("Pier");	
			}
		}
	}

	void Awake ()
	{
	
		// Awake creates the texture before Start writes into it through SetScreenOverlayColor.
		m_FadeTexture = new Texture2D(1, 1);
		
		m_BackgroundStyle.normal.background = m_FadeTexture;
		
		SetScreenOverlayColor(m_CurrentScreenOverlayColor);
	}

	void OnGUI()
	{
		float posX,posY;
		float width = Screen.width/1.8f;
		float height = width;
		
		posX = (Screen.width/2)-width/2;
		posY = (Screen.height/2)-height/2;
		
		Rect position = new Rect(posX,posY,width,height);
		GUI.DrawTexture(position,texControles);
		if(m_CurrentScreenOverlayColor != m_TargetScreenOverlayColor && Event.current.type == EventType.Repaint)
		{
			// When the remaining alpha gap is smaller than this frame's step, the colour snaps to
			// the target and the rate is zeroed.
			if(Mathf.Abs(m_CurrentScreenOverlayColor.a - m_TargetScreenOverlayColor.a) < Mathf.Abs(m_DeltaColor.a) * Time.deltaTime)
			{
				m_CurrentScreenOverlayColor = m_TargetScreenOverlayColor;
				SetScreenOverlayColor(m_CurrentScreenOverlayColor);
				m_DeltaColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
			}
			else
			{
				SetScreenOverlayColor(m_CurrentScreenOverlayColor + m_DeltaColor * Time.deltaTime);
			}
		}
		
		if (m_CurrentScreenOverlayColor.a > 0.0f)
		{
			GUI.depth = m_FadeGUIDepth;
			// The label starts 10 pixels off-screen so it covers the screen edges.
			GUI.Label(new Rect(-10, -10, Screen.width + 10, Screen.height + 10), m_FadeTexture, m_BackgroundStyle);
		}
	}

	public void SetScreenOverlayColor(Color newScreenOverlayColor)
	{
		m_CurrentScreenOverlayColor = newScreenOverlayColor;
		m_FadeTexture.SetPixel(0, 0, m_CurrentScreenOverlayColor);
		m_FadeTexture.Apply();
	}
	
	public void StartFade(Color newScreenOverlayColor, float fadeDuration)
	{
		// A duration of zero or less sets the colour at once.
		if(fadeDuration <= 0.0f)
		{
			SetScreenOverlayColor(newScreenOverlayColor);
		}
		else
		{
			m_TargetScreenOverlayColor = newScreenOverlayColor;
			m_DeltaColor = (m_TargetScreenOverlayColor - m_CurrentScreenOverlayColor) / fadeDuration;
		}
	}
}
