using UnityEngine;

//Mostra a tela de intro na tela
public class SCR_Intro : MonoBehaviour
{
		private float posX;
		private float posY;
		private float tempo;
		public GUIStyle fonteTexto;
		private Texture2D m_FadeTexture;
		private GUIStyle m_BackgroundStyle = new GUIStyle ();
		private Color m_CurrentScreenOverlayColor = new Color (0.0f, 0.0f, 0.0f, 0.0f);// default starting color: black and fully transparnt
		private Color m_TargetScreenOverlayColor = new Color (0.0f, 0.0f, 0.0f, 0.0f);  // default target color: back and fully transparent
		private Color m_DeltaColor = new Color (0.0f, 0.0f, 0.0f, 0.0f); // the delta-color is basically the "speed / second" at which the current color should change
		private int m_FadeGUIDepth = -1000; // make sure this GUI is in front of everything...

		/// <summary>
		/// Start runs after Awake has created the texture. The overlay therefore begins opaque
		/// white, replacing Awake's transparent color.
		/// </summary>
		void Start ()
		{
				posX = Screen.width / 2;
				posY = Screen.height / 2;
				tempo = 0;
				SetScreenOverlayColor (Color.white);
		}

		void Awake ()
		{
				m_FadeTexture = new Texture2D (1, 1);
				m_BackgroundStyle.normal.background = m_FadeTexture;

				// The following value is the default depending on your scene you might want to have the initial color be an opaque black
				SetScreenOverlayColor (m_CurrentScreenOverlayColor);
		}
		
		// Update is called once per frame
		void Update ()
		{
				tempo += Time.deltaTime;
				// After 3 seconds, the screen fades from white toward black over 2 seconds, and
				// MainMenu loads after 7. StartFade runs every frame and recomputes the delta from
				// the current color, so the fade eases out rather than being linear.
				if (tempo > 3) {
						
						StartFade (Color.black, 2);
						if (tempo > 7) {

								Application.LoadLevel ("MainMenu");
						}
				}
		}
		//Cria a fonte da tela de intro
		void OnGUI ()
		{
				// The overlay is drawn before the labels, so the text stays on top of the white
				// and black fade.
				FadeIN ();
				// Positions are offsets from the screen center, computed once in Start.
				Rect retangulo = new Rect (posX - 25, posY - 50, 60, 100);
				fonteTexto.fontSize = 60;
				GUI.Label (retangulo, "NNN", fonteTexto);
				retangulo = new Rect (posX - 25, posY - 10, 60, 100);
				fonteTexto.fontSize = 10;
				GUI.Label (retangulo, "- presents -", fonteTexto);
		}
		public void SetScreenOverlayColor (Color newScreenOverlayColor)
		{
				m_CurrentScreenOverlayColor = newScreenOverlayColor;
				m_FadeTexture.SetPixel (0, 0, m_CurrentScreenOverlayColor);
				m_FadeTexture.Apply ();
		}
		//Efeito de fade out na tela de intro
		public void StartFade (Color newScreenOverlayColor, float fadeDuration)
		{
				// A non-positive duration snaps to the color at once and avoids dividing by zero.
				if (fadeDuration <= 0) {
						SetScreenOverlayColor (newScreenOverlayColor);
				} else {
						m_TargetScreenOverlayColor = newScreenOverlayColor;
						// Example: going from white to black over 2 seconds changes each channel
						// by 0.5 per second, with alpha staying 1.
						m_DeltaColor = (m_TargetScreenOverlayColor - m_CurrentScreenOverlayColor) / fadeDuration;
				}
		}
		//Efeito de fade in na tela de intro
		public void FadeIN ()
		{
				if (m_CurrentScreenOverlayColor != m_TargetScreenOverlayColor && Event.current.type == EventType.Repaint) {
						// if the difference between the current alpha and the taget color is lower than one delta-alpha value we reached our goal
						if (Mathf.Abs (m_CurrentScreenOverlayColor.a - m_TargetScreenOverlayColor.a) < Mathf.Abs (m_DeltaColor.a) * Time.deltaTime) {
								m_CurrentScreenOverlayColor = m_TargetScreenOverlayColor;
								SetScreenOverlayColor (m_CurrentScreenOverlayColor);
								m_DeltaColor = new Color (0, 0, 0, 0);
						} else {
								// OnGUI may run several times per frame; only the repaint call applies
								// one deltaTime step.
								SetScreenOverlayColor (m_CurrentScreenOverlayColor + m_DeltaColor * Time.deltaTime);
						}
				}
			
				if (m_CurrentScreenOverlayColor.a > 0) {
						GUI.depth = m_FadeGUIDepth;
						GUI.Label (new Rect (-10, -10, Screen.width + 10, Screen.height + 10), m_FadeTexture, m_BackgroundStyle);
				}
		}
	
}
