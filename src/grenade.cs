/*
 * Controls a limited grenade supply of three, kept in static fields shared by all instances. The
 * supply resets when start.pos is 0, and the icon and count hide while start.water is set. A touch
 * that begins on the object named "grenade" spends one, plays the fire animation and spawns the
 * projectile after a short delay.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class grenade : MonoBehaviour {
private Ray ray;
public RaycastHit hit;
[System.NonSerialized]
 public static int c=0;
public Transform eric;
public Transform e;
[System.NonSerialized]
public static int n=3;
public TextMesh t;
public bool once;

public IEnumerator fire () {
	// The delay lets the fire animation start before the projectile appears 2 units above and 1
	// ahead of eric.
	yield return new WaitForSeconds(0.3f);
	Transform r=Instantiate(	e,
		 new Vector3(eric.transform.position. x,eric.transform.position. y+2,eric.transform.position. z+1),
		  Quaternion.Euler(0,0,0))as Transform;
	
	r.active = true;

}

	public void Update () {
	if(start.pos==0)
	{
	once=true;

	// c marks that the count text still has to be shown once play begins.
	c=1;
	t.text="";
	n=3;
	}
	// once toggles so the hide and show steps each run only on a change of start.water.
	if(start.water && once==true)
	{
	this.transform.renderer.enabled=false;
	 t.text="";
	 once=false;
	}
	if(!start.water && !once)
	{
	this.transform.renderer.enabled=true;
	t.text=""+n;
	once=true;
	}
	
	if(c==1 && start.pos==1)
	{
	t.text=""+n;
	c=0;
	}
	
		if(Input.touchCount==1 && n>0 && !start.water)
		{
		ray = UnityEngine.Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
	if(Physics.Raycast(ray,out hit))
	if(hit.transform.name=="grenade")
      if (Input.GetTouch(0).phase == TouchPhase.Began)
     if((start.pos==1)||(start.npos==97))
     if(!eric.transform.animation.IsPlaying("thok")){
     	n=n-1;
      t.text=""+n;
      StartCoroutine(fire());
    	eric.transform.animation.CrossFade("gun fire");
   	 eric.transform.animation.CrossFadeQueued("run B");

		}
		}
	}
}
