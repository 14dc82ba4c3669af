/*
 * Plays a scripted intro once. Start places the camera and arms p, and the first Update starts the
 * copter and plane animations plus the timeline coroutine, then moves p to 2 so it never restarts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cutscene : MonoBehaviour {
	public int p=0;
	public Transform plane;
	public GameObject copter;
	public Transform cam;
	public Transform pott;
	public Transform e1;
	public Transform e2;
	public Transform h2;
	public Transform h;
	public Transform d;
	public Transform dd;
	public Transform d1;
	public Transform d2;
	

/// <summary>
/// Steps run at about 2.8, 5.8, 6.8, 7.8 and 8.3 seconds after the coroutine starts.
/// </summary>
public IEnumerator timeline () {
	yield return new WaitForSeconds(2.8f);
	// Parenting d1 and d2 makes them follow the plane's animation from here on.
	d1.parent=plane;
	d2.parent=plane;
	cam.animation.Play("c1");
	Instantiate(e1, 	pott.transform.position,  Quaternion.Euler(0,0,0));
	Instantiate(e2,	pott.transform.position,	Quaternion.Euler(0,0,0));
		yield return new WaitForSeconds(2);
	
	yield return new WaitForSeconds(1);
	dd.animation.Play("d");
	// Slowing the jump to 0.7 speed stretches it before the queued idle clip plays.
	d.animation["Allosaurus_Jump"].speed=0.7f;
	d.animation.CrossFade("Allosaurus_Jump");
	d.animation.CrossFadeQueued("Allosaurus_IdleAggressive");
	yield return new WaitForSeconds(1);
	Instantiate(e1, 	copter.transform.position,  Quaternion.Euler(0,0,0));
	Instantiate(e2,	copter.transform.position,	Quaternion.Euler(0,0,0));
	copter.animation.Play("copter2");
	yield return new WaitForSeconds(1);
	// The copter is destroyed one second after its final clip starts.
	Destroy(copter);
	
	yield return new WaitForSeconds(0.5f);
	h2.active=true;
	cam.transform.animation.Play("c2");

	}

public void Start () {
	cam.transform.localPosition=new Vector3(-9,-10,-2.5f);
	cam.transform.localRotation=Quaternion.Euler(0,290,0);
	p=1;
	
	}

	public void Update () {
		if(p==1)
		{
			copter.animation.Play("copter");
			plane.animation.Play("plane");
			StartCoroutine(timeline());
			p=2;
		}
	}
}
