/*
 * Plays a splash sequence: a ticker grows by splashSpeed per second, and at the whole values 0,
 * 10, 20, 30 and 40 it swaps in the next Resources image "1" to "5", fades the cutout in and
 * schedules the reverse fade; at 50 it loads scene 1.
 */
using UnityEngine;

public class SplashScript : MonoBehaviour
{
		public float splashSpeed;
		public float fadeSpeed;
		public GUITexture cutout;
		private bool chave;
		private float fSplashTicker;
		private float intervaloFade;
		private int iSplashTicker;

		private void Start ()
		{
				float width;
				float height;
				width = Screen.width / 4 * 3;
				height = width / 4 * 3;
				float posX = Screen.width / 2 - width / 2;
				float posY = Screen.height / 2 - height / 2;
				guiTexture.pixelInset = new Rect (posX, posY, width, height);
				// The reverse fade waits the clip's length plus 80 times the deltaTime seen in
				// Start, e.g. 1 s + 80 × 0.02 s = 2.6 s.
				intervaloFade = cutout.animation ["Fade"].length + 80f * Time.deltaTime;
				cutout.guiTexture.pixelInset = new Rect (0f, 0f, Screen.width, Screen.height);
				cutout.animation ["Fade"].speed = splashSpeed * fadeSpeed;
		}

		private void Update ()
		{
				// With splashSpeed 5 the ticker reaches 10 after 2 seconds, so the images change
				// every 2 s and the scene loads at 10 s.
				fSplashTicker += splashSpeed * Time.deltaTime;
				iSplashTicker = (int)fSplashTicker;
				// chave flips at each step, so each image loads only once even though
				// iSplashTicker holds the same value for several frames.
				if (iSplashTicker == 0 && !chave) {
						chave = true;
						FadeIn ();
						guiTexture.texture = Resources.Load ("1") as Texture2D;
						this.Invoke ("FadeOut", this.intervaloFade);
				}
			
				if(iSplashTicker==10 && chave)
				{
						chave = false;
						FadeIn ();
						guiTexture.texture = Resources.Load ("2") as Texture2D;
						this.Invoke ("FadeOut", this.intervaloFade);
				}

			
				if(iSplashTicker==20 && !chave)
				{
						chave = true;
						FadeIn ();
						guiTexture.texture = Resources.Load ("3") as Texture2D;
						this.Invoke ("FadeOut", this.intervaloFade);
				}

			
				if(iSplashTicker==30 && chave)
				{
						chave = false;
						FadeIn ();
						guiTexture.texture = Resources.Load ("4") as Texture2D;
						this.Invoke ("FadeOut", this.intervaloFade);
				}

			
				if(iSplashTicker==40 && !chave)
				{
						chave = true;
						FadeIn ();
						guiTexture.texture = Resources.Load ("5") as Texture2D;
						this.Invoke ("FadeOut", this.intervaloFade);
				}

			
				if(iSplashTicker==50)
				{
						Application.LoadLevel(1);
				}
		}

		private void FadeIn ()
		{
				this.cutout.animation ["Fade"].speed = this.splashSpeed * this.fadeSpeed;
				this.cutout.animation.Play ("Fade");
		}

		private void FadeOut ()
		{
				this.cutout.animation ["Fade"].speed *= -1f;
				this.cutout.animation ["Fade"].time = this.cutout.animation ["Fade"].length;
				this.cutout.animation.Play ("Fade");
		}
}
