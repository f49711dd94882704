/*
 * Each frame, keeps this object at a fixed offset from the target and turns it to face it.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraControl : MonoBehaviour
{
	public Transform target;
	public int distance = -10;
	public int lift = 8;
	
	public virtual void Update()
	{
		transform.position = target.position + new Vector3(0, lift, distance);
		transform.LookAt(target);
	}
}
