/*
 * Reads the first touch while start.pos is 1 and turns each touch into at most one action: an
 * upward swipe plays clip j and the jump animation on eric, a downward swipe plays clip s and one
 * of two attack animations, and a sideways swipe moves this object between lanes. The static p
 * holds the lane index; start resets it to 0 from its menu setup, and a start.npos of 1 also
 * resets it here. Lane changes go through updateSwipe, which starts the jumpObject coroutine to
 * glide the transform to x = p * 3.5 over 0.1 seconds. The moving flag is cleared when a touch
 * begins and keeps one touch from firing more than one action.
 */
using UnityEngine;
using System.Collections;

[System.SerializableAttribute]
public class gesturedetection2 : MonoBehaviour
{
    public float startTime;
    public Vector2 startPos;
    public float minSwipeDist;
    public float maxSwipeTime;
    public float minSwipeTime;
    /// <summary>
    /// Largest horizontal drift, in pixels, that an up or down swipe may have.
    /// </summary>
    public float comfortZoneVerticalSwipe;
    /// <summary>
    /// Largest vertical drift, in pixels, allowed for a left or right swipe; at 250 against 50,
    /// sideways swipes tolerate far more slant than vertical ones.
    /// </summary>
    public float comfortZoneHorizontalSwipe;
    public float minSwipeDistance;
    public Transform eric;
    [System.NonSerialized]
    public static int p;
    /// <summary>
    /// Set once a gesture has acted and cleared on the next TouchPhase.Began, so dragging further
    /// on the same touch fires nothing more.
    /// </summary>
    public bool moving;
    public AudioClip j;
    public AudioClip s;

    public gesturedetection2()
    {
        maxSwipeTime = 20000;
    }

    public virtual void updateSwipe(bool right)
    {
        if (right)
        {
            p++;
            // Target x is the lane index times 3.5, so p going from 0 to 1 gives x = 3.5; z is
            // pushed ahead by one frame's travel at start.speed, and y is kept.
            StartCoroutine_Auto(jumpObject(transform, transform.position, new Vector3(p * 3.5f, transform.position.y, transform.position.z + Time.deltaTime * start.speed), 0.1f));
        }
        else
        {
            p--;
            StartCoroutine_Auto(jumpObject(transform, transform.position, new Vector3(p * 3.5f, transform.position.y, transform.position.z + Time.deltaTime * start.speed), 0.1f));
        }
    }

    /// <summary>
    /// i grows by deltaTime / time each frame, so with time 0.1 at 60 fps it rises by about 0.17
    /// per frame and arrives in about six frames; Vector3.Lerp clamps i above 1, so the last step
    /// lands exactly on endPos.
    /// </summary>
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

    public virtual void Start()
    {
        // Start overwrites any comfort zones set in the inspector, so these two values only take
        // effect if changed here.
        comfortZoneVerticalSwipe = 50;
        comfortZoneHorizontalSwipe = 250;
    }

    public virtual void Update()
    {
        // While start.npos is 1, the lane goes back to the centre on every frame.
        if (start.npos == 1)
        {
            p = 0;
        }
        // Only the first touch is read, and only while start.pos is 1.
        if (Input.touchCount > 0 && start.pos == 1)
        {
            Touch touch = Input.touches[0];
            TouchPhase phase = touch.phase;
            switch (phase)
            {
                case TouchPhase.Began:
                {
                    startTime = Time.time;
                    moving = false;
                    startPos = touch.position;
                    break;
                }

                case TouchPhase.Moved:
                {
                    // Straight-line length from the touch-down point; all four gesture tests
                    // require it to exceed minSwipeDistance.
                    float swipeDistance = (touch.position - startPos).magnitude;
                    // Upward swipe: horizontal drift under comfortZoneVerticalSwipe, enough
                    // length, and y not lower than where the touch began. It is skipped while
                    // start.water is true or while jump is still playing.
                    if (!start.water)
                    {
                        if (!(Mathf.Abs(touch.position.x - startPos.x) >= comfortZoneVerticalSwipe))
                        {
                            if (!(swipeDistance <= minSwipeDistance))
                            {
                                if (!(Mathf.Sign(touch.position.y - startPos.y) <= 0))
                                {
                                    if (!moving)
                                    {
                                        if ((start.pos == 1 || start.npos == 97))
                                        {
                                            if (!eric.transform.animation.IsPlaying("jump"))
                                            {
                                                moving = true;
                                                this.audio.PlayOneShot(j);
                                                eric.transform.animation["jump"].speed = 0.7f;
                                                eric.animation.CrossFade("jump");
                                                eric.animation.CrossFadeQueued("run B");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Downward swipe uses the same limits with y below the start point, and is
                    // skipped while either attack animation is still playing.
                    if (!start.water)
                    {
                        if (!(Mathf.Abs(touch.position.x - startPos.x) >= comfortZoneVerticalSwipe))
                        {
                            if (!(swipeDistance <= minSwipeDistance))
                            {
                                if (!(Mathf.Sign(touch.position.y - startPos.y) >= 0))
                                {
                                    if (!moving)
                                    {
                                        if ((start.pos == 1 || start.npos == 97))
                                        {
                                            if (!eric.transform.animation.IsPlaying("attack 5") && !eric.transform.animation.IsPlaying("attack 4"))
                                            {
                                                moving = true;
                                                this.audio.PlayOneShot(s);
                                                // Random.Range(0, 10) returns 0 to 9, so 6 of 10
                                                // values pick attack 4 and the other 4 pick attack
                                                // 5; run B is queued after either.
                                                if (Random.Range(0, 10) < 6)
                                                {
                                                    eric.animation.CrossFade("attack 4");
                                                }
                                                else
                                                {
                                                    eric.animation.CrossFade("attack 5");
                                                }
                                                eric.animation.CrossFadeQueued("run B");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Left swipe, allowed only while p is 0 or 1, so p cannot fall below -1;
                    // unlike up and down, it ignores start.water. A drag of dx = -40, dy = 60
                    // (length 72) passes both the upward and left tests, but when the jump fires
                    // first it sets moving, so no lane change follows.
                    if (p >= 0)
                    {
                        if (!(Mathf.Abs(touch.position.y - startPos.y) >= comfortZoneHorizontalSwipe))
                        {
                            if (!(swipeDistance <= minSwipeDistance))
                            {
                                if (!(Mathf.Sign(touch.position.x - startPos.x) >= 0))
                                {
                                    if (!moving)
                                    {
                                        moving = true;
                                        updateSwipe(false);
                                    }
                                }
                            }
                        }
                    }
                    // Right swipe, allowed only while p is -1 or 0, capping p at 1; with the left
                    // rule, the lanes sit at x = -3.5, 0 and 3.5.
                    if (p <= 0)
                    {
                        if (!(Mathf.Abs(touch.position.y - startPos.y) >= comfortZoneHorizontalSwipe))
                        {
                            if (!(swipeDistance <= minSwipeDistance))
                            {
                                if (!(touch.position.x - startPos.x <= 0))
                                {
                                    if (!moving)
                                    {
                                        moving = true;
                                        updateSwipe(true);
                                    }
                                }
                            }
                        }
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// This method holds the distance thresholds; Unity calls it once, just before Start.
    /// </summary>
    public virtual void Main()
    {
        minSwipeDist = 50;
        minSwipeTime = 0;
        // minSwipeDistance is the length every swipe test in Update must exceed, here 50 pixels.
        minSwipeDistance = 50;
    }
}
