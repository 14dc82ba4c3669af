/*
 * Spins the coin each frame; when Bip01 Pelvis enters its trigger, it plays a sound, increments
 * start.coinno and updates the label.
 */
using UnityEngine;

[System.Serializable]
public class coinpick : MonoBehaviour
{
	public TextMesh coin;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		transform.Rotate(0,320*Time.deltaTime,0);
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if(other.transform.name=="Bip01 Pelvis")
		{
			audio.volume=0.6f;
		    audio.Play();
			start.coinno++;
			coin.text="coin : " + start.coinno;
			// Hiding the coin and disabling its collider keep the object but stop a second pickup.
			gameObject.renderer.enabled=false;
			transform.collider.enabled=false;
		}
	}
}
