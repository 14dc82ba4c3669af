/*
 * Destroys an obstacle once the player is more than 5 units past it, or on reset, and decrements
 * the obstacle counter that matches its x position.
 */
using UnityEngine;

[System.Serializable]
public class killob : MonoBehaviour
{
	public Transform player;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if(start.pos==0 || (transform.position.z+5) < (player.transform.position.z) )
			{
			if(transform.position.x == 3.5f)
				obstacle.rno--;
			else if(transform.position.x == -3.5f)
				obstacle.lno--;
			else
				obstacle.ono--;
			Destroy(this.gameObject);
			}
	}
}
