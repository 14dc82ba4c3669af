/*
 * Sets the spin rate to 360 degrees per second and spins only while the object's z is positive.
 */
using UnityEngine;

[System.Serializable]
public class coinrotation : MonoBehaviour
{
	public float rotSpeed;
	
	public virtual void Start()
	{
		rotSpeed = 360;
	}
	
	public virtual void Update()
	{
		if(transform.position.z>0)
			transform.Rotate(0,rotSpeed*Time.deltaTime,0);
	}
}
