using UnityEngine;
	

	/// <summary>
	/// Full-screen color overlay drawn in OnGUI through a 1x1 texture. StartFade sets a target
	/// color and a per-second delta, and each GUI call steps toward the target.
	/// </summary>
	public class SCR_FadeIN : MonoBehaviour 
	{
	
		private Texture2D m_FadeTexture;
		private GUIStyle m_BackgroundStyle = new GUIStyle();
		
		private Color m_CurrentScreenOverlayColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);// default starting color: black and fully transparnt
		private Color m_TargetScreenOverlayColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);  // default target color: back and fully transparent
		private Color m_DeltaColor = new Color(0.0f, 0.0f, 0.0f, 0.0f); // the delta-color is basically the "speed / second" at which the current color should change
		private int m_FadeGUIDepth = -1000; // make sure this GUI is in front of everything...
		
		//Awake is always called before any Start functions
		void Awake()
		{
			m_FadeTexture = new Texture2D(1, 1);
			m_BackgroundStyle.normal.background = m_FadeTexture;
			
			// The following value is the default depending on your scene you might want to have the initial color be an opaque black
			SetScreenOverlayColor(m_CurrentScreenOverlayColor);
		}
		
		void OnGUI()
		{
			if (m_CurrentScreenOverlayColor != m_TargetScreenOverlayColor && Event.current.type == EventType.Repaint)
			{
				// if the difference between the current alpha and the taget color is lower than one delta-alpha value we reached our goal
				if(Mathf.Abs(m_CurrentScreenOverlayColor.a - m_TargetScreenOverlayColor.a) < Mathf.Abs(m_DeltaColor.a) * Time.deltaTime)
				{
					m_CurrentScreenOverlayColor = m_TargetScreenOverlayColor;
					SetScreenOverlayColor(m_CurrentScreenOverlayColor);
					m_DeltaColor = new Color(0, 0, 0, 0);
				}
				else
				{
					// OnGUI can run several times per frame; only the repaint call advances the
					// color by one deltaTime step.
					SetScreenOverlayColor(m_CurrentScreenOverlayColor + m_DeltaColor * Time.deltaTime);
				}
			}
			
			// Nothing is drawn while the overlay is fully transparent.
			if(m_CurrentScreenOverlayColor.a > 0)
			{
				GUI.depth = m_FadeGUIDepth;
				// Starts 10 pixels off-screen to cover the top and left edges.
				GUI.Label(new Rect(-10, -10, Screen.width + 10, Screen.height + 10), m_FadeTexture, m_BackgroundStyle);
			}
		}
		
		public void SetScreenOverlayColor(Color newScreenOverlayColor)
		{
			m_CurrentScreenOverlayColor = newScreenOverlayColor;
			m_FadeTexture.SetPixel(0, 0, m_CurrentScreenOverlayColor);
			// Apply uploads the pixel, so without it the overlay keeps showing the old color.
			m_FadeTexture.Apply();
		}
		
		public void StartFade(Color newScreenOverlayColor, float fadeDuration)
		{
			// A zero or negative duration snaps to the color at once and avoids dividing by zero.
			if(fadeDuration <= 0)
			{
				SetScreenOverlayColor(newScreenOverlayColor);
			}
			else
			{
				m_TargetScreenOverlayColor = newScreenOverlayColor;
				// Example: going from transparent to black over 2 seconds gives an alpha delta of
				// 0.5 per second.
				m_DeltaColor = (m_TargetScreenOverlayColor - m_CurrentScreenOverlayColor) / fadeDuration;
			}
		}

		// Use this for initialization
		void Start () 
		{
		
		}
	
		// Update is called once per frame
		void Update () 
		{
		
		}
	}
