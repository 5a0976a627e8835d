using UnityEngine;

public class CzapkaPreferencje {
	
	public float pos_x;
	public float pos_y;
	

	/// <summary>
	/// Scale defaults to 1 so a hat without settings keeps its size.
	/// </summary>
	public float scale_x = 1; 
	public float scale_y = 1;

	public bool hideEars; // chowa nam uszka, lub mają za dużo miejsca u góry

	public CzapkaPreferencje(float posx = 0, float posy = 0, float scalex=1, float scaley=1, bool hideears=false){
		pos_x = posx;
		pos_y = posy;
		scale_x = scalex;
		scale_y = scaley;
		hideEars = hideears;
	}
}
