/*
 * Cycles a camera through five views of whichever aircraft object is active, moving on one view
 * per mouse click on this object. The GameObject's own tag holds the current view: OnMouseDown
 * maps tags cam1 to cam5 onto coroutines cam2 to cam6, and each coroutine rewrites the tag to the
 * view it picks, with cam6 writing cam1 to close the loop. A coroutine sets shifting and the
 * currentCamPoint/currentLookAt targets, and Update then moves and aims cam at them each frame
 * until the coroutine's fixed wait ends and clears shifting. Alongside the move it plays thisS,
 * updates camText, sets eulerY_RRx/eulerY_RRy on camScr and stops or restarts camScr's "shaker"
 * coroutine; view 5 hands flyScr.obj to flyCam and the return to view 1 hands it back to plane.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// OnMouseDown only fires when this GameObject has a Collider under the pointer. Every tag this
/// script assigns, cam1 to cam5, must be defined in the project's tag list, because Unity throws
/// when a GameObject is given an undefined tag.
/// </summary>
public class camSwitch : MonoBehaviour
{
    public Animation anim;
    /// <summary>
    /// Its eulerY_RRx and eulerY_RRy fields get a pair of values per view and per aircraft, and its
    /// "shaker" coroutine is stopped and started by name from the coroutines below. That coroutine
    /// therefore runs on camScr, not on this component.
    /// </summary>
    public camRotation camScr;
    /// <summary>
    /// The transform that Update moves and turns; nothing else in this script repositions it.
    /// </summary>
    public Transform cam;
    /// <summary>
    /// Played at the start of every switch, before the 0.1 s wait, so the click sound comes before
    /// the camera starts to move.
    /// </summary>
    public AudioSource thisS;
    
    /// <summary>
    /// Each aircraft has the same group of seven transforms. LookAt is the aim target for every
    /// view. camPointOG is the main view, restored by cam6. camPoint2 to camPoint5 are the targets
    /// used by cam2 to cam5 in that order.
    /// </summary>
    public Transform Cessna_LookAt;
    public Transform Cessna_camPointOG;
    public Transform Cessna_camPoint2;
    public Transform Cessna_camPoint3;
    public Transform Cessna_camPoint4;
    public Transform Cessna_camPoint5;

    public Transform c241_LookAt;
    public Transform c241_camPointOG;
    public Transform c241_camPoint2;
    public Transform c241_camPoint3;
    public Transform c241_camPoint4;
    public Transform c241_camPoint5;

    public Transform AN24PB_LookAt;
    public Transform AN24PB_camPointOG;
    public Transform AN24PB_camPoint2;
    public Transform AN24PB_camPoint3;
    public Transform AN24PB_camPoint4;
    public Transform AN24PB_camPoint5;

    public Transform Boeing747_LookAt;
    public Transform Boeing747_camPointOG;
    public Transform Boeing747_camPoint2;
    public Transform Boeing747_camPoint3;
    public Transform Boeing747_camPoint4;
    public Transform Boeing747_camPoint5;

    public Transform militaryTransport_LookAt;
    public Transform militaryTransport_camPointOG;
    public Transform militaryTransport_camPoint2;
    public Transform militaryTransport_camPoint3;
    public Transform militaryTransport_camPoint4;
    public Transform militaryTransport_camPoint5;

    public Transform stealthJet_LookAt;
    public Transform stealthJet_camPointOG;
    public Transform stealthJet_camPoint2;
    public Transform stealthJet_camPoint3;
    public Transform stealthJet_camPoint4;
    public Transform stealthJet_camPoint5;

    public Transform stealthBomber_LookAt;
    public Transform stealthBomber_camPointOG;
    public Transform stealthBomber_camPoint2;
    public Transform stealthBomber_camPoint3;
    public Transform stealthBomber_camPoint4;
    public Transform stealthBomber_camPoint5;

    public Transform MQ9Drone_LookAt;
    public Transform MQ9Drone_camPointOG;
    public Transform MQ9Drone_camPoint2;
    public Transform MQ9Drone_camPoint3;
    public Transform MQ9Drone_camPoint4;
    public Transform MQ9Drone_camPoint5;

    /// <summary>
    /// These are written by the coroutines and read every frame by Update while shifting is true.
    /// They keep their last values afterwards, but Update ignores them until the next switch.
    /// </summary>
    public Transform currentCamPoint;
    public Transform currentLookAt;
    /// <summary>
    /// Its text is set to the new view's name and number, out of five, in each switch.
    /// </summary>
    public TextMesh camText;

    /// <summary>
    /// Its obj field is set to flyCam on entering view 5 and back to plane on returning to view 1.
    /// These are the only places this script touches it.
    /// </summary>
    public Wrld.FlyCameraBehaviour flyScr;
    public Transform flyCam;
    /// <summary>
    /// It is re-parented between flyCam (view 5) and plane (view 1). When it returns to plane, its
    /// local position and rotation are reset.
    /// </summary>
    public Transform flyPoint;
    public Transform plane;

    public pinchZoom TC;
    public Transform Cessna_lookAt;
    /// <summary>
    /// This is the one guard shared by OnMouseDown, every branch of every coroutine and Update.
    /// While it is true, clicks are ignored and Update drives the camera.
    /// </summary>
    public bool shifting;
    public bool freeCam;

    /// <summary>
    /// Each coroutine tests these in this fixed order with activeInHierarchy, which is true only
    /// when the object and all its parents are active. The result decides which set of points is
    /// used.
    /// </summary>
    public GameObject cessna;
    public GameObject c241;
    public GameObject AN24PB;
    public GameObject Boeing747;
    public GameObject militaryTransport;
    public GameObject stealthJet;
    public GameObject stealthBomber;
    public GameObject MQ9Drone;

    /// <summary>
    /// Camera travel speed in world units per second, used by MoveTowards in Update.
    /// </summary>
    public float speed;

    /// <summary>
    /// Runs every frame but only acts during a switch. Once shifting is cleared, the camera is left
    /// wherever the move reached.
    /// </summary>
    void Update()
    {
        if (shifting)
        {
            // This is the per-frame distance limit. For example, with speed 10 at 60 fps, step is
            // about 0.167, so a 3 s switch can cover at most 30 units. A target farther than speed
            // times the coroutine's wait is not reached before shifting turns false.
            float step = speed * Time.deltaTime;
            // MoveTowards clamps at the target, so the camera stops exactly on currentCamPoint and
            // never overshoots it, however large step is.
            cam.position = Vector3.MoveTowards(cam.position, currentCamPoint.position, step);
            // Re-aiming every frame keeps the look-at target framed while both the camera and the
            // target may be moving.
            cam.LookAt(currentLookAt);
        }
    }

    /// <summary>
    /// These checks are separate ifs, not else-ifs. They still start at most one coroutine per
    /// click, because a started coroutine runs only up to its first yield (the 0.1 s wait) before
    /// control returns here. The tag is rewritten only after that wait, so the later checks in this
    /// same call still see the old tag.
    /// </summary>
    void OnMouseDown()
    {
        // The tag names the view being shown, and the coroutine started is the one for the next
        // view. Tag cam1 leads to cam2, and so on.
        if (gameObject.tag == "cam1" && !shifting)
        {
            StartCoroutine("cam2");
        }

        if (gameObject.tag == "cam2" && !shifting)
        {
            StartCoroutine("cam3");
        }

        if (gameObject.tag == "cam3" && !shifting)
        {
            StartCoroutine("cam4");
        }

        if (gameObject.tag == "cam4" && !shifting)
        {
            StartCoroutine("cam5");
        }

        if (gameObject.tag == "cam5" && !shifting)
        {
            // The last view wraps around: cam6 restores the main view and sets the tag back to
            // cam1.
            StartCoroutine("cam6");
        }
    }

    /// <summary>
    /// Each aircraft block is checked in turn, and a block clears shifting at its end. If more than
    /// one aircraft object were active, every matching block would run one after another. If none
    /// is active, the coroutine ends with no effect and the tag is left as it was.
    /// </summary>
    IEnumerator cam2()
    {
        if (!shifting && cessna.activeInHierarchy == true)
        {
            thisS.Play();
            // shifting is only set after this short wait, so during this tenth of a second the
            // camera is not yet moving.
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            // Setting the tag now records the new view, so the next click starts cam3.
            this.gameObject.tag = "cam2";

            currentCamPoint = Cessna_camPoint2;
            currentLookAt = Cessna_LookAt;

            // These two values differ by aircraft in this view, for example -49/-50 here against
            // -63/-65 for AN24PB. They are set at the start of the move, not after it.
            camScr.eulerY_RRx = -49f;
            camScr.eulerY_RRy = -50f;

            // This wait alone decides how long the camera is driven. It is fixed per branch and
            // does not check whether the camera has arrived.
            yield return new WaitForSeconds(1.5f);
            camText.text="Ride Side Cam (2/5)";
            // Clearing the flag stops Update from moving the camera and lets the next click
            // through.
            shifting = false;
        }

        if (!shifting && c241.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam2";

            currentCamPoint = c241_camPoint2;
            currentLookAt = c241_LookAt;
            // The shake is stopped before the move and restarted after it. Because it is restarted
            // with StartCoroutine, it begins again from its start.
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = -49f;
            camScr.eulerY_RRy = -50f;

            yield return new WaitForSeconds(1.5f);
            camText.text="Ride Side Cam (2/5)";
            // The shake resumes only after the new view's label is shown.
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && AN24PB.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam2";

            currentCamPoint = AN24PB_camPoint2;
            currentLookAt = AN24PB_LookAt;
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = -63f;
            camScr.eulerY_RRy = -65f;

            yield return new WaitForSeconds(1.5f);
            camText.text="Ride Side Cam (2/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && Boeing747.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam2";

            currentCamPoint = Boeing747_camPoint2;
            currentLookAt = Boeing747_LookAt;
            // Aims the camera at once in this frame, before Update takes over from the next frame.
            cam.LookAt(currentLookAt);
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = -52f;
            camScr.eulerY_RRy = -54f;

            // The larger aircraft branches give the move 3 s instead of 1.5 s, which doubles the
            // distance it can cover at the same speed.
            yield return new WaitForSeconds(3f);
            camText.text="Ride Side Cam (2/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && militaryTransport.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam2";

            currentCamPoint = militaryTransport_camPoint2;
            currentLookAt = militaryTransport_LookAt;
            cam.LookAt(currentLookAt);
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = -52f;
            camScr.eulerY_RRy = -54f;

            yield return new WaitForSeconds(3f);
            camText.text="Ride Side Cam (2/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && stealthJet.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam2";

            currentCamPoint = stealthJet_camPoint2;
            currentLookAt = stealthJet_LookAt;
            cam.LookAt(currentLookAt);
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = -52f;
            camScr.eulerY_RRy = -54f;

            yield return new WaitForSeconds(3f);
            camText.text="Ride Side Cam (2/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && stealthBomber.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam2";

            currentCamPoint = stealthBomber_camPoint2;
            currentLookAt = stealthBomber_LookAt;
            cam.LookAt(currentLookAt);
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = -62f;
            camScr.eulerY_RRy = -64f;

            yield return new WaitForSeconds(3f);
            camText.text="Ride Side Cam (2/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && MQ9Drone.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam2";

            currentCamPoint = MQ9Drone_camPoint2;
            currentLookAt = MQ9Drone_LookAt;
            cam.LookAt(currentLookAt);
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = -48f;
            camScr.eulerY_RRy = -50f;

            yield return new WaitForSeconds(3f);
            camText.text="Ride Side Cam (2/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }
    }

    /// <summary>
    /// Moves to point 3 of the active aircraft. The same sequence as cam2 applies: play the sound,
    /// wait 0.1 s, set shifting and the tag, set the targets, stop the shake, wait, set the label,
    /// restart the shake, clear shifting.
    /// </summary>
    IEnumerator cam3()
    {
        if (!shifting && cessna.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam3";

            currentCamPoint = Cessna_camPoint3;
            currentLookAt = Cessna_LookAt;
            camScr.StopCoroutine("shaker");
            // The 178.5/180 pair is the same in every branch of this view, unlike views 2 and 4,
            // which use values per aircraft.
            camScr.eulerY_RRx = 178.5f;
            camScr.eulerY_RRy = 180f;

            // The small aircraft get 3.5 s here, longer than the 3 s used by the later branches of
            // this view.
            yield return new WaitForSeconds(3.5f);
            camText.text="Front to Back Cam (3/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && c241.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam3";

            currentCamPoint = c241_camPoint3;
            currentLookAt = c241_LookAt;
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = 178.5f;
            camScr.eulerY_RRy = 180f;

            yield return new WaitForSeconds(3.5f);
            camText.text="Front to Back Cam (3/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && AN24PB.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam3";

            currentCamPoint = AN24PB_camPoint3;
            currentLookAt = AN24PB_LookAt;
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = 178.5f;
            camScr.eulerY_RRy = 180f;

            yield return new WaitForSeconds(3.5f);
            camText.text="Front to Back Cam (3/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && Boeing747.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam3";

            currentCamPoint = Boeing747_camPoint3;
            currentLookAt = Boeing747_LookAt;
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = 178.5f;
            camScr.eulerY_RRy = 180f;

            // The Boeing747 branch waits only 1.5 s in this view, so at a given speed it can
            // travel half as far as the 3 s branches.
            yield return new WaitForSeconds(1.5f);
            camText.text="Front to Back Cam (3/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && militaryTransport.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam3";

            currentCamPoint = militaryTransport_camPoint3;
            currentLookAt = militaryTransport_LookAt;
            // From this branch on, the camera is also aimed immediately, as in the later branches
            // of cam2.
            cam.LookAt(currentLookAt);
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = 178.5f;
            camScr.eulerY_RRy = 180f;

            yield return new WaitForSeconds(3f);
            camText.text="Front to Back Cam (3/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && stealthJet.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam3";

            currentCamPoint = stealthJet_camPoint3;
            currentLookAt = stealthJet_LookAt;
            cam.LookAt(currentLookAt);
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = 178.5f;
            camScr.eulerY_RRy = 180f;

            yield return new WaitForSeconds(3f);
            camText.text="Front to Back Cam (3/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && stealthBomber.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam3";

            currentCamPoint = stealthBomber_camPoint3;
            currentLookAt = stealthBomber_LookAt;
            cam.LookAt(currentLookAt);
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = 178.5f;
            camScr.eulerY_RRy = 180f;

            yield return new WaitForSeconds(3f);
            camText.text="Front to Back Cam (3/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && MQ9Drone.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam3";

            currentCamPoint = MQ9Drone_camPoint3;
            currentLookAt = MQ9Drone_LookAt;
            cam.LookAt(currentLookAt);
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = 178.5f;
            camScr.eulerY_RRy = 180f;

            yield return new WaitForSeconds(3f);
            camText.text="Front to Back Cam (3/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }
    }

    /// <summary>
    /// Moves to point 4 of the active aircraft, with values and waits chosen per aircraft in the
    /// same step order as cam2 and cam3.
    /// </summary>
    IEnumerator cam4()
    {
        if (!shifting && cessna.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam4";

            currentCamPoint = Cessna_camPoint4;
            currentLookAt = Cessna_LookAt;
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = 44f;
            camScr.eulerY_RRy = 46f;

            // The int 2 is converted to a float, so this wait is the same as the 2f used in the
            // next branch.
            yield return new WaitForSeconds(2);
            camText.text="Left Side Cam (4/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && c241.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam4";

            currentCamPoint = c241_camPoint4;
            currentLookAt = c241_LookAt;
            camScr.StopCoroutine("shaker");
            // c241 and AN24PB share 48.5/50 here, while the Cessna uses 44/46.
            camScr.eulerY_RRx = 48.5f;
            camScr.eulerY_RRy = 50f;

            yield return new WaitForSeconds(2f);
            camText.text="Left Side Cam (4/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && AN24PB.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam4";

            currentCamPoint = AN24PB_camPoint4;
            currentLookAt = AN24PB_LookAt;
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = 48.5f;
            camScr.eulerY_RRy = 50f;

            yield return new WaitForSeconds(2);
            camText.text="Left Side Cam (4/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && Boeing747.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam4";

            currentCamPoint = Boeing747_camPoint4;
            currentLookAt = Boeing747_LookAt;
            cam.LookAt(currentLookAt);
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = 58f;
            camScr.eulerY_RRy = 60f;

            yield return new WaitForSeconds(2f);
            camText.text="Left Side Cam (4/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && militaryTransport.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam4";

            currentCamPoint = militaryTransport_camPoint4;
            currentLookAt = militaryTransport_LookAt;
            cam.LookAt(currentLookAt);
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = 62f;
            camScr.eulerY_RRy = 64f;

            // The military transport, stealth jet and stealth bomber share 62/64 and a 3 s move;
            // the MQ9 drone uses 66/68.
            yield return new WaitForSeconds(3f);
            camText.text="Left Side Cam (4/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && stealthJet.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam4";

            currentCamPoint = stealthJet_camPoint4;
            currentLookAt = stealthJet_LookAt;
            cam.LookAt(currentLookAt);
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = 62f;
            camScr.eulerY_RRy = 64f;

            yield return new WaitForSeconds(3f);
            camText.text="Left Side Cam (4/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && stealthBomber.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam4";

            currentCamPoint = stealthBomber_camPoint4;
            currentLookAt = stealthBomber_LookAt;
            cam.LookAt(currentLookAt);
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = 62f;
            camScr.eulerY_RRy = 64f;

            yield return new WaitForSeconds(3f);
            camText.text="Left Side Cam (4/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && MQ9Drone.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam4";

            currentCamPoint = MQ9Drone_camPoint4;
            currentLookAt = MQ9Drone_LookAt;
            cam.LookAt(currentLookAt);
            camScr.StopCoroutine("shaker");
            camScr.eulerY_RRx = 66f;
            camScr.eulerY_RRy = 68f;

            yield return new WaitForSeconds(3f);
            camText.text="Left Side Cam (4/5)";
            camScr.StartCoroutine("shaker");
            shifting = false;
        }
    }

    /// <summary>
    /// Moves to point 5 of the active aircraft and then hands flyScr.obj to flyCam. No euler values
    /// are set here, and the shake is not restarted in any branch, so it stays off until cam6
    /// starts it again.
    /// </summary>
    IEnumerator cam5()
    {
        if (!shifting && cessna.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam5";
            currentCamPoint = Cessna_camPoint5;
            currentLookAt = Cessna_LookAt;
            // The shake is stopped for the whole free-camera view.
            camScr.StopCoroutine("shaker");
            // Unlike views 2 to 4, the label changes before the move rather than after it.
            camText.text="Free Cam (5/5)";

            yield return new WaitForSeconds(1.5f);
            // shifting is cleared first, so from here on Update no longer moves the camera before
            // flyPoint and flyScr are handed over.
            shifting = false;
            // Assigning Transform.parent keeps flyPoint's world position and rotation, so it stays
            // put and from now on follows flyCam.
            flyPoint.parent=flyCam;
            // This hand-over happens only after the camera has had its 1.5 s to move.
            flyScr.obj=flyCam;
        }

        if (!shifting && c241.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam5";
            currentCamPoint = c241_camPoint5;
            currentLookAt = c241_LookAt;
            camScr.StopCoroutine("shaker");
            camText.text="Free Cam (5/5)";

            yield return new WaitForSeconds(1.5f);
            shifting = false;
            flyPoint.parent=flyCam;
            flyScr.obj=flyCam;
        }

        if (!shifting && AN24PB.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam5";
            currentCamPoint = AN24PB_camPoint5;
            currentLookAt = AN24PB_LookAt;
            camScr.StopCoroutine("shaker");
            camText.text="Free Cam (5/5)";

            yield return new WaitForSeconds(1.5f);
            shifting = false;
            flyPoint.parent=flyCam;
            flyScr.obj=flyCam;
        }

        if (!shifting && Boeing747.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam5";
            currentCamPoint = Boeing747_camPoint5;
            currentLookAt = Boeing747_LookAt;
            camScr.StopCoroutine("shaker");
            camText.text="Free Cam (5/5)";

            yield return new WaitForSeconds(1.5f);
            shifting = false;
            flyPoint.parent=flyCam;
            flyScr.obj=flyCam;
        }

        if (!shifting && militaryTransport.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam5";
            currentCamPoint = militaryTransport_camPoint5;
            currentLookAt = militaryTransport_LookAt;
            camScr.StopCoroutine("shaker");
            camText.text="Free Cam (5/5)";

            yield return new WaitForSeconds(1.5f);
            shifting = false;
            flyPoint.parent=flyCam;
            flyScr.obj=flyCam;
        }

        if (!shifting && stealthJet.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam5";
            currentCamPoint = stealthJet_camPoint5;
            currentLookAt = stealthJet_LookAt;
            camScr.StopCoroutine("shaker");
            camText.text="Free Cam (5/5)";

            yield return new WaitForSeconds(1.5f);
            shifting = false;
            flyPoint.parent=flyCam;
            flyScr.obj=flyCam;
        }

        if (!shifting && stealthBomber.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam5";
            currentCamPoint = stealthBomber_camPoint5;
            currentLookAt = stealthBomber_LookAt;
            camScr.StopCoroutine("shaker");
            camText.text="Free Cam (5/5)";

            yield return new WaitForSeconds(1.5f);
            shifting = false;
            flyPoint.parent=flyCam;
            flyScr.obj=flyCam;
        }

        if (!shifting && MQ9Drone.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam5";
            currentCamPoint = MQ9Drone_camPoint5;
            currentLookAt = MQ9Drone_LookAt;
            camScr.StopCoroutine("shaker");
            camText.text="Free Cam (5/5)";

            yield return new WaitForSeconds(1.5f);
            shifting = false;
            flyPoint.parent=flyCam;
            flyScr.obj=flyCam;
        }
    }

    /// <summary>
    /// Returns to the main view (camPointOG) and closes the five-view cycle. It re-attaches
    /// flyPoint to plane with a fixed local pose, gives flyScr.obj back to plane, and only after
    /// the move sets the main-view euler values and restarts the shake.
    /// </summary>
    IEnumerator cam6()
    {
        if (!shifting && cessna.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            // Writing cam1 makes the next click start cam2 again.
            this.gameObject.tag = "cam1";
            currentCamPoint = Cessna_camPointOG;
            currentLookAt = Cessna_LookAt;
            camText.text="Main Cam (1/5)";
            // The parent is set before the local values below, so those values are measured in
            // plane's space and not in flyCam's.
            flyPoint.parent=plane;
            // The same fixed offset is used in every branch, whichever aircraft is active.
            flyPoint.transform.localPosition=new Vector3(0.01960638f, 6.858714f, -22.48942f);
            // Identity local rotation lines flyPoint up exactly with plane's axes, replacing
            // whatever rotation it had under flyCam.
            flyPoint.transform.localRotation=Quaternion.identity;
            // This reverses the hand-over done at the end of cam5.
            flyScr.obj=plane;

            yield return new WaitForSeconds(2);
            // These values are set after the 2 s move, while the other views set theirs at the
            // start. This is the narrowest pair used: -1.5 to 1.5.
            camScr.eulerY_RRx = -1.5f;
            camScr.eulerY_RRy = 1.5f;
            // Restarts the shake that cam5 left stopped.
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && c241.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam1";
            currentCamPoint = c241_camPointOG;
            currentLookAt = c241_LookAt;
            camText.text="Main Cam (1/5)";
            flyPoint.parent=plane;
            // Same fixed offset and identity rotation as in the Cessna branch.
            flyPoint.transform.localPosition=new Vector3(0.01960638f, 6.858714f, -22.48942f);
            flyPoint.transform.localRotation=Quaternion.identity;
            flyScr.obj=plane;

            yield return new WaitForSeconds(2);
            camScr.eulerY_RRx = -1.5f;
            camScr.eulerY_RRy = 1.5f;
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && AN24PB.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam1";
            currentCamPoint = AN24PB_camPointOG;
            currentLookAt = AN24PB_LookAt;
            camText.text="Main Cam (1/5)";
            flyPoint.parent=plane;
            flyPoint.transform.localPosition=new Vector3(0.01960638f, 6.858714f, -22.48942f);
            flyPoint.transform.localRotation=Quaternion.identity;
            flyScr.obj=plane;

            yield return new WaitForSeconds(2);
            camScr.eulerY_RRx = -1.5f;
            camScr.eulerY_RRy = 1.5f;
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && Boeing747.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam1";
            currentCamPoint = Boeing747_camPointOG;
            currentLookAt = Boeing747_LookAt;
            camText.text="Main Cam (1/5)";
            flyPoint.parent=plane;
            flyPoint.transform.localPosition=new Vector3(0.01960638f, 6.858714f, -22.48942f);
            flyPoint.transform.localRotation=Quaternion.identity;
            flyScr.obj=plane;

            yield return new WaitForSeconds(2);
            camScr.eulerY_RRx = -1.5f;
            camScr.eulerY_RRy = 1.5f;
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && militaryTransport.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam1";
            currentCamPoint = militaryTransport_camPointOG;
            currentLookAt = militaryTransport_LookAt;
            camText.text="Main Cam (1/5)";
            flyPoint.parent=plane;
            flyPoint.transform.localPosition=new Vector3(0.01960638f, 6.858714f, -22.48942f);
            flyPoint.transform.localRotation=Quaternion.identity;
            flyScr.obj=plane;

            yield return new WaitForSeconds(2);
            camScr.eulerY_RRx = -1.5f;
            camScr.eulerY_RRy = 1.5f;
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && stealthJet.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam1";
            currentCamPoint = stealthJet_camPointOG;
            currentLookAt = stealthJet_LookAt;
            camText.text="Main Cam (1/5)";
            flyPoint.parent=plane;
            flyPoint.transform.localPosition=new Vector3(0.01960638f, 6.858714f, -22.48942f);
            flyPoint.transform.localRotation=Quaternion.identity;
            flyScr.obj=plane;

            yield return new WaitForSeconds(2);
            camScr.eulerY_RRx = -1.5f;
            camScr.eulerY_RRy = 1.5f;
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        if (!shifting && stealthBomber.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam1";
            currentCamPoint = stealthBomber_camPointOG;
            currentLookAt = stealthBomber_LookAt;
            camText.text="Main Cam (1/5)";
            flyPoint.parent=plane;
            flyPoint.transform.localPosition=new Vector3(0.01960638f, 6.858714f, -22.48942f);
            flyPoint.transform.localRotation=Quaternion.identity;
            flyScr.obj=plane;

            yield return new WaitForSeconds(2);
            camScr.eulerY_RRx = -1.5f;
            camScr.eulerY_RRy = 1.5f;
            camScr.StartCoroutine("shaker");
            shifting = false;
        }

        // Last branch in the order. Like every other branch of cam6, it restores the main view,
        // flyPoint and flyScr in the same order as above.
        if (!shifting && MQ9Drone.activeInHierarchy == true)
        {
            thisS.Play();
            yield return new WaitForSeconds(0.1f);
            shifting = true;
            this.gameObject.tag = "cam1";
            currentCamPoint = MQ9Drone_camPointOG;
            currentLookAt = MQ9Drone_LookAt;
            camText.text="Main Cam (1/5)";
            flyPoint.parent=plane;
            flyPoint.transform.localPosition=new Vector3(0.01960638f, 6.858714f, -22.48942f);
            flyPoint.transform.localRotation=Quaternion.identity;
            flyScr.obj=plane;

            yield return new WaitForSeconds(2);
            camScr.eulerY_RRx = -1.5f;
            camScr.eulerY_RRy = 1.5f;
            // The shake restarts and shifting clears last, so the next click can only begin once
            // the main view is fully restored.
            camScr.StartCoroutine("shaker");
            shifting = false;
        }
    }
}
