/*
 * Names the four corners of a rectangle with fixed indices 0–3.
 */
using UnityEngine;

namespace mset {
public enum Corner {
	
	TopLeft=0,
	TopRight=1,
	BottomLeft=2,
	BottomRight=3,
	
}


	
	
}
