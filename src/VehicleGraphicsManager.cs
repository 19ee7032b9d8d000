/*
 * Lets the player recolor a vehicle body and its wheels and pick one of five decal sets, saving
 * each choice with PlayerPrefs and restoring it in Start. The deger field is a mode switch shared
 * by the GUI and ChangeTexture: 0 sends a color index to the four body renderers, and 1 sends it
 * to the five wheel renderers. The two mode buttons in the second GUI row flip deger. Each color
 * button calls ChangeTexture, then stores the index under the key for the current mode. Each decal
 * button turns on one object in each of three groups of five and stores the chosen set.
 */
using UnityEngine;

[ExecuteInEditMode]
[System.Serializable]
public class VehicleGraphicsManager : MonoBehaviour
{

	/// <summary>
	/// Body color index, restored from the "ChosenColor" key and used as an index into textures.
	/// </summary>
	public int ChosenColor;
	/// <summary>
	/// Decal set from 1 to 5. Start replaces this initializer with the stored value, which is 0
	/// when the key has never been saved, and 0 matches no decal branch.
	/// </summary>
	public int savedDecal = 1;
	public int jantDecal = 1;
	/// <summary>
	/// Wheel color index, saved under "jantRenk"; it indexes the same textures array as the body
	/// color.
	/// </summary>
	public int jantRenk =1;
	/// <summary>
	/// Target group for ChangeTexture: 0 means the body renderers and 1 means the wheel renderers.
	/// Any other value makes ChangeTexture change nothing.
	/// </summary>
	public int deger;	
	
	/// <summary>
	/// Body renderers; ChangeTexture writes the chosen texture into each one's shared material.
	/// </summary>
	public Renderer vehicle01;
    public Renderer vehicle02;
    public Renderer vehicle03;
    public Renderer vehicle04;
    /// <summary>
    /// Wheel renderers, five in all, written by ChangeTexture when deger is 1.
    /// </summary>
    public Renderer jantRenk01;
    public Renderer jantRenk02;
    public Renderer jantRenk03;
    public Renderer jantRenk04;
	public Renderer jantRenk05;
	/// <summary>
	/// impact1 is played by the color buttons and impact2 by the decal buttons.
	/// </summary>
	public AudioClip impact1;
	public AudioClip impact2;
	
	/// <summary>
	/// Color textures indexed by color number. Body and wheels both draw from this array, and
	/// ChangeTexture ignores indices at or past its length.
	/// </summary>
	public Texture2D[] textures;
	
	
	/// <summary>
	/// Images for the color buttons. The GUI here never draws btnTextureHotPink, so color index 8
	/// is reached only through a stored preference.
	/// </summary>
	public Texture btnTextureGreen;
	public Texture btnTextureBlue;
	public Texture btnTextureRed;
	public Texture btnTextureYellow;
	public Texture btnTextureHotPink;
	public Texture btnTexturePurple;
	public Texture btnTextureGray;
	public Texture btnTextureTeal;
	public Texture btnTextureWhite;

 /// <summary>
 /// Three groups of five decal objects: 01–05, 06–10 and 11–15. Choosing set n turns on the nth
 /// object of every group and turns off the rest; for example, set 3 shows decal03, decal08 and
 /// decal13.
 /// </summary>
 public GameObject decal01;
    public GameObject decal02;
    public GameObject decal03;
    public GameObject decal04;
    public GameObject decal05;

    public GameObject decal06;
    public GameObject decal07;
    public GameObject decal08;
    public GameObject decal09;
    public GameObject decal10;

    public GameObject decal11;
    public GameObject decal12;
    public GameObject decal13;
    public GameObject decal14;
    public GameObject decal15;

    public Texture decalBtnTexture01;
    public Texture decalBtnTexture02;
    public Texture decalBtnTexture03;
    public Texture decalBtnTexture04;
    public Texture decalBtnTexture05;
    /// <summary>
    /// Of these, only jantBtnTexture03 and jantBtnTexture04 are drawn, as the wheel-mode and
    /// body-mode switches.
    /// </summary>
    public Texture jantBtnTexture01;
    public Texture jantBtnTexture02;
    public Texture jantBtnTexture03;
    public Texture jantBtnTexture04;


    /// <summary>
    /// Screen width, read once when the component is created. The GUI places buttons at fractions
    /// of it; with w = 1020, the blue button sits at x = 1020 / 5.1 = 200 and the white one at 1020
    /// / 1.58 ≈ 645.6.
    /// </summary>
    int w = Screen.width;
	int h = Screen.height;


	void Start()
	{		
		
		// GetInt returns 0 for a key that was never saved. On a first run, body and wheels
		// therefore get textures[0] and no decal branch runs.
		ChosenColor = PlayerPrefs.GetInt("ChosenColor");
		savedDecal = PlayerPrefs.GetInt("savedDecal");
		jantDecal = PlayerPrefs.GetInt("jantDecal");
		jantRenk = PlayerPrefs.GetInt("jantRenk");
		
		// Wheels are restored first with deger = 1, and the body blocks below then set deger = 0.
		// Whenever ChosenColor is 0–8, the GUI therefore starts in body mode. For example,
		// jantRenk = 2 with ChosenColor = 5 gives the wheels textures[2] and the body textures[5],
		// and deger ends at 0.
		if(jantRenk == 0)
		{
			deger =1;
			ChangeTexture(0);
		}
		
		if(jantRenk == 1)
		{
			deger =1;
			ChangeTexture(1);
		}
		
		if(jantRenk == 2)
		{
			deger =1;
			ChangeTexture(2);
		}
		
		if(jantRenk == 3)
		{
			deger =1;
			ChangeTexture(3);
		}	
		
		if(jantRenk == 4)
		{
			deger =1;
			ChangeTexture(4);
		}	
		
		if(jantRenk == 5)
		{
			deger =1;
			ChangeTexture(5);
		}	
		
		if(jantRenk == 6)
		{
			deger =1;
			ChangeTexture(6);
		}	
		
		if(jantRenk == 7)
		{
			deger =1;
			ChangeTexture(7);
		}
		
		if(jantRenk == 8)
		{
			deger =1;
			ChangeTexture(8);
		}	
		
		// If ChosenColor is outside 0–8, deger keeps what the wheel blocks left (1). If jantRenk
		// is also outside that range, deger keeps its serialized value.
		if(ChosenColor == 0)
		{
			deger =0;
			ChangeTexture(0);
		}
		
		if(ChosenColor == 1)
		{
			deger =0;
			ChangeTexture(1);
		}
		
		if(ChosenColor == 2)
		{
			deger =0;
			ChangeTexture(2);
		}
		
		if(ChosenColor == 3)
		{
			deger =0;
			ChangeTexture(3);
		}	
		
		if(ChosenColor == 4)
		{
			deger =0;
			ChangeTexture(4);
		}	
		
		if(ChosenColor == 5)
		{
			deger =0;
			ChangeTexture(5);
		}	
		
		if(ChosenColor == 6)
		{
			deger =0;
			ChangeTexture(6);
		}	
		
		if(ChosenColor == 7)
		{
			deger =0;
			ChangeTexture(7);
		}
		
		if(ChosenColor == 8)
		{
			deger =0;
			ChangeTexture(8);
		}	
		
		
		// Restores the decal set by showing one object per group. A savedDecal outside 1–5 leaves
		// every decal in its scene state.
		if(savedDecal == 1)
		{				
				decal01.SetActiveRecursively(true);
				decal02.SetActiveRecursively(false);
				decal03.SetActiveRecursively(false);
				decal04.SetActiveRecursively(false);
				decal05.SetActiveRecursively(false);

                				decal06.SetActiveRecursively(true);
				decal07.SetActiveRecursively(false);
				decal08.SetActiveRecursively(false);
				decal09.SetActiveRecursively(false);
				decal10.SetActiveRecursively(false);

                				decal11.SetActiveRecursively(true);
				decal12.SetActiveRecursively(false);
				decal13.SetActiveRecursively(false);
				decal14.SetActiveRecursively(false);
				decal15.SetActiveRecursively(false);

            }
		
		if(savedDecal == 2)
			{					
				decal01.SetActiveRecursively(false);
				decal02.SetActiveRecursively(true);
				decal03.SetActiveRecursively(false);
				decal04.SetActiveRecursively(false);
				decal05.SetActiveRecursively(false);

                 				decal06.SetActiveRecursively(false);
				decal07.SetActiveRecursively(true);
				decal08.SetActiveRecursively(false);
				decal09.SetActiveRecursively(false);
				decal10.SetActiveRecursively(false);

                 				decal11.SetActiveRecursively(false);
				decal12.SetActiveRecursively(true);
				decal13.SetActiveRecursively(false);
				decal14.SetActiveRecursively(false);
				decal15.SetActiveRecursively(false);

            }
		
		if(savedDecal == 3)
			{					
				decal01.SetActiveRecursively(false);
				decal02.SetActiveRecursively(false);
				decal03.SetActiveRecursively(true);
				decal04.SetActiveRecursively(false);
				decal05.SetActiveRecursively(false);	

                decal06.SetActiveRecursively(false);
				decal07.SetActiveRecursively(false);
				decal08.SetActiveRecursively(true);
				decal09.SetActiveRecursively(false);
				decal10.SetActiveRecursively(false);	

                decal11.SetActiveRecursively(false);
				decal12.SetActiveRecursively(false);
				decal13.SetActiveRecursively(true);
				decal14.SetActiveRecursively(false);
				decal15.SetActiveRecursively(false);	


            }	

            // Here the deactivations come before the activation. Each call targets a different
            // object, so the order does not change the result.
            if(savedDecal == 4)
            {				
				decal01.SetActiveRecursively(false);
				decal02.SetActiveRecursively(false);
				decal03.SetActiveRecursively(false);
				decal05.SetActiveRecursively(false);
				decal04.SetActiveRecursively(true);

                decal06.SetActiveRecursively(false);
				decal07.SetActiveRecursively(false);
				decal08.SetActiveRecursively(false);
				decal10.SetActiveRecursively(false);
				decal09.SetActiveRecursively(true);

                decal11.SetActiveRecursively(false);
				decal12.SetActiveRecursively(false);
				decal13.SetActiveRecursively(false);
				decal15.SetActiveRecursively(false);
				decal14.SetActiveRecursively(true);

            }	
		
			if(savedDecal == 5)
				{					
				decal01.SetActiveRecursively(false);
				decal02.SetActiveRecursively(false);
				decal03.SetActiveRecursively(false);
				decal04.SetActiveRecursively(false);
				decal05.SetActiveRecursively(true);

                decal06.SetActiveRecursively(false);
				decal07.SetActiveRecursively(false);
				decal08.SetActiveRecursively(false);
				decal09.SetActiveRecursively(false);
				decal10.SetActiveRecursively(true);

                decal11.SetActiveRecursively(false);
				decal12.SetActiveRecursively(false);
				decal13.SetActiveRecursively(false);
				decal14.SetActiveRecursively(false);
				decal15.SetActiveRecursively(true);

            }
	}

	


	/// <summary>
	/// OnGUI can run several times per frame, but GUI.Button returns true only for the event that
	/// completes a click, so each handler runs once per click. Passing GUI.skin.label draws the
	/// button images without a button frame.
	/// </summary>
	void OnGUI()
	{
		
		
		if(GUI.Button(new Rect(w/5.1f,40,80,50),btnTextureBlue, GUI.skin.label))
		{
            
			// The texture goes to the group chosen by deger before the index is stored. The
			// assignment inside SetInt updates the field and saves the same value; in wheel mode
			// this click stores jantRenk = 0 and leaves ChosenColor alone.
			ChangeTexture(0);
            
			if(deger == 0)
                PlayerPrefs.SetInt("ChosenColor", ChosenColor = 0);
			if(deger == 1)
                PlayerPrefs.SetInt("jantRenk", jantRenk = 0);

			Debug.Log("ChosenColor = Blue");

			audio.Stop();
			audio.PlayOneShot(impact1);
		}
		
		if(GUI.Button(new Rect(w/3.8f,40,80,50),btnTextureRed, GUI.skin.label))
		{	
            
			ChangeTexture(1);
			if(deger == 0)
                PlayerPrefs.SetInt("ChosenColor", ChosenColor = 1);
			if(deger == 1)
                PlayerPrefs.SetInt("jantRenk", jantRenk = 1);
			Debug.Log("ChosenColor = Red");
			audio.Stop();
			audio.PlayOneShot(impact1);
		}
		
		if(GUI.Button(new Rect(w/3.1f,40,80,50),btnTextureGreen, GUI.skin.label))
		{
            
			ChangeTexture(2);
			if(deger == 0)
                PlayerPrefs.SetInt("ChosenColor", ChosenColor = 2);
			if(deger == 1)
                PlayerPrefs.SetInt("jantRenk", jantRenk = 2);
			Debug.Log("ChosenColor = Green");
			audio.Stop();
			audio.PlayOneShot(impact1);
		}	
		
		if(GUI.Button(new Rect(w/2.6f,40,80,50),btnTextureYellow, GUI.skin.label))
		{
            
			ChangeTexture(3);
			if(deger == 0)
                PlayerPrefs.SetInt("ChosenColor", ChosenColor = 3);
			if(deger == 1)
                PlayerPrefs.SetInt("jantRenk", jantRenk = 3);
			Debug.Log("ChosenColor = Yellow");
			audio.Stop();
			audio.PlayOneShot(impact1);
		}	
		
		if(GUI.Button(new Rect(w/2.24f,40,80,50),btnTexturePurple, GUI.skin.label))
		{
			ChangeTexture(4);
			if(deger == 0)
                PlayerPrefs.SetInt("ChosenColor", ChosenColor = 4);
			if(deger == 1)
                PlayerPrefs.SetInt("jantRenk", jantRenk = 4);
			Debug.Log("ChosenColor = Purple");
			audio.Stop();
			audio.PlayOneShot(impact1);
		}		
		
		if(GUI.Button(new Rect(w/1.97f,40,80,50),btnTextureTeal, GUI.skin.label))
		{
			ChangeTexture(5);
			if(deger == 0)
                PlayerPrefs.SetInt("ChosenColor", ChosenColor = 5);
			if(deger == 1)
                PlayerPrefs.SetInt("jantRenk", jantRenk = 5);
			Debug.Log("ChosenColor = Teal");
			audio.Stop();
			audio.PlayOneShot(impact1);
		}		
		
		if(GUI.Button(new Rect(w/1.76f,40,80,50),btnTextureGray, GUI.skin.label))
		{
			ChangeTexture(6);
			if(deger == 0)
                PlayerPrefs.SetInt("ChosenColor", ChosenColor = 6);
			if(deger == 1)
                PlayerPrefs.SetInt("jantRenk", jantRenk = 6);
			Debug.Log("ChosenColor = Gray");
			audio.Stop();
			audio.PlayOneShot(impact1);
		}			
		
		if(GUI.Button(new Rect(w/1.58f,40,80,50),btnTextureWhite, GUI.skin.label))
		{
			ChangeTexture(7);
			if(deger == 0)
                PlayerPrefs.SetInt("ChosenColor", ChosenColor = 7);
			if(deger == 1)
                PlayerPrefs.SetInt("jantRenk", jantRenk = 7);
			Debug.Log("ChosenColor = White");
			audio.Stop();
			audio.PlayOneShot(impact1);
		}
		
		//jant renkleri

        
		if(GUI.Button(new Rect((w / 4.6f), 130, 100,70), jantBtnTexture03, GUI.skin.label))
		{
			// Switches to wheel mode, so later color clicks recolor the wheels and write
			// "jantRenk". The current jantRenk is saved again unchanged.
			PlayerPrefs.SetInt("jantRenk", jantRenk);
			deger =1;
		}

       
		if(GUI.Button(new Rect((w / 6.5f), 130, 100,70), jantBtnTexture04, GUI.skin.label))
		{
			// Switches back to body mode and saves the current ChosenColor again unchanged.
			PlayerPrefs.SetInt("ChosenColor", ChosenColor);
			deger =0;
		}
		
		//desenler	
		
		if(GUI.Button(new Rect((w / 3.1f), 130, 100,70), decalBtnTexture01, GUI.skin.label))
		{	
			// Decal buttons share the x fractions of the third to seventh color buttons but sit in
			// the y = 130 row. Each one repeats the matching Start block for its set, plays
			// impact2 and saves the set.
			Debug.Log("Chose Decal 01");
			decal01.SetActiveRecursively(true);
			decal02.SetActiveRecursively(false);
			decal03.SetActiveRecursively(false);
			decal04.SetActiveRecursively(false);
			decal05.SetActiveRecursively(false);

            			decal06.SetActiveRecursively(true);
			decal07.SetActiveRecursively(false);
			decal08.SetActiveRecursively(false);
			decal09.SetActiveRecursively(false);
			decal10.SetActiveRecursively(false);

            			decal11.SetActiveRecursively(true);
			decal12.SetActiveRecursively(false);
			decal13.SetActiveRecursively(false);
			decal14.SetActiveRecursively(false);
			decal15.SetActiveRecursively(false);

            			audio.Stop();
			audio.PlayOneShot(impact2);
			// Stored after the objects are switched, so the next Start restores this set through
			// its savedDecal == 1 block.
			savedDecal = 1;
			PlayerPrefs.SetInt("savedDecal", savedDecal);
		}
		if(GUI.Button(new Rect((w / 2.6f), 130, 100,70), decalBtnTexture02, GUI.skin.label))
		{			
            Debug.Log("Chose Decal 02");
			decal01.SetActiveRecursively(false);
			decal02.SetActiveRecursively(true);
			decal03.SetActiveRecursively(false);
			decal04.SetActiveRecursively(false);
			decal05.SetActiveRecursively(false);

            			decal06.SetActiveRecursively(false);
			decal07.SetActiveRecursively(true);
			decal08.SetActiveRecursively(false);
			decal09.SetActiveRecursively(false);
			decal10.SetActiveRecursively(false);

            decal11.SetActiveRecursively(false);
			decal12.SetActiveRecursively(true);
			decal13.SetActiveRecursively(false);
			decal14.SetActiveRecursively(false);
			decal15.SetActiveRecursively(false);

            			audio.Stop();
			audio.PlayOneShot(impact2);
			savedDecal = 2;
			PlayerPrefs.SetInt("savedDecal", savedDecal);
		}
		if(GUI.Button(new Rect((w / 2.24f), 130, 100,70), decalBtnTexture03, GUI.skin.label))
		{	
            Debug.Log("Chose Decal 03");
			decal01.SetActiveRecursively(false);
			decal02.SetActiveRecursively(false);
			decal03.SetActiveRecursively(true);
			decal04.SetActiveRecursively(false);
			decal05.SetActiveRecursively(false);

             			decal06.SetActiveRecursively(false);
			decal07.SetActiveRecursively(false);
			decal08.SetActiveRecursively(true);
			decal09.SetActiveRecursively(false);
			decal10.SetActiveRecursively(false);

             			decal11.SetActiveRecursively(false);
			decal12.SetActiveRecursively(false);
			decal13.SetActiveRecursively(true);
			decal14.SetActiveRecursively(false);
			decal15.SetActiveRecursively(false);

            			audio.Stop();
			audio.PlayOneShot(impact2);
			savedDecal = 3;
			PlayerPrefs.SetInt("savedDecal", savedDecal);
		}
		
		if(GUI.Button(new Rect((w / 1.97f), 130, 100,70), decalBtnTexture04, GUI.skin.label))
		{			
            Debug.Log("Chose Decal 04");
			decal01.SetActiveRecursively(false);
			decal02.SetActiveRecursively(false);
			decal03.SetActiveRecursively(false);
			decal04.SetActiveRecursively(true);
			decal05.SetActiveRecursively(false);

             			decal06.SetActiveRecursively(false);
			decal07.SetActiveRecursively(false);
			decal08.SetActiveRecursively(false);
			decal09.SetActiveRecursively(true);
			decal10.SetActiveRecursively(false);

             			decal11.SetActiveRecursively(false);
			decal12.SetActiveRecursively(false);
			decal13.SetActiveRecursively(false);
			decal14.SetActiveRecursively(true);
			decal15.SetActiveRecursively(false);

            			audio.Stop();
			audio.PlayOneShot(impact2);
			savedDecal = 4;
			PlayerPrefs.SetInt("savedDecal", savedDecal);
		}
		
		if(GUI.Button(new Rect((w / 1.76f), 130, 100,70), decalBtnTexture05, GUI.skin.label))
		{	
            Debug.Log("Chose Decal 05");
			decal01.SetActiveRecursively(false);
			decal02.SetActiveRecursively(false);
			decal03.SetActiveRecursively(false);
			decal04.SetActiveRecursively(false);
			decal05.SetActiveRecursively(true);

            			decal06.SetActiveRecursively(false);
			decal07.SetActiveRecursively(false);
			decal08.SetActiveRecursively(false);
			decal09.SetActiveRecursively(false);
			decal10.SetActiveRecursively(true);

            			decal11.SetActiveRecursively(false);
			decal12.SetActiveRecursively(false);
			decal13.SetActiveRecursively(false);
			decal14.SetActiveRecursively(false);
			decal15.SetActiveRecursively(true);

            audio.Stop();
			audio.PlayOneShot(impact2);
			savedDecal = 5;
			PlayerPrefs.SetInt("savedDecal", savedDecal);
		}
	}
	
	/// <summary>
	/// Writes textures[colors] into the shared material of each renderer in the group chosen by
	/// deger. sharedMaterial is the material itself rather than a per-renderer copy, so every
	/// object using that material changes too. With ExecuteInEditMode, this can also happen outside
	/// Play mode.
	/// </summary>
	public void ChangeTexture(int colors)
	{
		// An index at or past textures.Length returns before any renderer changes; for example,
		// with eight textures, index 8 changes nothing.
		if(deger == 0)
		{
			if(colors >= textures.Length)
			return;		
			
			vehicle01.renderer.sharedMaterial.mainTexture = textures[colors];
			vehicle02.renderer.sharedMaterial.mainTexture = textures[colors];
			vehicle03.renderer.sharedMaterial.mainTexture = textures[colors];
			vehicle04.renderer.sharedMaterial.mainTexture = textures[colors];
		}
		
		// Only one of the two blocks can run, because deger is tested for 0 and for 1 with no
		// change in between.
		if(deger == 1)
		{
			if(colors >= textures.Length)
			return;		
			
			jantRenk01.renderer.sharedMaterial.mainTexture = textures[colors];
			jantRenk02.renderer.sharedMaterial.mainTexture = textures[colors];
			jantRenk03.renderer.sharedMaterial.mainTexture = textures[colors];
			jantRenk04.renderer.sharedMaterial.mainTexture = textures[colors];
			jantRenk05.renderer.sharedMaterial.mainTexture = textures[colors];
		}		
		
	}	
	
}
