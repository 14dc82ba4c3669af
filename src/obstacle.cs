using UnityEngine;
using System.Collections;

/// <summary>
/// Spawns obstacles ahead of this object each frame while start.pos is 1, and separately on the
/// water track while start.water is true; spawn counters are static, so every instance shares them.
/// </summary>
public class obstacle : MonoBehaviour {
//these are the prefabs
public Transform o1;
public Transform o2;
public Transform o3;
public Transform o4;
public Transform o5;
public Transform o6;
public Transform o7;
public Transform o8;
public Transform o9;
public Transform o10;
public Transform o11;
public Transform o12;
public Transform o13;
public Transform o14;
public Transform o15;
public Transform o16;
public Transform o17;
public Transform o18;
public Transform o19;
public Transform o20;
public Transform o21;

public Transform w1;
public Transform w2;
public Transform w3;
//these are the positioning variables
public static int gap;//distance between obstacles
public int rgap;//for right track
public int rp;//randomly choose which prefab to instantiate
public int wgap;//for water track
public float x;//to store x coordinate of prefab
//the next 6 variables are for managing how prefabs are instantiated
public static int ono;//total no of prefabs on tracks
public static int rno;//count of prefabs on right track
public static int lno;//count of prefabs on left track

public static int wn;//count of prefabs on water track
public static int wl;//count of prefabs on left part of water track
public static int wr;//count of prefabs on right part of water track

public bool once;//to store whether water track is activated or not
public Transform r;//to store the prefab instantiated


//function for platform of type 2 to have a jumping action
public IEnumerator jumpObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time) {
    float i = 0.0f;
    float rate = 1.0f/time;
    // i can overshoot 1 on the last frame; Vector3.Lerp clamps it, so the object ends exactly at
    // endPos.
    while (i < 1.0f) {
        i += Time.deltaTime * rate;
        thisTransform.position = Vector3.Lerp(startPos, endPos, i);
        yield return null;
        }
}

public void Start () {
}

public void Update () {
/*the track infinitely regenerates and positions of prefabs are randomised 
 using their x, y, z coordinates as well as rotational coordinates
*/
    // Pos 0 and 2 both reset the counters, so spawning restarts from gap 150 each time play
    // returns to pos 1.
    if (start.pos==0){//for normal runtrack
        once=false;
        gap=150;
        ono=0;
        rno=0;
        lno=0;
    }
    
    if (start.pos==2){//for tire track
        once=false;
        gap=150;
        ono=0;
        rno=0;
        lno=0;
    }
    if(start.pos==1){
        // p==1 is taken as the player being on the right side; rno<1 allows at most one right-lane
        // spawn until rno is reset.
        if(gesturedetection2.p==1 && rno<1 && ono<10 ){//right track
            // The spawn z is 20 units beyond the current z plus start.speed, e.g. z 100 at speed
            // 10 gives 130; the int cast truncates the fraction.
            rgap=(int)(this.transform.position.z+start.speed+20);
            x=3.5f;
            // Bands are 10 wide each for o1 to o13 and 30 wide for o14 to o16, so o14 to o16 are
            // three times as likely as each of the others.
            rp=Random.Range(0,235);
            //instantiating obstacles in the right track
            if(rp<10)r=(Transform)Instantiate(o1, new Vector3 (x, this.transform.position.y, rgap),Quaternion.Euler(0, Random.Range(0,360), 0));
            else if (rp<20)r=(Transform)Instantiate(o2,new Vector3 (x, this.transform.position.y, rgap),Quaternion.Euler(0, Random.Range(0,360), 0));
            else if(rp<30)r=(Transform)Instantiate(o3,new Vector3 (x, this.transform.position.y, rgap),Quaternion.Euler(0,180*(Random.Range(0,2)),0));
            else if(rp<40)r=(Transform)Instantiate(o4,new Vector3 (x, this.transform.position.y, rgap),Quaternion.Euler(0, Random.Range(0,360), 0));
            else if(rp<50)r=(Transform)Instantiate(o5,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0,180,0));
            else if(rp<60)r=(Transform)Instantiate(o6,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0,180,0));
            else if(rp<70)r=(Transform)Instantiate(o7,new Vector3 (x, this.transform.position.y+2, rgap), Quaternion.Euler(0, Random.Range(0,360), 0));
            else if(rp<80)r=(Transform)Instantiate(o8,new Vector3 (x, this.transform.position.y+0.53f, rgap), Quaternion.Euler(0,0,0));
            else if(rp<90)r=(Transform)Instantiate(o9,new Vector3(x, this.transform.position.y, rgap), Quaternion.Euler(0,0,0));
            else if(rp<100)r=(Transform)Instantiate(o10,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0,180,0));
            else if(rp<110)r=(Transform)Instantiate(o11,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0,(Random.Range(0,2))*180,0));
            else if(rp<120)r=(Transform)Instantiate(o12,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0,90,0));
            else if(rp<130)r=(Transform)Instantiate(o13,new Vector3 (x, this.transform.position.y+0.5f, rgap), Quaternion.Euler(0,90,0));
            else if(rp<160)r=(Transform)Instantiate(o14,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0,0,0));
            else if(rp<190)r=(Transform)Instantiate(o15,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0,0,0));
            else if(rp<220)r=(Transform)Instantiate(o16,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0,0,0));
            else if(rp<225){//a maximum of 7 grenades can appear at a time on the track
                // When grenade.n is 7 or more nothing is spawned and r keeps the previous prefab.
                if(grenade.n<7)
                    r=(Transform)Instantiate(o17,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0,0,0));
                else
                    rno=rno-1;//if grenade is not instantiated, number of obstacles on the track decreases
            }
            else if(rp<235)r=(Transform)Instantiate(o21,new Vector3(x, this.transform.position.y,rgap+5),Quaternion.Euler(0,0,0));
            // Cancels the decrease of a skipped grenade, so the right lane tries again next frame.
            rno=rno+1;//right track count increases
        }
        
        // Mirrors the right lane at x = -3.5, except that the top band spawns o20 instead of o21.
        if(gesturedetection2.p==-1 && lno<1 && ono<10){//left track

            rgap=(int)(this.transform.position.z+start.speed+20);
            x=-3.5f;
            rp=Random.Range(0,235);
            //instantiating obstacles in the left track
            if(rp<10)r=(Transform)Instantiate(o1, new Vector3 (x, this.transform.position.y, rgap),Quaternion.Euler(0, Random.Range(0,360), 0));
            else if (rp<20)r=(Transform)Instantiate(o2,new Vector3 (x, this.transform.position.y, rgap),Quaternion.Euler(0, Random.Range(0,360), 0));
            else if(rp<30)r=(Transform)Instantiate(o3,new Vector3 (x, this.transform.position.y, rgap),Quaternion.Euler(0,180*(Random.Range(0,2)),0));
            else if(rp<40)r=(Transform)Instantiate(o4,new Vector3 (x, this.transform.position.y, rgap),Quaternion.Euler(0, Random.Range(0,360), 0));
            else if(rp<50)r=(Transform)Instantiate(o5,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0,180,0));
            else if(rp<60)r=(Transform)Instantiate(o6,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0,180,0));
            else if(rp<70)r=(Transform)Instantiate(o7,new Vector3 (x, this.transform.position.y+2, rgap), Quaternion.Euler(0, Random.Range(0,360), 0));
            else if(rp<80)r=(Transform)Instantiate(o8,new Vector3 (x, this.transform.position.y+0.53f, rgap), Quaternion.Euler(0,0,0));
            else if(rp<90)r=(Transform)Instantiate(o9,new Vector3(x, this.transform.position.y, rgap), Quaternion.Euler(0,0,0));
            else if(rp<100)r=(Transform)Instantiate(o10,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0,180,0));
            else if(rp<110)r=(Transform)Instantiate(o11,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0,(Random.Range(0,2))*180,0));
            else if(rp<120)r=(Transform)Instantiate(o12,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0,90,0));
            else if(rp<130)r=(Transform)Instantiate(o13,new Vector3 (x, this.transform.position.y+0.5f, rgap), Quaternion.Euler(0,90,0));
            else if(rp<160)r=(Transform)Instantiate(o14,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0,0,0));
            else if(rp<190)r=(Transform)Instantiate(o15,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0,0,0));
            else if(rp<220)r=(Transform)Instantiate(o16,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0,0,0));
            else if(rp<225){//a maximum of 7 grenades can appear at a time on the track
                if(grenade.n<7)
                    r=(Transform)Instantiate(o17,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0,0,0));
                else
                    lno=lno-1;//if grenade is not instantiated, number of obstacles on the track decreases

            }
            else if(rp<235)r=(Transform)Instantiate(o20,new Vector3(x, this.transform.position.y,rgap+5),Quaternion.Euler(0,0,0));
            lno=lno+1;//left track count increases
        }
            
        // Middle-lane obstacles are placed at the shared gap rather than relative to this object,
        // so the spacing keeps growing with start.speed.
        if(ono<2){
            rp=Random.Range(0,250);
            //instantiating obstacles in the middle track
            if(rp<10)r=(Transform)Instantiate(o1, new Vector3 (0, this.transform.position.y, gap),Quaternion.Euler(0, Random.Range(0,360), 0));
            else if (rp<20)r=(Transform)Instantiate(o2,new Vector3 (0, this.transform.position.y, gap),Quaternion.Euler(0, Random.Range(0,360), 0));
            else if(rp<30)r=(Transform)Instantiate(o3,new Vector3 (0, this.transform.position.y, gap),Quaternion.Euler(0,180*(Random.Range(0,2)),0));
            else if(rp<40)r=(Transform)Instantiate(o4,new Vector3 (0, this.transform.position.y, gap),Quaternion.Euler(0, Random.Range(0,360), 0));
            else if(rp<50)r=(Transform)Instantiate(o5,new Vector3 (0, this.transform.position.y, gap), Quaternion.Euler(0,180,0));
            else if(rp<60)r=(Transform)Instantiate(o6,new Vector3 (0, this.transform.position.y, gap), Quaternion.Euler(0,180,0));
            else if(rp<70)r=(Transform)Instantiate(o7,new Vector3 (0, this.transform.position.y+2, gap), Quaternion.Euler(0, Random.Range(0,360), 0));
            else if(rp<80)r=(Transform)Instantiate(o8,new Vector3 (0, this.transform.position.y+0.53f, gap), Quaternion.Euler(0,0,0));
            else if(rp<90)r=(Transform)Instantiate(o9,new Vector3(0, this.transform.position.y, gap), Quaternion.Euler(0,0,0));
            else if(rp<100)r=(Transform)Instantiate(o10,new Vector3 (0, this.transform.position.y, gap), Quaternion.Euler(0,180,0));
            else if(rp<110)r=(Transform)Instantiate(o11,new Vector3 (0, this.transform.position.y, gap), Quaternion.Euler(0,(Random.Range(0,2))*180,0));
            else if(rp<120)r=(Transform)Instantiate(o12,new Vector3 (0, this.transform.position.y, gap), Quaternion.Euler(0,90,0));
            else if(rp<130)r=(Transform)Instantiate(o13,new Vector3 (0, this.transform.position.y+0.5f, gap), Quaternion.Euler(0,90,0));
            else if(rp<160)r=(Transform)Instantiate(o14,new Vector3 (0, this.transform.position.y, gap), Quaternion.Euler(0,0,0));
            else if(rp<190)r=(Transform)Instantiate(o15,new Vector3 (0, this.transform.position.y, gap), Quaternion.Euler(0,0,0));
            else if(rp<220)r=(Transform)Instantiate(o16,new Vector3 (0, this.transform.position.y, gap), Quaternion.Euler(0,0,0));
            else if(rp<225){//a maximum of 7 grenades can appear at a time on the track
                if(grenade.n<7)
                    r=(Transform)Instantiate(o17,new Vector3 (0, this.transform.position.y, gap), Quaternion.Euler(0,0,0));
                else
                    ono=ono-1;//if grenade is not instantiated, number of obstacles on the track decreases

            }
            else if(rp<235)r=(Transform)Instantiate(o19,new Vector3(0, this.transform.position.y,gap),Quaternion.Euler(0,0,0));
            else if(rp<250){//a platform blocks further obstacles on the track
                // The platform is spawned only while mult.f is true.
                if(mult.f){
                r=(Transform)Instantiate(o18,new Vector3(0, this.transform.position.y,gap),Quaternion.Euler(0,0,0));
                // Set to 20 and then incremented to 21, which is past both caps (below 2, below
                // 10), so no further spawns happen on any lane until pos 0 or 2 resets ono.
                ono=20;
                }
                else
                    ono=ono-1;//if platform is not instantiated, number of obstacles on the track decreases
            }            
            
            // Applied after every branch, so the earlier ono-1 on a skipped spawn cancels out to
            // no net change, while gap still advances.
            ono=ono+1;
            // E.g. at speed 10, successive middle obstacles are 25 units apart.
            gap=gap+(start.speed*2+5);
        }
        
    // instantiating obstacles on water track
        if (start.water){//if water track has been activated
            
            // once makes this reset run only on the first frame of a water stretch; it is cleared
            // when start.water turns false, so the next activation resets again.
            if (once==false) {//if water track has just been activated

                wn=0;
                wr=0;
                wl=0;
                // The first water obstacle goes 50 units ahead of this object instead of at the
                // land gap.
                wgap=(int)(this.transform.position.z+50);
                once=true;
            }

        }
        
        if (start.water==false){//if water track is disabled

            if (once==true) once=false;
        }
        
        if (start.water){//if water track is activated
        // The water counters are separate from the land ones, and wn only grows from middle-lane
        // spawns, so the side lanes still get one spawn each even once wn reaches 2.
        if(gesturedetection2.p==1 && wr<1 && wn<10 ){//right track
            rgap=(int)(this.transform.position.z+start.speed+20);
            x=3.5f;
            // w1 and w2 have 10 of 35 each and w3 has 15, so w3 is the most likely.
            rp=Random.Range(0,35);
            //instantiating obstacles on the right track
            if(rp<10)r=(Transform)Instantiate(w1,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0, Random.Range(0,360), 0));
            else if (rp<20)r=(Transform)Instantiate(w2,new Vector3 (x, this.transform.position.y, rgap),Quaternion.Euler(0, Random.Range(0,360), 0));
            else if(rp<35)r=(Transform)Instantiate(w3,new Vector3 (x, this.transform.position.y, rgap), Quaternion.Euler(0,0, 0));
        
            wr=wr+1;
        }
        if(gesturedetection2.p==-1 && wl<1 && wn<10){//left track

            rgap=(int)(this.transform.position.z+start.speed+20);
            x=-3.5f;
            rp=Random.Range(0,35);
            //instantiating obstacles on the left track
            if(rp<10)r=(Transform)Instantiate(w1, new Vector3 (x,  this.transform.position.y, rgap),Quaternion.Euler(0,Random.Range(0,360), 0));
            else if (rp<20)r=(Transform)Instantiate(w2, new Vector3 (x,  this.transform.position.y, rgap),Quaternion.Euler(0, Random.Range(0,360), 0));
            else if(rp<35)r=(Transform)Instantiate(w3, new Vector3 (x,  this.transform.position.y, rgap), Quaternion.Euler(0,0,0));
            wl=wl+1;
        }
            
        // At most two middle water obstacles spawn per activation, spaced start.speed*2+5 apart.
        if(wn<2){
            rp=Random.Range(0,35);
            //instantiating obstacles on the middle track
            if(rp<10)r=(Transform)Instantiate(w1, new Vector3 (0,  this.transform.position.y, wgap),Quaternion.Euler(0, Random.Range(0,360), 0));
            else if (rp<20)r=(Transform)Instantiate(w2, new Vector3 (0,  this.transform.position.y, wgap),Quaternion.Euler(0, Random.Range(0,360), 0));
            else if(rp<35)r=(Transform)Instantiate(w3, new Vector3 (0,  this.transform.position.y, wgap), Quaternion.Euler(0,0,0));
            wn=wn+1;
            wgap=wgap+(start.speed*2+5);
        }
        }
      }
    }
}
