/*
 * Raises this particle system's start speed one unit at a time until it is at most offset below
 * its parent's, leaving it unchanged if it is already faster.
 */
using UnityEngine;

[System.Serializable]
public class ShotSpeedSync : MonoBehaviour
{	
	public int offset=10;
	
	private ParticleSystem parentParticle;
	
	public virtual void Start()
	{
		parentParticle = transform.parent.particleSystem;
		
		float parentValue = parentParticle.startSpeed;
		float myValue	  = particleSystem.startSpeed;
		
		// Already above the parent
		if(parentValue < myValue) return;
		
		float delta = parentValue - myValue;
		
		// With parent 30, own 12 and offset 10, the loop stops at 20.
		if(delta - offset > 0)
			for(;delta - offset > 0; delta = parentValue - myValue)
				myValue += 1.0f;

		particleSystem.startSpeed = myValue;
		
	}
}
