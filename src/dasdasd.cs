/*
 * Restores a saved color and wheel style at startup. It reads the "ChosenColor", "jantRenk" and
 * "jantDecal" keys and applies one texture to a body renderer and two wheel renderers together. It
 * then shows one of two sets of four wheel objects, or hides all eight. It draws no GUI of its
 * own.
 */
using UnityEngine;

[ExecuteInEditMode]
[System.Serializable]
public class dasdasd : MonoBehaviour
{
        
		public int ChosenColor;
	    public int jantDecal =1;
		public int jantRenk =1;
		public Texture2D[] textures;		
     
    	public Renderer vehicle04;
    	public Renderer jantRenk01;
		public Renderer jantRenk02;
    	
		public GameObject jant01;
		public GameObject jant02;
		public GameObject jant03;
		public GameObject jant04;
		public GameObject jant05;
		public GameObject jant06;
		public GameObject jant07;
		public GameObject jant08;	
	
	void Start()
	{
		ChosenColor = PlayerPrefs.GetInt("ChosenColor");
		jantRenk = PlayerPrefs.GetInt("jantRenk");
		jantDecal = PlayerPrefs.GetInt("jantDecal");
		// A texture is applied only when body and wheel color match. For example, ChosenColor = 3
		// with jantRenk = 3 gives all three renderers textures[3]. Values that differ, or that
		// fall outside 0–8, leave the materials as they are.
		if(ChosenColor == 0 && jantRenk == 0)
			ChangeTexture(0);
		if(ChosenColor == 1 && jantRenk == 1)
			ChangeTexture(1);
		if(ChosenColor == 2 && jantRenk == 2)
			ChangeTexture(2);
		if(ChosenColor == 3 && jantRenk == 3)
			ChangeTexture(3);

	    if(ChosenColor == 4 && jantRenk == 4)
			ChangeTexture(4);

		if(ChosenColor == 5 && jantRenk == 5)
			ChangeTexture(5);

		if(ChosenColor == 6 && jantRenk == 6)
			ChangeTexture(6);

		if(ChosenColor == 7 && jantRenk == 7)
			ChangeTexture(7);
	
		if(ChosenColor == 8 && jantRenk == 8)
			ChangeTexture(8);

		
		
		
		// Style 1 shows jant01–jant04 and style 2 shows jant05–jant08, while styles 3–5 hide all
		// eight. Any other value, including 0 for a missing key, leaves the wheel objects as the
		// scene set them.
		if(jantDecal == 1)
			{
					
				jant01.SetActiveRecursively(true);
				jant02.SetActiveRecursively(true);
				jant03.SetActiveRecursively(true);
				jant04.SetActiveRecursively(true);
				jant05.SetActiveRecursively(false);
				jant06.SetActiveRecursively(false);
				jant07.SetActiveRecursively(false);
				jant08.SetActiveRecursively(false);

			}
			
		if(jantDecal == 2)
			{		
								
				jant01.SetActiveRecursively(false);
				jant02.SetActiveRecursively(false);
				jant03.SetActiveRecursively(false);
				jant04.SetActiveRecursively(false);
				jant05.SetActiveRecursively(true);
				jant06.SetActiveRecursively(true);
				jant07.SetActiveRecursively(true);
				jant08.SetActiveRecursively(true);
			}
		
		if(jantDecal == 3)
		{					
				
			jant01.SetActiveRecursively(false);
			jant02.SetActiveRecursively(false);
			jant03.SetActiveRecursively(false);
			jant04.SetActiveRecursively(false);
			jant05.SetActiveRecursively(false);
			jant06.SetActiveRecursively(false);
			jant07.SetActiveRecursively(false);
			jant08.SetActiveRecursively(false);

		}	
		
		if(jantDecal == 4)
			{				
				
				jant01.SetActiveRecursively(false);
				jant02.SetActiveRecursively(false);
				jant03.SetActiveRecursively(false);
				jant04.SetActiveRecursively(false);
				jant05.SetActiveRecursively(false);
				jant06.SetActiveRecursively(false);
				jant07.SetActiveRecursively(false);
				jant08.SetActiveRecursively(false);

			}	
		
		if(jantDecal == 5)
			{					
				
				jant01.SetActiveRecursively(false);
				jant02.SetActiveRecursively(false);
				jant03.SetActiveRecursively(false);
				jant04.SetActiveRecursively(false);
				jant05.SetActiveRecursively(false);
				jant06.SetActiveRecursively(false);
				jant07.SetActiveRecursively(false);
				jant08.SetActiveRecursively(false);

			}
	}

	


	void OnGUI()
	{
		
	}
	
	/// <summary>
	/// Sets vehicle04 and both wheel renderers' shared materials to textures[colors], so every
	/// object using those materials changes. An index at or past textures.Length returns before any
	/// change.
	/// </summary>
	public void ChangeTexture(int colors)
	{
			
		if(colors >= textures.Length)
			return;		
		
		
		
			vehicle04.renderer.sharedMaterial.mainTexture = textures[colors];
		
		
			
			if(colors >= textures.Length)
				return;		
		
			jantRenk01.renderer.sharedMaterial.mainTexture = textures[colors];
			jantRenk02.renderer.sharedMaterial.mainTexture = textures[colors];

		
		
	}
	
}
