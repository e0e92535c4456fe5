/*
 * Trigger that kills the player on contact: it spends a life, saves, plays a sound, removes the
 * player and fades to black, then after three seconds loads scene 3 or the game-over scene.
 */
using UnityEngine;

public class Die : MonoBehaviour
{
		public SCR_FadeIN fade;
		private bool tocou;
		private float contador;

		// Use this for initialization
		void Start ()
		{
		
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (tocou) {
						contador += Time.deltaTime;

						if (contador > 3) {
								// Read after OnTriggerEnter has already taken the life, so zero
								// left here means game over.
								if (Static_Game.vidaAtual > 0) {
										Application.LoadLevel (3);
								} else {
										Application.LoadLevel ("GameOver");
								}
						}
				}
		}
	
		void OnTriggerEnter (Collider hit)
		{
				if (hit.gameObject.name == "Player") {	
						Static_Game.vidaAtual--;
						Static_Game.SalvarStatusJogador ();
						audio.Play ();
						Destroy (hit.gameObject);
						tocou = true;
						fade.StartFade (Color.black, 3);
				}
		}
}
