/*
 * Handles each trigger the runner touches, choosing what to do from the other collider's name.
 * Lethal hits set start.pos to 2 at once, play the death animation and set start.npos to 2 after a
 * delay. Other triggers reset obstacle placement, lift the player, or move it into and out of
 * water. jumpObject is the shared helper that slides a transform between two points.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class killplayer : MonoBehaviour
{
	public Transform eric;
	public Transform player;
	public Transform soldier;
	public Transform cam;
	public Transform splash;
	public Transform m;
	public AudioClip j;
	public AudioClip s;
	public AudioClip d;
	public AudioClip dd;
	public AudioClip b;
	
	public virtual void Start()
	{
	}
	
	
	/// <summary>
	/// Each frame i grows by Time.deltaTime/time, so the position reaches endPos after about time
	/// seconds; Vector3.Lerp clamps any overshoot of i past 1.
	/// </summary>
	public virtual IEnumerator jumpObject( Transform thisTransform,  Vector3 startPos,  Vector3 endPos,  float time)
	{
		float i = 0f;
		 float rate= 1f/time;
		while(i < 1.0f)
		{
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}
	
	/// <summary>
	/// Unity runs this as a coroutine, so each yield delays the later steps without blocking the
	/// game.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider o)
	{
		if(o.transform.name=="bover")
		{
			// The player moves to x 0 and y 0, 5 units ahead, over 0.8 s while the jump animation
			// plays.
			StartCoroutine ( jumpObject(player, player.transform.position, new Vector3(0,0,player.transform.position.z+5), 0.8f));
			eric.transform.animation["edge jump up"].speed=0.9f;
			eric.transform.animation.CrossFade("edge jump up");
			eric.transform.animation.CrossFadeQueued("run B");
			
			
			
			// After one second the obstacle counters are cleared and the next gap is set 40 units
			// ahead of the player.
			yield return new WaitForSeconds(1);
			gesturedetection2.p=0;
			obstacle.ono=0;
			obstacle.lno=0;
			obstacle.rno=0;
			obstacle.gap = (int)(player.transform.position.z+40);
		}
		// Any ob name kills the player; obw names also sink the character 1 unit and play a second
		// sound before setting npos.
		if(o.transform.name.StartsWith("ob"))
		{
			audio.PlayOneShot(j);
			audio.PlayOneShot(s);
			// Disabling the collider stops this obstacle from triggering again.
			o.transform.collider.enabled=false;
			start.pos=2;
			eric.transform.animation.CrossFade("death");
			
			if(o.transform.name.StartsWith("obw"))
			{
				
				yield return new WaitForSeconds(0.5f);
				audio.PlayOneShot(b);
			
			StartCoroutine( jumpObject(eric, eric.transform.position, new Vector3(eric.transform.position.x, eric.transform.position.y-1,eric.transform.position.z), 1));
			
			yield return new WaitForSeconds(1);
			
				start.npos=2;
			}
			else
			{
				
				yield return new WaitForSeconds(1);
			
				start.npos=2;
			}
		}
		
			
		else if(o.transform.name.StartsWith("att"))
		{
			// During either attack animation the attacker is destroyed, m spawns 3 units ahead and
			// the counter for its x position is decremented; otherwise the player dies.
			if(eric.transform.animation.IsPlaying("attack 4") || eric.transform.animation.IsPlaying("attack 5") )
		{
				audio.PlayOneShot(dd);
			Instantiate(m,new Vector3(transform.position.x,transform.position.y,transform.position.z+3),Quaternion.Euler(0,0,0));
			if(o.transform.position.x == 3.5f)
				obstacle.rno--;
			else if(o.transform.position.x == -3.5f)
				obstacle.lno--;
			else
				obstacle.ono--;
			Destroy(o.gameObject);
		}
		else
		{
			audio.PlayOneShot(dd);
			audio.PlayOneShot(s);
			o.transform.collider.enabled=false;
			start.pos=2;
			eric.transform.animation.CrossFade("death");
			o.animation.CrossFade("attack");
			o.animation.CrossFadeQueued("idle");
			
			yield return new WaitForSeconds(1);
			// The death clip d loops until Update sees start.pos back at 0.
			audio.loop=true;
			audio.clip=d;
			audio.Play();
			
			start.npos=2;
		}
		}
		else if(o.transform.name=="deleteob")
			obstacle.ono=50;
		else if(o.transform.name=="delwater")
		{
			Debug.Log("other ");
			obstacle.wn=50;
		}
		else if(o.transform.name=="createob")
		{
			obstacle.ono=0;
			obstacle.lno=0;
			obstacle.rno=0;
			// createob restarts obstacle placement like bover, but 50 units ahead.
			obstacle.gap=(int)(player.transform.position.z+50);
		}
		else if(o.transform.name=="up")
		{
			
			eric.transform.animation["edge jump up"].speed=0.7f;
			eric.transform.animation.CrossFade("edge jump up");
			eric.transform.animation.CrossFadeQueued("run B");
			// up lifts the player to y 3.9 and 7 units forward over one second.
			StartCoroutine( jumpObject(player, player.transform.position, new Vector3(0,3.9f,player.transform.position.z+7), 1));
			start.speed=12;
		}
		else if(o.transform.name=="win")
		{
			// win enters water: the camera lowers, start.water is set, swimming follows the jump
			// and the splash is shown.
			cam.animation.Play("camdown");
			start.water=true;
			eric.transform.animation["edge jump up"].speed=0.7f;
			eric.transform.animation.CrossFade("edge jump up");
			eric.transform.animation.CrossFadeQueued("swim");
			start.speed=12;
			splash.active=true;
			yield return new WaitForSeconds(1);
			audio.PlayOneShot(b);
			
		}
		else if(o.transform.name=="wout")
		{
			cam.animation.Play("camup");
			start.water=false;
			eric.transform.animation["edge jump up"].speed=1;
			eric.transform.animation.CrossFade("edge jump up");
			eric.transform.animation.CrossFadeQueued("run B");
			splash.active=false;
		}
		else if(o.transform.name=="down")
		{
			start.pos=2;
			// down drops the character 5 units while it dies.
			StartCoroutine( jumpObject(eric, eric.transform.position, new Vector3(eric.transform.position.x+1, eric.transform.position.y-5,eric.transform.position.z), 1));
			eric.transform.animation.CrossFade("death");
			
			yield return new WaitForSeconds(1);
			
				start.npos=2;
		}
		else if(o.transform.name.StartsWith("grenade"))
		{
			o.animation.Play("grenade");
			grenade.n+=3;
			grenade.c=1;
		
		}
	}
	
		
	public virtual void Update()
	{
	if(start.pos==0)
		audio.loop=false;
	}
	
	
}
