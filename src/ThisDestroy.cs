/*
 * Destroys this object time seconds after it starts, then disables the script.
 */
using UnityEngine;

[System.Serializable]
public class ThisDestroy : MonoBehaviour
{
	public float time=1;
	
	public virtual void Start()
	{
		Destroy(gameObject, time);
		enabled = false;
	}
	
	public virtual void Update()
	{
	}
}
