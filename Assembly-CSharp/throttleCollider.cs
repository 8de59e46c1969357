/*
 * Runs a scripted speed change when this collider enters a trigger tagged "speed20%" or "speed5%".
 * OnTriggerEnter only raises a flag. Update then ramps planeSpeed by 10 per second and writes it,
 * rounded to two decimals, into the transformForward speed each frame. Both flags are cleared once
 * the target is held. The climb to 40 also slides the camera point back in stages, turns dash
 * labels green and sets camera shake, while the move to 10 turns the lowest dashes green.
 */
using UnityEngine;

public class throttleCollider : MonoBehaviour {

	public transformForward speedScr;
	public camRotation camScr;
	public Transform camPoint;
	public Transform halfThrottlePoint;
	public float camPointTransition;
	public float step;
	public float planeSpeed;
	public float currentSpeed;
	public double planeSpeedRounded;
	public Wrld.FlyCameraBehaviour flyScr;
	public bool halfTransition;
	public bool speed20;
	public bool speed5;
	public TextMesh throttleDash1;
	public TextMesh throttleDash2;
	public TextMesh throttleDash3;
	public TextMesh throttleDash4;
	public TextMesh throttleDash5;
	public TextMesh throttleDash6;
	public TextMesh throttleDash7;
	public TextMesh throttleDash8;
	public TextMesh throttleDash9;
	public TextMesh throttleDash10;
	public TextMesh throttleDash11;
	public TextMesh throttleDash12;
	public TextMesh throttleDash13;
	public TextMesh throttleDash14;
	public TextMesh throttleDash15;
	public TextMesh throttleDash16;
	public TextMesh throttleDash17;
	public TextMesh throttleDash18;
	public TextMesh throttleDash19;
	public TextMesh throttleDash20;
	public TextMesh throttleDash21;
	public TextMesh throttleDash22;
	public TextMesh throttleDash23;
	public TextMesh throttleDash24;
	public TextMesh throttleDash25;
	public TextMesh throttleDash26;

	// Update is called once per frame
	void Update () {
		step = camPointTransition * Time.deltaTime;
		if(speed20)
		{
			planeSpeed += 10 * Time.deltaTime;
			planeSpeedRounded = System.Math.Round(planeSpeed, 2);
			speedScr.speed = planeSpeedRounded;
			if(planeSpeed > 11)
			{
				// The target sits a fixed distance behind the current position, so each call moves
				// exactly step along -z while step is under that distance. Bands stack: with step
				// 0.04 at a speed of 35, three bands fire and camPoint moves 0.12 that frame.
				Vector3 pos2 =  new Vector3(camPoint.position.x, camPoint.position.y, camPoint.position.z+-1);
				camPoint.position = Vector3.MoveTowards(camPoint.position, pos2, step);
			}
			if(planeSpeed > 20)
			{
				Vector3 pos2 =  new Vector3(camPoint.position.x, camPoint.position.y, camPoint.position.z+-3);
				camPoint.position = Vector3.MoveTowards(camPoint.position, pos2, step);
				throttleDash22.color = Color.green;
				throttleDash23.color = Color.green;
			}
			if(planeSpeed > 30)
			{
				Vector3 pos2 =  new Vector3(camPoint.position.x, camPoint.position.y, camPoint.position.z+-7);
				camPoint.position = Vector3.MoveTowards(camPoint.position, pos2, step);
				throttleDash20.color = Color.green;
				throttleDash21.color = Color.green;
			}
			// Reaching 40 clamps the speed, sets the shake ranges and clears speed5 too, which
			// ends any slow-down started in the same frame.
			if(planeSpeed == 40 || planeSpeed > 40)
			{
				Vector3 pos2 =  new Vector3(camPoint.position.x, camPoint.position.y, camPoint.position.z+-10);
				camPoint.position = Vector3.MoveTowards(camPoint.position, pos2, step);
				throttleDash19.color = Color.green;
				planeSpeed = 40;
				planeSpeedRounded = 40;
				speedScr.speed = planeSpeedRounded;
				camScr.eulerX_RRx = -1;
				camScr.eulerY_RRx = -1.5f;
				camScr.eulerX_RRy = 1;
				camScr.eulerY_RRy = 1.5f;
				camScr.shakeX = 0.1f;
				camScr.shakeY = 0.3f;
				speed20 = false;
				speed5 = false;
			}
		}
		//speed5%
		if(speed5)
		{
			// Approaching 10 from below overshoots, e.g. 9.9 + 0.2 = 10.1. The next frame's
			// decrement then falls under 10, and the clamp below snaps it to exactly 10.
			if(planeSpeed>10)
			{
				planeSpeed -= 10 * Time.deltaTime;
				
				planeSpeedRounded = System.Math.Round(planeSpeed, 2);
				speedScr.speed = planeSpeedRounded;
				if(planeSpeed < 10)
				{
					planeSpeed = 10;
					planeSpeedRounded = 10;
					speedScr.speed = planeSpeedRounded;
					speed20 = false;
					speed5 = false;
				}
				
			}
			else
			{
				planeSpeed+= 10 * Time.deltaTime;
			}
			planeSpeedRounded = System.Math.Round(planeSpeed, 2);
			speedScr.speed = planeSpeedRounded;
			
			// Exact equality holds only after the clamp above, which runs earlier in this same
			// frame. So the dashes light on the frame the ramp ends.
			if(planeSpeed == 10)
			{
				throttleDash24.color = Color.green;
				throttleDash25.color = Color.green;
				throttleDash26.color = Color.green;
				planeSpeed = 10;
				planeSpeedRounded = 10;
				speedScr.speed = planeSpeedRounded;
				speed20 = false;
				speed5 = false;
			}
		}
		
	}
	public void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag == "speed5%" && !speed5)
		{
			speed5 = true;
		}
		if(other.gameObject.tag == "speed20%" && !speed20)
		{
			speed20 = true;
		}
	}
}
