/*
 * Plain data holder for a 2D position and scale; the constructor defaults give position 0,0 and
 * scale 1,1.
 */
using UnityEngine;

public class FryzuraPreferencje {
	
	public float pos_x;
	public float pos_y;
	

	public float scale_x = 1; 
	public float scale_y = 1;

	public FryzuraPreferencje(float posx = 0, float posy = 0, float scalex=1, float scaley=1){
		pos_x = posx;
		pos_y = posy;
		scale_x = scalex;
		scale_y = scaley;

	}
}
