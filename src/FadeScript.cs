/*
 * Plays a cutout's "Fade" animation forward at splashSpeed times fadeSpeed, or backward from its
 * last frame.
 */
using UnityEngine;

public class FadeScript : MonoBehaviour
{
		public GUITexture cutout;
		public float splashSpeed;
		public float fadeSpeed;

		public void FadeIn ()
		{
				cutout.animation ["Fade"].speed = this.splashSpeed * this.fadeSpeed;
				cutout.animation.Play ("Fade");
		}

		public void FadeOut ()
		{
				// Negates the speed FadeIn set, and starting at the clip's length makes it play
				// back to its first frame.
				cutout.animation ["Fade"].speed *= -1f;
				cutout.animation ["Fade"].time = cutout.animation ["Fade"].length;
				cutout.animation.Play ("Fade");
		}
}
