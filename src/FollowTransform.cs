/*
 * Copies the selected axes of a source transform's world position and Euler rotation onto this
 * object every frame, leaving other axes unchanged; the source falls back to the main camera.
 */
using UnityEngine;

[AddComponentMenu("Framework/Follow Transform")]
public class FollowTransform : MonoBehaviour
{
	[ SerializeField ] Transform _source;
	[ SerializeField ] Vector3Mask _positionMask;
	[ SerializeField ] Vector3Mask _rotationMask;
	
	void Awake()
	{
		if ( _source == null )
		{
			_source = Camera.main.transform;
		}
	}

	/// <summary>
	/// LateUpdate runs after every Update, so the source's movement for this frame is already
	/// applied.
	/// </summary>
	void LateUpdate()
	{
		if ( _positionMask.HasAny )
		{
			Vector3 position = transform.position;

			if ( _positionMask.X ) position.x = _source.position.x;
			if ( _positionMask.Y ) position.y = _source.position.y;
			if ( _positionMask.Z ) position.z = _source.position.z;
			
			transform.position = position;
		}
		if ( _rotationMask.HasAny )
		{
			Vector3 eulerAngles = transform.eulerAngles;
			
			if ( _rotationMask.X ) eulerAngles.x = _source.eulerAngles.x;
			if ( _rotationMask.Y ) eulerAngles.y = _source.eulerAngles.y;
			if ( _rotationMask.Z ) eulerAngles.z = _source.eulerAngles.z;

			transform.eulerAngles = eulerAngles;
		}
	}
	
	[System.Serializable]
	class Vector3Mask
	{
		public bool X;
		public bool Y;
		public bool Z;
		
		/// <summary>
		/// Lets LateUpdate skip reading and writing the transform when no axis is selected.
		/// </summary>
		public bool HasAny { get { return X || Y || Z; } }
	}
}
