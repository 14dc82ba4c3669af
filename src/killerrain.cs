/*
 * Retires terrain pieces that the player has passed by more than 420 units, or all pieces on
 * reset, keeping mult.tn in step.
 */
using UnityEngine;

[System.Serializable]
public class killerrain : MonoBehaviour
{
	public Transform player;
	public bool once;
	public bool o;
	
	public virtual void Start()
	{
		o=false;
	}
	
	public virtual void Update()
	{
		if(start.pos==0)
			once=false;
		
			 // A piece at z 0 is deactivated rather than destroyed, and once stops it from being
			 // counted again until start.pos returns to 0.
			 if( (transform.position.z+420) < (player.transform.position.z))
				if(transform.position.z==0 && !once)
				{
					mult.tn--;
					once=true;
					gameObject.active=false;					
				}
			if( start.pos==0 || (transform.position.z+420) < (player.transform.position.z) )
			if (transform.position.z > 0)
			{
				mult.tn--;
				Destroy (gameObject);
			}
		
		
		if(start.pos==0)
		if (transform.position.z > 0)
		{
			mult.tn=0;
			Destroy (gameObject);
		}
	}
}
