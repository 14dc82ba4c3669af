/*
 * A projectile that flies forward until it hits something, then stops, hides itself and spawns
 * effects, and it always self-destructs two seconds after spawning. On hitting an "ob" or "att"
 * object it updates a lane counter in obstacle and destroys that object.
 */
using UnityEngine;

[System.Serializable]
public class bullet : MonoBehaviour {
	public Transform e;
	public Transform e1;
	
	public Transform m;
	public Transform v;
	public Transform b;
	public Transform n;
	
	public bool hit;
	public int s=70;
	public AudioClip d;
	
	public void Start () {
		hit = false;
		// Destruction is scheduled at spawn, so a bullet that stops still vanishes two seconds
		// after spawning.
		Destroy(this.gameObject,2);
		}
		
	public void OnTriggerEnter(Collider other){
		if(other.transform.name.StartsWith("ob")){
			this.transform.renderer.enabled=false;
			// Zeroing the speed halts the Update translation even before hit is set.
			s=0;
			b.active=false;
			n.active=false;
			v.active=false;
			hit=true;
			Instantiate(e, 	this.transform.position,  Quaternion.Euler(0,0,0));
			Instantiate(e1,this.transform.position,  Quaternion.Euler(0,0,0));
			
			// Lanes are chosen by exact x position: 3.5, -3.5, or any other value.
			if(other.transform.position.x==3.5f)
			obstacle.rno--;
			else if(other.transform.position.x==-3.5f)
			obstacle.lno--;
			else
			obstacle.ono--;
			Destroy(other.gameObject);
		}
		else if(other.transform.name.StartsWith("att")){
			this.audio.PlayOneShot(d);
			this.transform.renderer.enabled=false;
			b.active=false;
			n.active=false;
			v.active=false;
			s=0;
			Instantiate(e, 	this.transform.position,  Quaternion.Euler(0,0,0));
			// The m prefab appears 3 units ahead of the bullet on z.
			Instantiate(m, new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z+3), Quaternion.Euler(0,0,0));
			if(other.transform.position.x==3.5f)
			obstacle.rno--;
			else if(other.transform.position.x==-3.5f)
			obstacle.lno--;
			else
			obstacle.ono--;
			Destroy(other.gameObject);
			}
			


		}

	public void Update () {
		if(!hit)
		this.transform.Translate(Vector3.forward*Time.deltaTime*s);
	}
}
