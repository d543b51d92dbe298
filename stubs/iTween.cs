// Stand-in for the iTween asset: each tween jumps to its end state.
using UnityEngine;

public class iTween {
	public static void ScaleTo(GameObject _target, Vector3 _scale, float _time)
	{
		_target.transform.localScale = _scale;
	}

	// Ends at the scale the object already has.
	public static void ScaleFrom(GameObject _target, Vector3 _scale, float _time) { }
}
