/*
 * Exposes this object's RectTransform, fetched on first access and cached after that.
 */
using UnityEngine;

[AddComponentMenu ("MiniMap/Marker Group")]
[RequireComponent (typeof (RectTransform))]
public class MarkerGroup : MonoBehaviour
{
	private RectTransform _rectTransform;

	public RectTransform MarkerGroupRect {
		get {
			if (!_rectTransform) {
				_rectTransform = GetComponent<RectTransform> ();
			}
			return _rectTransform;
		}
	}

}
