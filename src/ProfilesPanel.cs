/*
 * Drives a three-slot profile chooser drawn with Unity's immediate-mode GUI. The constructor loads
 * textures and styles and starts the slide-in. Update runs once per frame: it advances the slide
 * and the fade, handles taps on slots and on the delete dialog, finishes profile creation from the
 * on-screen keyboard, and returns a State for the caller to act on. OnGUI reads the same rect,
 * slot and fade fields to draw the frame, so it shows whatever Update last set. Slot contents come
 * from Game.PROFILES, and a slot with Seconds == 0 is treated as empty.
 */
using UnityEngine;

public class ProfilesPanel : MenuPanel {
	/// <summary>
	/// Result of Update. It stays Waiting while the player chooses, becomes Continue as soon as a
	/// used slot is tapped, and becomes Start once the fade after creating a profile completes.
	/// </summary>
	public enum State
	{
		Start,
		Continue,
		Waiting
	}
	
	/// <summary>
	/// Slide phase of the panel. Update animates only during MovingIn and switches to In when the
	/// background reaches its final x. OnGUI draws name and "new game" labels only in In.
	/// </summary>
	public enum TranslateState
	{
		In,
		Out,
		MovingIn,
		MovingOut
	}
	
	/// <summary>
	/// Each OUT rect has x equal to minus its own width, so it sits just off the left edge. For
	/// example, on a 1000-pixel-wide screen BG_RECT_OUT spans x -891 to 0. These static rects are
	/// computed from Screen size once, when the class is first initialised.
	/// </summary>
	private static Rect BG_RECT_OUT = new Rect(Screen.width*-0.891f,Screen.height*0.278f,Screen.width*0.891f, Screen.height*0.428f);
	private static Rect BG_RECT_IN = new Rect(0,Screen.height*0.278f,Screen.width*0.891f, Screen.height*0.428f);
	private static Rect TITLE_RECT_OUT = new Rect(Screen.width*-0.254f,Screen.height*0.216f,Screen.width*0.254f, Screen.height*0.084f);
	private static Rect TITLE_RECT_IN = new Rect(0,Screen.height*0.216f,Screen.width*0.254f, Screen.height*0.084f);
	
	private static Rect BAR1_RECT_OUT = new Rect(Screen.width*-0.711f, Screen.height*0.302f,Screen.width*0.711f,Screen.height*0.201f);
	private static Rect BAR1_RECT_IN= new Rect(0, Screen.height*0.302f,Screen.width*0.711f,Screen.height*0.201f);
	private static Rect BAR2_RECT_OUT = new Rect(Screen.width*-0.716f, Screen.height*0.502f,Screen.width*0.716f,Screen.height*0.2f);
	private static Rect BAR2_RECT_IN= new Rect(0, Screen.height*0.502f,Screen.width*0.716f,Screen.height*0.2f);
	private static Rect BAR3_RECT_OUT = new Rect(Screen.width*-0.72f, Screen.height*0.703f,Screen.width*0.72f,Screen.height*0.201f);
	private static Rect BAR3_RECT_IN= new Rect(0, Screen.height*0.703f,Screen.width*0.72f,Screen.height*0.201f);
	
	/// <summary>
	/// Portraits slide in to 0.718 of the width, on the right-hand end of their bars, at the same
	/// heights as the bars.
	/// </summary>
	private static Rect PORTRAIT1_RECT_OUT = new Rect(Screen.width*-0.208f,Screen.height*0.302f,Screen.width*0.208f, Screen.height*0.195f);
	private static Rect PORTRAIT1_RECT_IN = new Rect(Screen.width*0.718f,Screen.height*0.302f,Screen.width*0.208f, Screen.height*0.195f);
	private static Rect PORTRAIT2_RECT_OUT = new Rect(Screen.width*-0.208f,Screen.height*0.502f,Screen.width*0.208f, Screen.height*0.195f);
	private static Rect PORTRAIT2_RECT_IN = new Rect(Screen.width*0.718f,Screen.height*0.502f,Screen.width*0.208f, Screen.height*0.195f);
	private static Rect PORTRAIT3_RECT_OUT = new Rect(Screen.width*-0.208f,Screen.height*0.703f,Screen.width*0.208f, Screen.height*0.195f);
	private static Rect PORTRAIT3_RECT_IN = new Rect(Screen.width*0.718f,Screen.height*0.703f,Screen.width*0.208f, Screen.height*0.195f);
	
	/// <summary>
	/// Confirmation dialog placements, one per slot. They are fixed and never animated.
	/// </summary>
	private static Rect DELETE1_RECT_IN = new Rect(Screen.width*0.68f,Screen.height*0.209f, Screen.width*0.256f, Screen.height*0.367f);
	private static Rect DELETE2_RECT_IN = new Rect(Screen.width*0.68f,Screen.height*0.410f, Screen.width*0.256f, Screen.height*0.367f);
	private static Rect DELETE3_RECT_IN = new Rect(Screen.width*0.68f,Screen.height*0.610f, Screen.width*0.256f, Screen.height*0.367f);
	
	/// <summary>
	/// One-pixel texture stretched over the whole screen in OnGUI, with GUI.color alpha set to
	/// fadeAlpha for the closing fade.
	/// </summary>
	private Texture2D blackPixel;
	
	private Rect bgRect = BG_RECT_OUT;
	private Texture bgTexture;
	private Rect titleRect = TITLE_RECT_OUT;
	private Texture titleTexture;
	
	//Menu bars
	private Rect bar1Rect = BAR1_RECT_OUT;
	private Texture bar1Texture;
	private Rect bar2Rect = BAR2_RECT_OUT;
	private Texture bar2Texture;
	private Rect bar3Rect = BAR3_RECT_OUT;
	private Texture bar3Texture;
	
	//Portraits
	private Rect portrait1Rect = PORTRAIT1_RECT_OUT;
	private Texture portrait1Texture;
	private Rect portrait2Rect = PORTRAIT2_RECT_OUT;
	private Texture portrait2Texture;
	private Rect portrait3Rect = PORTRAIT3_RECT_OUT;
	private Texture portrait3Texture;
	private Texture deleteTexture;
	/// <summary>
	/// Set to the row's DELETE rect whenever a delete icon is tapped. It is drawn only while
	/// profilePendingForDelete is non-zero, so this initial value only matters as a default.
	/// </summary>
	private Rect deleteRect = DELETE1_RECT_IN;
	
	private GUIStyle labelStyle;
	
	private State state = State.Waiting;
	
	private iPhoneKeyboard keyboard;
	
	/// <summary>
	/// The field starts as Out, but the constructor sets it to MovingIn, so a new panel always
	/// begins sliding in.
	/// </summary>
	private TranslateState translateState = TranslateState.Out;
	/// <summary>
	/// Progress of the slide, scaled so that 1.0 means finished; see Update.
	/// </summary>
	private float translationTime = 0;
	
	/// <summary>
	/// Alpha of the full-screen fade. It stays 0 (invisible) until a profile is created, then rises
	/// by one per second.
	/// </summary>
	private float fadeAlpha = 0;
	/// <summary>
	/// Zero means no delete dialog is open; 1 to 3 is the one-based slot awaiting confirmation,
	/// while PROFILES indices are zero-based.
	/// </summary>
	private int profilePendingForDelete = 0;
	
	/// <summary>
	/// Slot whose name is being typed. It is read when the keyboard reports done.
	/// </summary>
	private int profileIndexInTheMake = 0;
	/// <summary>
	/// Set once a profile is created and never cleared here, so the fade and the switch to Start
	/// follow on every later frame.
	/// </summary>
	private bool profileCreated = false;
	
	private GUIStyle optionsStyle1, optionsStyle2;
	
	/// <summary>
	/// Besides loading assets, the constructor starts the slide-in by setting MovingIn.
	/// </summary>
	public ProfilesPanel()
	{
		// The pixel is applied right away so the texture is ready for the first OnGUI call.
		blackPixel = new Texture2D(1,1);
		blackPixel.SetPixel(1,1,Color.black);
		blackPixel.Apply();
		
		//Menu panels
		bgTexture = Resources.Load("Textures/UI/Options_Comics_Plane_Small") as Texture;
		titleTexture = Resources.Load("Textures/UI/Profiles_Banner") as Texture;
		
		bar1Texture = Resources.Load("Textures/UI/Profiles_P1") as Texture;
		bar2Texture = Resources.Load("Textures/UI/Profiles_P2") as Texture;
		bar3Texture = Resources.Load("Textures/UI/Profiles_P3") as Texture;
		
		portrait1Texture = Resources.Load("Textures/UI/Profiles_P1_portrait") as Texture;
		portrait2Texture = Resources.Load("Textures/UI/Profiles_P2_portrait") as Texture;
		portrait3Texture = Resources.Load("Textures/UI/Profiles_P3_portrait") as Texture;
		deleteTexture = Resources.Load("Textures/UI/Profiles_delete") as Texture;
		
		labelStyle = new GUIStyle();
		labelStyle.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size13,false);
		labelStyle.alignment = TextAnchor.UpperLeft;
		labelStyle.normal.textColor = Color.black;
		
		translateState = TranslateState.MovingIn;
		
		optionsStyle1 = new GUIStyle();
		optionsStyle1.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size10, true);
		optionsStyle1.alignment = TextAnchor.UpperCenter;
		optionsStyle1.normal.textColor = Color.black;
		optionsStyle2 = new GUIStyle();
		optionsStyle2.font = ResourceManager.GetResourceManager().GetFont(ResourceManager.FontType.Size9, false);
		optionsStyle2.alignment = TextAnchor.UpperCenter;
		optionsStyle2.normal.textColor = Color.black;
	}
	
	/// <summary>
	/// Must be called once per frame before OnGUI. Input is read from mouse-button-up positions
	/// mapped by Game.InvertedScreenPosition, and the returned State tells the caller whether to
	/// stay, continue or start.
	/// </summary>
	public State Update()
	{
		// A factor of 1.5 means the clamped progress reaches 1 after about 0.67 s. At 60 fps that
		// is 0.025 per frame, so it finishes in 40 frames.
		translationTime += Time.deltaTime*1.5f;
		
		// After one second of fading, fadeAlpha reaches 1 and the returned state becomes Start.
		if(profileCreated)
		{
			fadeAlpha += Time.deltaTime;
			
			if(fadeAlpha >= 1)
			{
				state = State.Start;
			}
		}
		
		// All eight rects use the same clamped progress, so they arrive together. At progress 0.5
		// SmoothStep gives the midpoint, e.g. bg x = -445.5 on a 1000-pixel screen.
		if(translateState == TranslateState.MovingIn)
		{
			bgRect.x = Mathf.SmoothStep(BG_RECT_OUT.x, BG_RECT_IN.x, Mathf.Clamp01(translationTime));
			titleRect.x = Mathf.SmoothStep(TITLE_RECT_OUT.x, TITLE_RECT_IN.x, Mathf.Clamp01(translationTime));
			bar1Rect.x = Mathf.SmoothStep(BAR1_RECT_OUT.x, BAR1_RECT_IN.x, Mathf.Clamp01(translationTime));
			bar2Rect.x = Mathf.SmoothStep(BAR2_RECT_OUT.x, BAR2_RECT_IN.x, Mathf.Clamp01(translationTime));
			bar3Rect.x = Mathf.SmoothStep(BAR3_RECT_OUT.x, BAR3_RECT_IN.x, Mathf.Clamp01(translationTime));
			portrait1Rect.x = Mathf.SmoothStep(PORTRAIT1_RECT_OUT.x, PORTRAIT1_RECT_IN.x, Mathf.Clamp01(translationTime));
			portrait2Rect.x = Mathf.SmoothStep(PORTRAIT2_RECT_OUT.x, PORTRAIT2_RECT_IN.x, Mathf.Clamp01(translationTime));
			portrait3Rect.x = Mathf.SmoothStep(PORTRAIT3_RECT_OUT.x, PORTRAIT3_RECT_IN.x, Mathf.Clamp01(translationTime));
			
			// SmoothStep returns its target exactly when the progress is clamped to 1, so this
			// exact float comparison ends the slide.
			if(bgRect.x == BG_RECT_IN.x)
			{
				translateState = TranslateState.In;
			}
		}
		
		// The checks below are separate ifs, not else-ifs, so every one is tested against the same
		// tap. They are ordered so that opening a delete dialog and answering it use areas that do
		// not overlap.
		if(Input.GetMouseButtonUp(0))
		{
			// The hit area starts at the bar's current x and is only 0.605 of the screen wide, so
			// it follows the bar while it slides. The keyboard == null test stops a second
			// keyboard from opening while one is already open.
			if(new Rect(bar1Rect.x, bar1Rect.y, Screen.width*0.605f,Screen.height*0.195f).Contains(Game.InvertedScreenPosition()) && keyboard == null)
			{
				// An empty slot opens the keyboard to name a new profile. A used slot becomes
				// active and the state switches to Continue.
				if(Game.PROFILES[0].Seconds == 0)
				{
					profileIndexInTheMake = 0;
					keyboard = iPhoneKeyboard.Open(string.Empty,iPhoneKeyboardType.NamePhonePad,false,false,false);
				}
				else
				{
					Game.ACTIVE_PROFILE_INDEX = Game.PROFILES[0].Index;
					state = State.Continue;
				}
			}
			
			if(new Rect(bar2Rect.x, bar2Rect.y, Screen.width*0.605f,Screen.height*0.195f).Contains(Game.InvertedScreenPosition()) && keyboard == null)
			{
				
				if(Game.PROFILES[1].Seconds == 0)
				{
					profileIndexInTheMake = 1;
					keyboard = iPhoneKeyboard.Open(string.Empty,iPhoneKeyboardType.NamePhonePad,false,false,false);
				}
				else
				{
					Game.ACTIVE_PROFILE_INDEX = Game.PROFILES[1].Index;
					state = State.Continue;
				}
			}
			
			if(new Rect(bar3Rect.x, bar3Rect.y, Screen.width*0.605f,Screen.height*0.195f).Contains(Game.InvertedScreenPosition()) && keyboard == null)
			{
				
				if(Game.PROFILES[2].Seconds == 0)
				{
					profileIndexInTheMake = 2;
					keyboard = iPhoneKeyboard.Open(string.Empty,iPhoneKeyboardType.NamePhonePad,false,false,false);
				}
				else
				{
					Game.ACTIVE_PROFILE_INDEX = Game.PROFILES[2].Index;
					state = State.Continue;
				}
			}
			
			// Delete icons on the right of each row open a dialog only when no dialog is open and
			// the slot is in use. The row's dialog rect is chosen for OnGUI.
			if(new Rect(Screen.width*0.849f, Screen.height*0.299f,Screen.width*0.0625f,Screen.height*0.083f).Contains(Game.InvertedScreenPosition()) && profilePendingForDelete == 0 && Game.PROFILES[0].Seconds != 0)
			{
				deleteRect = DELETE1_RECT_IN;
				profilePendingForDelete = 1;
			}
			
			if(new Rect(Screen.width*0.849f, Screen.height*0.507f,Screen.width*0.0625f,Screen.height*0.083f).Contains(Game.InvertedScreenPosition()) && profilePendingForDelete == 0 && Game.PROFILES[1].Seconds != 0)
			{
				deleteRect = DELETE2_RECT_IN;
				profilePendingForDelete = 2;
			}
			
			if(new Rect(Screen.width*0.849f, Screen.height*0.703f,Screen.width*0.0625f,Screen.height*0.083f).Contains(Game.InvertedScreenPosition()) && profilePendingForDelete == 0  && Game.PROFILES[2].Seconds != 0)
			{
				deleteRect = DELETE3_RECT_IN;
				profilePendingForDelete = 3;
			}
			
			// Yes area of the slot 1 dialog. It deletes the profile and closes the dialog.
			if(new Rect(Screen.width*0.683f,Screen.height*0.455f,Screen.width*0.097f, Screen.height*0.104f).Contains(Game.InvertedScreenPosition()) && profilePendingForDelete == 1)
			{
				// The active index is compared before CleanProfile runs. It becomes -1 when the
				// deleted slot was the active one.
				if(Game.ACTIVE_PROFILE_INDEX == Game.PROFILES[0].Index)
				{
					Game.ACTIVE_PROFILE_INDEX = -1;
				}
				profilePendingForDelete = 0;
				Game.CleanProfile(0);
			}
			// No area. It only closes the dialog and leaves the profile alone.
			if(new Rect(Screen.width*0.791f, Screen.height*0.455f,Screen.width*0.117f, Screen.height*0.13f).Contains(Game.InvertedScreenPosition()) && profilePendingForDelete == 1)
			{
				profilePendingForDelete = 0;
			}
			
			if(new Rect(Screen.width*0.683f,Screen.height*0.651f,Screen.width*0.097f, Screen.height*0.104f).Contains(Game.InvertedScreenPosition()) && profilePendingForDelete == 2)
			{
				
				if(Game.ACTIVE_PROFILE_INDEX == Game.PROFILES[1].Index)
				{
					Game.ACTIVE_PROFILE_INDEX = -1;
				}
				profilePendingForDelete = 0;
				Game.CleanProfile(1);
			}
			if(new Rect(Screen.width*0.791f, Screen.height*0.651f,Screen.width*0.117f, Screen.height*0.13f).Contains(Game.InvertedScreenPosition()) && profilePendingForDelete == 2)
			{
				profilePendingForDelete = 0;
			}
			
			if(new Rect(Screen.width*0.683f,Screen.height*0.846f,Screen.width*0.097f, Screen.height*0.104f).Contains(Game.InvertedScreenPosition()) && profilePendingForDelete == 3)
			{
				if(Game.ACTIVE_PROFILE_INDEX == Game.PROFILES[2].Index)
				{
					Game.ACTIVE_PROFILE_INDEX = -1;
				}
				profilePendingForDelete = 0;
				Game.CleanProfile(2);
			}
			if(new Rect(Screen.width*0.791f, Screen.height*0.846f,Screen.width*0.117f, Screen.height*0.13f).Contains(Game.InvertedScreenPosition()) && profilePendingForDelete == 3)
			{
				profilePendingForDelete = 0;
			}
		}
		
		// Finishing the keyboard turns the slot into a used profile, keeps it, makes it active and
		// starts the fade to Start.
		if(keyboard != null && keyboard.done)
		{
			// An empty entry falls back to Language.DEFAULT_PLAYER.
			Game.PROFILES[profileIndexInTheMake].Name = keyboard.text;
			
			if(keyboard.text.Length == 0)
			{
				Game.PROFILES[profileIndexInTheMake].Name = Language.DEFAULT_PLAYER;
			}
			
			// A Seconds value of 1 marks the slot as used. Without it, the slot would still count
			// as empty and be drawn as "new game".
			Game.PROFILES[profileIndexInTheMake].Seconds = 1;
			Game.ACTIVE_PROFILE_INDEX = Game.PROFILES[profileIndexInTheMake].Index;
			Game.PROFILES[profileIndexInTheMake].Save();
			profileCreated = true;
			
			keyboard = null;
		}
		
		// A keyboard that closes without being done is dropped. The done check above runs first,
		// so a finished keyboard is used before this discards it.
		if(keyboard != null && !keyboard.active)
		{
			keyboard = null;
		}
		
		return state;
	}
	
	/// <summary>
	/// Draws the state that Update has already set, layer by layer. Later draws cover earlier ones:
	/// bars, portraits, the delete dialog, then the fade, then the prompt label.
	/// </summary>
	public void OnGUI()
	{
		GUI.DrawTexture(bgRect,bgTexture);
		GUI.DrawTexture(titleRect,titleTexture);
		
		GUI.DrawTexture(bar1Rect,bar1Texture);
		// Used slots show their name once the slide has finished and a fully opaque portrait.
		// Empty slots show the "new game" text at a larger x.
		if(Game.PROFILES[0].Seconds != 0)
		{
			if(translateState == TranslateState.In)
			{
				GUI.Label(new Rect(Screen.width*0.1f, Screen.height*0.377f, Screen.width*0.292f, Screen.height*0.091f),Game.PROFILES[0].Name,labelStyle);
			}
			GUI.DrawTexture(portrait1Rect,portrait1Texture);
		}
		else
		{
			if(translateState == TranslateState.In)
			{
				GUI.Label(new Rect(Screen.width*0.146f, Screen.height*0.377f, Screen.width*0.292f, Screen.height*0.091f),Language.NEW_GAME,labelStyle);
			}
		}
		// Empty slots draw their portrait at half alpha. GUI.color is restored right after so
		// later draws are not dimmed.
		if(Game.PROFILES[0].Seconds == 0)
		{
			Color prevColor = GUI.color;
			GUI.color = new Color(prevColor.r, prevColor.g, prevColor.b, 0.5f);
			GUI.DrawTexture(portrait1Rect,portrait1Texture);
			GUI.color = prevColor;
		}
		
		GUI.DrawTexture(bar2Rect,bar2Texture);
		if(Game.PROFILES[1].Seconds != 0)
		{
			if(translateState == TranslateState.In)
			{
				GUI.Label(new Rect(Screen.width*0.1f, Screen.height*0.578f, Screen.width*0.292f, Screen.height*0.091f),Game.PROFILES[1].Name,labelStyle);
			}
			GUI.DrawTexture(portrait2Rect,portrait2Texture);
		}
		else
		{
			if(translateState == TranslateState.In)
			{
				GUI.Label(new Rect(Screen.width*0.146f, Screen.height*0.578f, Screen.width*0.292f, Screen.height*0.091f),Language.NEW_GAME,labelStyle);
			}
		}
		if(Game.PROFILES[1].Seconds == 0)
		{
			Color prevColor = GUI.color;
			GUI.color = new Color(prevColor.r, prevColor.g, prevColor.b, 0.5f);
			GUI.DrawTexture(portrait2Rect,portrait2Texture);
			GUI.color = prevColor;
		}
		
		GUI.DrawTexture(bar3Rect,bar3Texture);
		if(Game.PROFILES[2].Seconds != 0)
		{
			if(translateState == TranslateState.In)
			{
				GUI.Label(new Rect(Screen.width*0.1f, Screen.height*0.778f, Screen.width*0.292f, Screen.height*0.091f),Game.PROFILES[2].Name,labelStyle);
			}
			GUI.DrawTexture(portrait3Rect,portrait3Texture);
		}
		else
		{
			if(translateState == TranslateState.In)
			{
				GUI.Label(new Rect(Screen.width*0.146f, Screen.height*0.778f, Screen.width*0.292f, Screen.height*0.091f),Language.NEW_GAME,labelStyle);
			}
		}
		if(Game.PROFILES[2].Seconds == 0)
		{
			Color prevColor = GUI.color;
			GUI.color = new Color(prevColor.r, prevColor.g, prevColor.b, 0.5f);
			GUI.DrawTexture(portrait3Rect,portrait3Texture);
			GUI.color = prevColor;
		}
		
		// Only the dialog for the pending slot is drawn. Its yes and no labels sit over the hit
		// areas tested in Update.
		if(profilePendingForDelete != 0)
		{
			GUI.DrawTexture(deleteRect,deleteTexture);
			switch(profilePendingForDelete)
			{
				case 1: 
					GUI.Label (new Rect(Screen.width*0.7004f, Screen.height*0.242f, Screen.width*0.191f, Screen.height*0.05f), Language.REALLYDELETE, optionsStyle2);
					GUI.Label (new Rect(Screen.width*0.6868f, Screen.height*0.494f, Screen.width*0.072f, Screen.height*0.06f), Language.DELETEYES, optionsStyle1);
					GUI.Label (new Rect(Screen.width*0.8046f, Screen.height*0.494f, Screen.width*0.072f, Screen.height*0.06f), Language.DELETENO, optionsStyle1);
				break;
					
				case 2: 
					GUI.Label (new Rect(Screen.width*0.7004f, Screen.height*0.443f, Screen.width*0.191f, Screen.height*0.05f), Language.REALLYDELETE, optionsStyle2);
					GUI.Label (new Rect(Screen.width*0.6868f, Screen.height*0.695f, Screen.width*0.072f, Screen.height*0.06f), Language.DELETEYES, optionsStyle1);
					GUI.Label (new Rect(Screen.width*0.8046f, Screen.height*0.695f, Screen.width*0.072f, Screen.height*0.06f), Language.DELETENO, optionsStyle1);
				break;
					
				case 3: 
					GUI.Label (new Rect(Screen.width*0.7004f, Screen.height*0.64f, Screen.width*0.191f, Screen.height*0.05f), Language.REALLYDELETE, optionsStyle2);
					GUI.Label (new Rect(Screen.width*0.6868f, Screen.height*0.892f, Screen.width*0.072f, Screen.height*0.06f), Language.DELETEYES, optionsStyle1);
					GUI.Label (new Rect(Screen.width*0.8046f, Screen.height*0.892f, Screen.width*0.072f, Screen.height*0.06f), Language.DELETENO, optionsStyle1);
				break;
			}
		}
		
		// With fadeAlpha at 0 this quad is transparent, so it has no visible effect until a
		// profile is created.
		Color prevColor2 = GUI.color;
		GUI.color = new Color(prevColor2.r, prevColor2.g, prevColor2.b, fadeAlpha);
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),blackPixel);
		GUI.color = prevColor2;
		
		// The prompt label appears once the slide is 90% done, after about 0.6 s. It is drawn
		// after the fade quad, so the fade does not cover it.
		if(translationTime > 0.9f)
		{
			GUI.Label(new Rect(Screen.width*0.005f,Screen.height*0.2451f, Screen.width*0.220f, Screen.height*0.05f ), Language.SELECTPROFILE, optionsStyle2);
		}
	}
}
