/*
 * Keeps one shared list of screen rectangles and reports whether a point lies inside any of them.
 */
using UnityEngine;
using System.Collections.Generic;

public class classs : MonoBehaviour {

	public static List<Rect> GUIRects = new List<Rect>();
	
	public static bool inRect(Vector2 stel)
	{
		bool retVal = false;
		if (GUIRects != null)
		{
			foreach (Rect r in GUIRects)
			{
				// The point's y is flipped with Screen.height to match the rects' top-down y, and
				// points on an edge count as inside.
				if (stel.x >= r.x && 
				    stel.x <= r.x + r.width &&
				    Screen.height - stel.y >= r.y &&
				    Screen.height - stel.y <= r.y + r.height)
				{
					retVal = true;
					break;
				}
			}
		
	}
		
	return retVal;
	}
	
}
