/*
 * Shows a loading screen while a scene loads in the background, and holds the scene back until a
 * displayed counter reaches 100. Start caches the screen size and starts the launchLevel
 * coroutine, which moves L toward the real progress each frame. OnGUI draws the bar and the
 * percentage from L. The static Zyma flag picks one of two texture sets, and the static level_Name
 * picks the scene.
 */
using UnityEngine;
using System.Collections;

public class LoadLevel : MonoBehaviour
{

		public static string level_Name;

		private AsyncOperation AsOp;

		private float loading_progres;

		private float X;

		private float Y;

		private float C;
	
		public int Round_Load;

		public int L;

		public static bool Zyma;

		private bool StartBT;

		public Texture2D FonZyma;
		public Texture2D FonLito;

		public Texture2D LineZ;
		public Texture2D LineL;

		public Texture2D LoadLitoL;
		public Texture2D LoadLitoR;
		public Texture2D LoadLitoM;

		public Texture2D LoadZymaL;
		public Texture2D LoadZymaR;
		public Texture2D LoadZymaM;

		public Texture2D LineFonL;
		public Texture2D LineFonZ;

		public Texture2D BTL;
		public Texture2D BT2;

		public GUIStyle LatersZyma;
		public GUIStyle LatersLito;
		void Start ()
	{ 
				LatersLito.fontSize = Screen.height / 8;
				LatersZyma.fontSize = Screen.height / 8;


				X = Screen.width; 
				Y = Screen.height;

				// C is the bar's full width, that of its track: with a 1920x1080 screen, 1920 - 180 =
				// 1740, so at L = 50 the fill is 870 pixels.
				C = X - Y / 6;

				StartCoroutine ("launchLevel"); 
		}
	
		IEnumerator launchLevel ()   
		{  
				// When level_Name is null, the menu loads and the start textures are shown; when
				// it already equals "Menu", StartBT keeps its earlier value.
				if (level_Name != "Menu")
				if (level_Name == null) {
						level_Name = "Menu";
						StartBT = true;
				} else {
						StartBT = false;
				}


				AsOp = Application.LoadLevelAsync (level_Name); 
				// While activation is held back, Unity's progress stops at 0.9, so Round_Load tops
				// out at 90.
				AsOp.allowSceneActivation = false;
				while (!AsOp.isDone) {
						loading_progres = AsOp.progress * 100; 
						Round_Load = Mathf.RoundToInt (loading_progres); 

						yield return true; 
						// L rises by one each frame while it is below Round_Load + 10; with
						// Round_Load at 90, L can climb to 100, which lets the scene activate.
						if (L - 10 < Round_Load) {
								L ++;
						}
						if (L >= 100) {
								AsOp.allowSceneActivation = true;
						}
				}
		}

		void OnGUI ()
	{
				if (!Zyma) {

						GUI.DrawTexture (new Rect (X / 2 - Y * 5.5f / 2, 0, Y * 5.5f, Y), FonLito);
						GUI.DrawTexture (new Rect (Y / 12, Y - (Y / 8), X - Y / 6, Y / 8), LineFonL);
						// The fill width is C scaled by L percent.
						GUI.DrawTexture (new Rect (Y / 12, Y - (Y / 8), L * C / 100, Y / 8), LineL);
						GUI.DrawTexture (new Rect (0, Y - (Y / 6), X, Y / 6), LoadLitoM); 
						GUI.DrawTexture (new Rect (0, Y - (Y / 6), Y / 6, Y / 6), LoadLitoL); 
						GUI.DrawTexture (new Rect (X - Y / 6, Y - (Y / 6), Y / 6, Y / 6), LoadLitoR); 
						GUI.Button (new Rect (X / 2 - (Y / 5 / 2), Y - Y / 3, Y / 5, Y / 5), ("" + L + "%"), LatersLito);
				} else {
						GUI.DrawTexture (new Rect (X / 2 - Y * 5.5f / 2, 0, Y * 5.5f, Y), FonZyma);
						GUI.DrawTexture (new Rect (Y / 12, Y - (Y / 8), X - Y / 6, Y / 8), LineFonZ);
						GUI.DrawTexture (new Rect (Y / 12, Y - (Y / 8), L * C / 100, Y / 8), LineZ);
						GUI.DrawTexture (new Rect (0, Y - (Y / 6), X, Y / 6), LoadZymaM); 
						GUI.DrawTexture (new Rect (0, Y - (Y / 6), Y / 6, Y / 6), LoadZymaL); 
						GUI.DrawTexture (new Rect (X - Y / 6, Y - (Y / 6), Y / 6, Y / 6), LoadZymaR); 
						GUI.Button (new Rect (X / 2 - (Y / 5 / 2), Y - Y / 3, Y / 5, Y / 5), ("" + L + "%"), LatersZyma);
				}
				if (StartBT) {
						GUI.DrawTexture (new Rect (X / 2 - Y, -Y / 1.5f, Y * 2, Y), BTL);
						GUI.DrawTexture (new Rect (X / 2 - Y / 2, Y / 50, Y, Y / 2), BT2);
				}
		}
}
