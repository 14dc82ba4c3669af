/*
 * Runs the game's phases through two static integers: pos picks the phase (0 menu, 1 running, 2
 * results) and npos marks which one-time setup within it has been done. Menu setup (npos 0) picks
 * a skybox, resets the run and shows the menu texts, then waits at npos 100 for a tap; a tap in
 * the lower two-thirds sets both to 1, which triggers a one-frame run setup before npos becomes
 * 99. While pos is 1 this object moves forward and its z becomes the score, with speed rising
 * every 300 units. When both are 2 the score and coins are saved to PlayerPrefs, npos becomes 98,
 * and the next tap returns to the menu. gesturedetection2 reads pos, npos, speed and water to
 * decide when swipes act.
 */
using UnityEngine;
using System.Collections;

[System.SerializableAttribute]
public class start : MonoBehaviour
{
    [System.NonSerialized]
    public static int pos;
    [System.NonSerialized]
    public static int t;
    [System.NonSerialized]
    public static int npos;
    [System.NonSerialized]
    public static int speed;
    [System.NonSerialized]
    public static int cy;
    [System.NonSerialized]
    public static int coinno;
    public TextMesh tap;
    public TextMesh score;
    public TextMesh highscore;
    public TextMesh rate;
    public TextMesh coin;
    public TextMesh tcoin;
    public TextMesh home;
    public float hs;
    public Transform eric;
    public Transform soldier;
    public Transform cam;
    public Transform splash;
    public Transform copter;
    public Transform dd;
    public Transform dino;
    public Material mat1;
    public Material mat2;
    public Material mat3;
    [System.NonSerialized]
    public static int i;
    public int f;
    public int c;
    public int n;
    [System.NonSerialized]
    public static bool water;

    public virtual IEnumerator jumpObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        float i = 0;
        float rate = 1.0f / time;
        while (i < 1.0f)
        {
            i = i + Time.deltaTime * rate;
            thisTransform.position = Vector3.Lerp(startPos, endPos, i);
            yield return null;
        }
    }

    public virtual IEnumerator hideDinoAndCopter()
    {
        yield return new WaitForSeconds(3);
        // If pos is back to 0 by then, the menu setup has already shown the copter and hidden the
        // dino, so nothing is changed.
        if (pos != 0)
        {
            dino.active = false;
            copter.active = false;
        }
    }

    public virtual void Start()
    {
        // Static fields keep their values across scene loads in Unity, so the counters are put
        // back to 0 here; pos 0 with npos 0 makes the next Update run the menu setup.
        f = 0;
        i = 0;
        npos = 0;
        pos = 0;
    }

    public virtual void Update()
    {
        Touch temp;
        if (Input.touchCount > 0 && npos == 100)
        {
            temp = Input.touches[0];
            if (temp.phase == TouchPhase.Began)
            {
                // Touch y is measured from the bottom of the screen; with integer math a
                // 1920-pixel-tall screen gives 1280, so taps above that open the URL and all lower
                // taps start the run.
                if (!(temp.position.y <= Screen.height * 2 / 3))
                {
                    Application.OpenURL("market://details?id=com.example.runner");
                }
                else
                {
                    dd.animation.Play("jj");
                    dino.active = true;
                    dino.animation.Play("Allosaurus_Jump");
                    dino.animation.CrossFadeQueued("Allosaurus_Run");
                    StartCoroutine_Auto(hideDinoAndCopter());
                    cam.transform.animation.Play("rot");
                    // Setting both to 1 lets the block below run the one-time run setup in this
                    // same frame.
                    npos = 1;
                    pos = 1;
                }
            }
        }
        if (pos == 1)
        {
            if (npos == 1)
            {
                soldier.transform.localPosition = new Vector3(0, 0, 0);
                soldier.transform.localRotation = Quaternion.Euler(0, 0, 0);
                eric.transform.localPosition = new Vector3(0, 0, 0);
                eric.transform.localRotation = Quaternion.Euler(0, 0, 0);
                eric.transform.animation.CrossFade("run B");
                tap.active = false;
                highscore.active = false;
                tcoin.active = false;
                rate.active = false;
                score.active = true;
                water = false;
                coin.active = true;
                // 99 ends the setup; pos 1 with npos 99 is the steady running state.
                npos = 99;
            }
            // Speed goes up by one each time z crosses another multiple of 300, up to 25: from the
            // menu's z of 65 at speed 12, reaching z 300 makes n 1, so c becomes 1 and speed 13.
            n = (int)(transform.position.z / 300);
            if (n > c && speed < 25)
            {
                c = n;
                speed++;
            }
            // Moves forward speed units per second; the truncated z is shown as the score and kept
            // in hs for the results.
            transform.Translate(Vector3.forward * Time.deltaTime * speed);
            score.text = "score : " + (int)transform.position.z;
            hs = (int)transform.position.z;
        }
        int num;
        Touch touch;
        if (pos == 0)
        {
            if (npos == 0)
            {
                dino.active = false;
                // f counts menu setups; every third one resets the static i to 0.
                f++;
                if (f % 3 == 0)
                {
                    i = 0;
                }
                copter.active = true;
                // Random.Range(0, 30) returns 0 to 29, so each of the three skyboxes has a
                // one-in-three chance.
                num = Random.Range(0, 30);
                if (num < 10)
                {
                    RenderSettings.skybox = mat1;
                }
                else if (num < 20)
                {
                    RenderSettings.skybox = mat2;
                }
                else
                {
                    RenderSettings.skybox = mat3;
                }
                splash.active = false;
                // c is cleared with the lane and coin count so the speed steps restart at the
                // first multiple of 300.
                gesturedetection2.p = 0;
                c = 0;
                coinno = 0;
                npos = 100;
                soldier.transform.localPosition = new Vector3(0, 0, 0);
                soldier.transform.localRotation = Quaternion.Euler(0, 0, 0);
                eric.transform.localPosition = new Vector3(0, 0, 0);
                eric.transform.localRotation = Quaternion.Euler(0, 0, 0);
                eric.transform.animation.CrossFade("idle");
                transform.position = new Vector3(0, 0, 65);
                transform.rotation = Quaternion.Euler(0, 0, 0);
                cam.transform.animation.Play("start");
                highscore.text = "HighScore : " + PlayerPrefs.GetInt("Ghs", 0);
                tcoin.text = "Total Coin : " + PlayerPrefs.GetInt("tc", 0);
                tap.active = true;
                home.active = false;
                tcoin.active = true;
                coin.active = false;
                highscore.active = true;
                rate.active = true;
                score.active = false;
                water = true;
                // Each run starts at speed 12, and the check in the running block caps it at 25.
                speed = 12;
            }
        }
        else if (pos == 2)
        {
            if (npos == 2)
            {
                water = true;
                splash.active = false;
                highscore.active = true;
                tcoin.active = true;
                score.active = false;
                coin.active = false;
                // Results setup runs once: it shows this run's score and coins, then updates
                // PlayerPrefs.
                highscore.text = " score : " + hs;
                tcoin.text = " coin : " + coinno;
                // Ghs is overwritten only when the stored high score is lower than hs; tc keeps a
                // total of coins over all runs.
                if (!(PlayerPrefs.GetInt("Ghs", 0) >= hs))
                {
                    PlayerPrefs.SetInt("Ghs", (int)hs);
                }
                PlayerPrefs.SetInt("tc", PlayerPrefs.GetInt("tc", 0) + coinno);
                home.active = true;
                npos = 98;
            }
            // npos 98 waits for a new touch; setting both to 0 makes the next frame run the menu
            // setup again.
            if (Input.touchCount > 0 && npos == 98)
            {
                touch = Input.touches[0];
                if (touch.phase == TouchPhase.Began)
                {
                    npos = 0;
                    pos = 0;
                }
            }
        }
    }
}
