using UnityEngine;

/// <summary>
/// Trigger volume that fades to black over 4 seconds when the player enters, then loads Game01. It
/// carries its own copy of the overlay fade logic.
/// </summary>
public class TrocarCenaBoss : MonoBehaviour
{
		private Texture2D m_FadeTexture;
		private float contador; //Contador de segundos da fade
		private bool foi;
		
		private GUIStyle m_BackgroundStyle = new GUIStyle ();

		private Color m_CurrentScreenOverlayColor = new Color (0.0f, 0.0f, 0.0f, 0.0f);// default starting color: black and fully transparnt
		private Color m_TargetScreenOverlayColor = new Color (0.0f, 0.0f, 0.0f, 0.0f);  // default target color: back and fully transparent
		private Color m_DeltaColor = new Color (0.0f, 0.0f, 0.0f, 0.0f); // the delta-color is basically the "speed / second" at which the current color should change
		private int m_FadeGUIDepth = -1000; // make sure this GUI is in front of everything...
		
		//Awake is always called before any Start functions
		void Awake ()
		{
				m_FadeTexture = new Texture2D (1, 1);
				m_BackgroundStyle.normal.background = m_FadeTexture;
			
				// The following value is the default depending on your scene you might want to have the initial color be an opaque black
				SetScreenOverlayColor (m_CurrentScreenOverlayColor);
		}
		
		void OnGUI ()
		{
				// OnGUI may run more than once per frame; only the repaint call moves the color one
				// deltaTime step.
				if (m_CurrentScreenOverlayColor != m_TargetScreenOverlayColor && Event.current.type == EventType.Repaint) {
						// if the difference between the current alpha and the taget color is lower than one delta-alpha value we reached our goal
						if (Mathf.Abs (m_CurrentScreenOverlayColor.a - m_TargetScreenOverlayColor.a) < Mathf.Abs (m_DeltaColor.a) * Time.deltaTime) {
								m_CurrentScreenOverlayColor = m_TargetScreenOverlayColor;
								SetScreenOverlayColor (m_CurrentScreenOverlayColor);
								m_DeltaColor = new Color (0, 0, 0, 0);
						} else {
								SetScreenOverlayColor (m_CurrentScreenOverlayColor + m_DeltaColor * Time.deltaTime);
						}
				}
			
				if (m_CurrentScreenOverlayColor.a > 0) {
						GUI.depth = m_FadeGUIDepth;
						// Depth -1000 puts the overlay in front of other GUI scripts; the rect
						// starts 10 pixels off-screen to cover the top and left edges.
						GUI.Label (new Rect (-10, -10, Screen.width + 10, Screen.height + 10), m_FadeTexture, m_BackgroundStyle);
				}
		}
		
		public void SetScreenOverlayColor (Color newScreenOverlayColor)
		{
				m_CurrentScreenOverlayColor = newScreenOverlayColor;
				m_FadeTexture.SetPixel (0, 0, m_CurrentScreenOverlayColor);
				// Apply is required for the SetPixel change to show.
				m_FadeTexture.Apply ();
		}
		
		public void StartFade (Color newScreenOverlayColor, float fadeDuration)
		{
				// A non-positive duration snaps to the color at once and avoids dividing by zero.
				if (fadeDuration <= 0) {
						SetScreenOverlayColor (newScreenOverlayColor);
				} else {
						m_TargetScreenOverlayColor = newScreenOverlayColor;
						// Example: going from transparent to black over 4 seconds raises alpha by
						// 0.25 per second.
						m_DeltaColor = (m_TargetScreenOverlayColor - m_CurrentScreenOverlayColor) / fadeDuration;
				}
		}

		// Use this for initialization
		void Start ()
		{
		
		}
	



		void Update ()
		{
				// The counter runs only after the trigger fires. Its 4-second limit matches the
				// fade duration, so the scene changes once the screen is black.
				if(foi) {
						contador += Time.deltaTime;
						if(contador > 4)
						{
								Application.LoadLevel("Game01");		
						}
				}
	}

void OnTriggerEnter(Collider hit)
	{
		// Entering again recomputes the fade from the current color, but the counter keeps
		// running.
		if(hit.gameObject.name == "Player")
		{
				StartFade(Color.black,4);
				foi = true;
		}
	}
	


}
