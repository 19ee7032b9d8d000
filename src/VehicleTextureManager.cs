/*
 * Shows nine color buttons that retexture one vehicle renderer and save the chosen index under the
 * "ChosenColor" key, plus a button that loads the "WorldScene" level. Start reads the stored index
 * back and applies it through ChangeTexture.
 */
using UnityEngine;

[ExecuteInEditMode]
[System.Serializable]
public class VehicleTextureManager : MonoBehaviour
{
		
	public Renderer vehicle01;
	public Texture2D[] textures;
	
	/// <summary>
	/// Restored from the "ChosenColor" key, which reads as 0 when never saved, so a first run shows
	/// textures[0]. Stored values outside 0–8 apply no texture.
	/// </summary>
	public int ChosenColor;
	
	public Texture btnTextureGreen;
	public Texture btnTextureBlue;
	public Texture btnTextureRed;
	public Texture btnTextureYellow;
	public Texture btnTextureHotPink;
	public Texture btnTexturePurple;
	public Texture btnTextureGray;
	public Texture btnTextureTeal;
	public Texture btnTextureWhite;
	
	void Start()
	{		
		
		ChosenColor = PlayerPrefs.GetInt("ChosenColor");
			
		if(ChosenColor == 0)
			ChangeTexture(0);
		if(ChosenColor == 1)
			ChangeTexture(1);
		if(ChosenColor == 2)
			ChangeTexture(2);
		if(ChosenColor == 3)
			ChangeTexture(3);	
		if(ChosenColor == 4)
			ChangeTexture(4);	
		if(ChosenColor == 5)
			ChangeTexture(5);	
		if(ChosenColor == 6)
			ChangeTexture(6);	
		if(ChosenColor == 7)
			ChangeTexture(7);
		if(ChosenColor == 8)
			ChangeTexture(8);
	}


	/// <summary>
	/// Buttons are laid out in fixed screen pixels, 80 apart starting at x = 10. The ninth, hot
	/// pink, starts at 10 + 640 = 650.
	/// </summary>
	void OnGUI()
	{
		if(GUI.Button(new Rect(10,40,64,32),btnTextureBlue))
		{
			ChangeTexture(0);
			// Only the texture and the stored preference change here; the ChosenColor field keeps
			// the value read in Start.
			PlayerPrefs.SetInt("ChosenColor", 0);
			Debug.Log("ChosenColor = Blue");
		}
		
		if(GUI.Button(new Rect(10+80,40,64,32),btnTextureRed))
		{
			ChangeTexture(1);
			PlayerPrefs.SetInt("ChosenColor", 1);
			Debug.Log("ChosenColor = Red");
		}
		
		if(GUI.Button(new Rect(10+160,40,64,32),btnTextureGreen))
		{
			ChangeTexture(2);
			PlayerPrefs.SetInt("ChosenColor", 2);
			Debug.Log("ChosenColor = Green");
		}	
		
		if(GUI.Button(new Rect(10+240,40,64,32),btnTextureYellow))
		{
			ChangeTexture(3);
			PlayerPrefs.SetInt("ChosenColor", 3);
			Debug.Log("ChosenColor = Yellow");
		}	
		
		if(GUI.Button(new Rect(10+320,40,64,32),btnTexturePurple))
		{
			ChangeTexture(4);
			PlayerPrefs.SetInt("ChosenColor", 4);
			Debug.Log("ChosenColor = Purple");
		}		
		
		if(GUI.Button(new Rect(10+400,40,64,32),btnTextureTeal))
		{
			ChangeTexture(5);
			PlayerPrefs.SetInt("ChosenColor", 5);
			Debug.Log("ChosenColor = Teal");
		}		
		
		if(GUI.Button(new Rect(10+480,40,64,32),btnTextureGray))
		{
			ChangeTexture(6);
			PlayerPrefs.SetInt("ChosenColor", 6);
			Debug.Log("ChosenColor = Gray");
		}			
		
		if(GUI.Button(new Rect(10+560,40,64,32),btnTextureWhite))
		{
			ChangeTexture(7);
			PlayerPrefs.SetInt("ChosenColor", 7);
			Debug.Log("ChosenColor = White");
		}		
		
		if(GUI.Button(new Rect(10+640,40,64,32),btnTextureHotPink))
		{
			ChangeTexture(8);
			PlayerPrefs.SetInt("ChosenColor", 8);
			Debug.Log("ChosenColor = Hot Pink");
		}			
		
		if(GUI.Button(new Rect(10,90,120,40), "Load Game Level"))
		Application.LoadLevel("WorldScene");		
	}	
	
	/// <summary>
	/// Writes to the shared material, so every object using that material shows the new texture. An
	/// index at or past textures.Length returns with nothing changed.
	/// </summary>
	public void ChangeTexture(int colors)
	{
		if(colors >= textures.Length)
			return;
		
		vehicle01.renderer.sharedMaterial.mainTexture = textures[colors];
	}
}
