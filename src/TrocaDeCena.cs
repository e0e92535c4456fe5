using UnityEngine;

public class TrocaDeCena : MonoBehaviour {
	public bool foi;
	public float tempoFade;
	private float contador;
	
	 private GUIStyle m_BackgroundStyle = new GUIStyle();  // Style for background texture
	 private Texture2D m_FadeTexture;                      // 1x1 px white texture used to fade the scene
	
	 // Current Screen overlay color
	 private Color corAtual = new Color(0, 0, 0, 0);
	 private Color m_CurrentScreenOverlayColor = new Color(0, 0, 0, 0);
	
	 // Default starting color: Black and see-through
	 private Color m_TargetScreenOverlayColor = new Color(0, 0, 0, 0);
	
	 // Default starting value for alpha fade: See-through
	 private Color m_DeltaColor = new Color(0, 0, 0, 0);
	
	 // Fading GUI Depth ( Ensure this gui object is on-top of every other gui object in the scene)
	 private int m_FadeGUIDepth = -1000;
	
	 // Awake is called when the script instance is first initialized
	 void Awake()
	 {
			// The single pixel of this texture carries the overlay colour, and the background
			// style stretches it over the whole screen.
			m_FadeTexture = new Texture2D(1, 1);
			m_BackgroundStyle.normal.background = m_FadeTexture;
			SetScreenOverlayColor(m_CurrentScreenOverlayColor);
	 }
	
	 // Use this for initialization
	 void Start ()
	 {
			// Each scene opens fully black and fades to clear over tempoFade seconds. A tempoFade
			// of zero or less clears it at once.
			SetScreenOverlayColor(Color.black);
			StartFade(Color.clear, tempoFade);
	 }
	 
	
	 // Update is called once per frame
	 void Update ()
	 {
			if(foi){
				// Counts only after the player triggers the exit. Game01 loads once more than 3
				// seconds have passed, while the fade started there runs for 4.
				contador = contador + Time.deltaTime;
				if(contador > 3){
					Application.LoadLevel("Game01");
				}
			}			
	 }
	
	void OnTriggerEnter(Collider hit){
		if(hit.collider.name == "Player"){
			// Fades to black over 4 seconds, starting from whatever overlay colour is current.
			StartFade(Color.black, 4);
			foi = true;
			
			GameObject player = GameObject.Find("Player");
			CharacterController scriptJogador = player.GetComponent<CharacterController>();
			
			
		}
	}

	 
	 void OnGUI()
	 {
			if(m_CurrentScreenOverlayColor != m_TargetScreenOverlayColor && Event.current.type == EventType.Repaint)
			{
				  // If the difference in alpha between the Screen Overlay color and the Target Screen Overlay color
				  // is smaller than our change in alpha over time.
				  if(Mathf.Abs(m_CurrentScreenOverlayColor.a - m_TargetScreenOverlayColor.a) <
					 Mathf.Abs(m_DeltaColor.a) * Time.deltaTime)
				  {
						// Set the current Alpha to the target alpha
						m_CurrentScreenOverlayColor = m_TargetScreenOverlayColor;
	
						// Apply the Color
						SetScreenOverlayColor(m_CurrentScreenOverlayColor);
	
						// Change the delta to no fade
						m_DeltaColor = new Color(0, 0, 0, 0);
	
				  }
				  else
				  {
						// otherwise insert a new color into the Screen Overlay color
						SetScreenOverlayColor(m_CurrentScreenOverlayColor + m_DeltaColor * Time.deltaTime);
	
				  }
			}
			
			if(m_CurrentScreenOverlayColor.a > 0) 
			{
				  // Set the depth and draw the texture inside of the rectangle starting at
				  // -10,-10 going to size+10 this way the entirety of the screen is overlaid by the texture
				  GUI.depth = m_FadeGUIDepth;
				  GUI.Label(new Rect(-10, -10, Screen.width+10, Screen.height+10), m_FadeTexture, m_BackgroundStyle);
			}
	 }
	
	 /// <summary>
	 /// Apply uploads the changed pixel; without it the overlay would keep showing its previous
	 /// colour.
	 /// </summary>
	 public void SetScreenOverlayColor(Color newScreenOverlayColor)
	 {
			// Set the local variable to the color passed in
			m_CurrentScreenOverlayColor = newScreenOverlayColor;
			
			// Set the pixel data of the over lay texture to the color we are overlaying
			m_FadeTexture.SetPixel(0, 0, m_CurrentScreenOverlayColor);
			// Apply all of the changes
			m_FadeTexture.Apply();
	 }
	
	 // Start the fade to change to the target screen overlay color, newScreenOverlayColor
	 // over the course of fadeDuration seconds
	 public void StartFade(Color newScreenOverlayColor, float fadeDuration)
	 {
			  // A zero or negative duration sets the colour at once instead of dividing by it.
			  if(fadeDuration <= 0 )
			  {
					  SetScreenOverlayColor(newScreenOverlayColor);
			  }
			  else
			  {
					  m_TargetScreenOverlayColor = newScreenOverlayColor;
					  // The delta is per second on every channel. From black (alpha 1) to clear
					  // over 2 seconds gives alpha -0.5 per second.
					  m_DeltaColor = (m_TargetScreenOverlayColor - m_CurrentScreenOverlayColor) / fadeDuration;
			  }
	 }
	
}
