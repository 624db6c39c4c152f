/*
 * Runs the trigger-driven steps of a touch activity from one MonoBehaviour, and what it does
 * depends on the name of the object it is attached to. On stoper11 it halts a line when bag1
 * arrives. On stoper it carries tagged rubber pieces down and arms the next one. On brush1 it
 * fades in six shapes per set, one contact at a time. On collider it settles the pieces b11 to
 * b44. Progress lives in the shared GameManager.Instance: flags p1 to p6 let each brush step
 * reward once, and countRubber counts finished rubber pieces. Steps hand control on by enabling
 * colliders and tags, and by iTween's onComplete call to next.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// One class serves four roles, chosen by the name of the GameObject it sits on. A trigger on an
/// object with any other name does nothing after the first wait. Instances share no fields with
/// each other, only the GameManager singleton and scene objects looked up by name.
/// </summary>
public class collider1 : MonoBehaviour
{
	/// <summary>
	/// True while a btnOffBlink loop started by this instance is running, so repeated calls don't
	/// stack loops. The flag belongs to each instance, so two instances of this script can each run
	/// their own loop on the same Off11 sprite.
	/// </summary>
	bool offBlinking;

	private void Start()
	{
	}

	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine. Every contact starts its own run,
	/// several runs can be mid-wait at once, and a later contact is never held up by an earlier
	/// one. The outer branch is picked by this object's name, so one run enters at most one of the
	/// four outer branches.
	/// </summary>
	private IEnumerator OnTriggerEnter(Collider col)
	{
		// Every branch waits here first, so names, tags, alpha values and flags are read 0.1 s
		// after the contact, not at the moment it happens.
		yield return new WaitForSeconds(0.1f);
		// Matches only when the object named bag1 reaches the object named stoper11; both tests
		// are exact, case-sensitive name comparisons.
		if (gameObject.transform.name == "stoper11" && col.gameObject.transform.name == "bag1")
		{
			// With the first wait, the line is paused 0.2 s after the contact in total.
			yield return new WaitForSeconds(0.1f);
			Debug.Log("enter stoper");
			// iTween.Pause freezes the tweens on the line object without discarding them, so
			// iTween.Resume can continue them from where they stopped.
			iTween.Pause(GameObject.Find("line"));
			GameObject.Find("hand11").GetComponent<SpriteRenderer>().enabled = true;
			// Enabling leverOn's BoxCollider lets the lever take part in triggers and
			// collider-based clicks from now on; until this line runs it can't respond to either.
			GameObject.Find("leverOn").GetComponent<BoxCollider>().enabled = true;
		}
		// Pieces get the Rubber tag from nextRubber one second after their collider is switched
		// on, and this branch replaces the tag when it ends, so a piece is carried here only while
		// it holds that tag.
		if (gameObject.transform.name == "stoper" && col.gameObject.transform.tag == "Rubber")
		{
			// Sorting order 3 draws the piece over sprites with a lower order in its sorting layer
			// while it travels down.
			col.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
			// hand1 stays hidden for the whole descent; next turns it back on when the descent
			// completes.
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
			yield return new WaitForSeconds(0.1f);
			// Places the piece at local (-1.57, 1.79), the top of its drop path. No time or speed
			// is given, so iTween uses its default duration.
			iTween.MoveTo(col.gameObject, iTween.Hash("x", -1.57f, "y", 1.79f, "islocal", true));
			yield return new WaitForSeconds(0.5f);
			// The descent runs at speed 1 with linear easing. From y 1.79 to y -1.82 it covers
			// 3.61 units, which takes about 3.61 s. When it ends, iTween calls next by name on
			// this stopper, because onCompleteTarget is this GameObject.
			iTween.MoveTo(col.gameObject, iTween.Hash("y", -1.82f, "speed", 1f, "easetype", iTween.EaseType.linear, "islocal", true, "onComplete", "next", "onCompleteTarget", gameObject));
			// The material particles start 2 s into the descent, about 1.6 s before it finishes
			// and next runs (3.61 - 2 = 1.61).
			yield return new WaitForSeconds(2f);
			GameObject.Find("material").GetComponent<ParticleSystem>().Play();
			// Retagging to "null" makes the Rubber test above fail for this piece on every later
			// contact. It runs 2.7 s after the contact (0.1 + 0.1 + 0.5 + 2), and until then the
			// piece still matches.
			col.gameObject.tag = "null";
		}
		// The brush fades in shapes grouped in five sets of six: shape1b to shape6b, shape1cGreen
		// to shape6cGreen, shape1B to shape6B, shape1R to shape6R and shape1G to shape6G. Step n
		// of every set uses the same flag pn, indicator nn, particle (GudGud for step one, GudGud2
		// to GudGud6 after) and brush parking spot. The sets differ only in their shape names and
		// in which sound object each step plays.
		if (gameObject.transform.name == "brush1")
		{
			Debug.Log("collision accur11");
			// Step one of the b set. Each trigger entry counts once, so the number of separate
			// contacts decides when the shape is done, not how long the brush stays on it.
			if (col.gameObject.transform.name == "shape1b")
			{
				Debug.Log("collision accur12");
				// Every contact resets the tint to white and raises alpha by 0.08. A shape that
				// starts at alpha 0 needs 13 contacts: twelve bring it to 0.96, and the thirteenth
				// reaches 1.04, which passes the test below.
				GameObject.Find("shape1b").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape1b").GetComponent<SpriteRenderer>().color.a + 0.08f);
				// Nothing in this code lowers alpha again, so once the threshold is met every
				// later contact on this shape lands inside this block as well.
				if (GameObject.Find("shape1b").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					// The step's indicator is hidden on every pass through here, including passes
					// after the reward has already played.
					GameObject.Find("indicator11").GetComponent<SpriteRenderer>().enabled = false;
					// p1 lets the step-one reward play once, because it is cleared inside this
					// block. All five sets test the same p1, so only the first set to finish step
					// one plays it. The flag is read before the 0.1 s wait below and cleared after
					// it.
					if (GameManager.Instance.p1)
					{
						// The brush's running tween is frozen first. Then, after 0.1 s, a fresh
						// MoveTo parks the brush at local (-5.41, 1), the spot every set uses for
						// step one.
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -5.41f, "y", 1f, "islocal", true));
						// The rubbing sound stops when a shape completes, as it does when the brush is
						// released.
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						// Off11 is shown and made clickable after each shape, and its blink loop
						// starts unless it already runs.
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						// GudGud and the ps sound play together at each finished step; only the
						// particle name changes from step to step.
						GameObject.Find("GudGud").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p1 = false;
						GameObject.Find("a").GetComponent<AudioSource>().Play();
						// indicator22 points at step two, which can't take contacts until
						// shape2b's collider is enabled below.
						GameObject.Find("indicator22").GetComponent<SpriteRenderer>().enabled = true;
					}
					// This 1 s wait runs whether or not the reward played. As a result, 1 s after
					// every contact that finds shape1b full, shape2b's collider is switched on
					// again.
					yield return new WaitForSeconds(1f);
					// A disabled BoxCollider produces no triggers, so shape2b ignores the brush
					// until this line runs. This is what keeps the shapes in order.
					GameObject.Find("shape2b").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step two of the b set. It parks the brush at local x -4.06, plays sound object b and
			// GudGud2, clears p2, shows indicator33, and 1 s later enables shape3b.
			if (col.gameObject.transform.name == "shape2b")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape2b").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape2b").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape2b").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator22").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p2)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						// Steps one to five park the brush at y 1 and move it right along x:
						// -5.41, -4.06, -2.9, -1.92, -1.02.
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -4.06f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("b").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud2").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p2 = false;
						GameObject.Find("indicator33").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape3b").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step three of the b set. It parks the brush at x -2.9, plays sound object v and
			// GudGud3, clears p3, shows indicator44, then enables shape4b.
			if (col.gameObject.transform.name == "shape3b")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape3b").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape3b").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape3b").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator33").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p3)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -2.9f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("v").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud3").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p3 = false;
						GameObject.Find("indicator44").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape4b").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step four of the b set. It parks the brush at x -1.92, plays sound object o and
			// GudGud4, clears p4, shows indicator55, then enables shape5b.
			if (col.gameObject.transform.name == "shape4b")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape4b").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape4b").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape4b").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator44").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p4)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -1.92f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("o").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud4").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p4 = false;
						GameObject.Find("indicator55").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape5b").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step five of the b set. It parks the brush at x -1.02, plays sound object s and
			// GudGud5, clears p5, shows indicator66, then enables shape6b.
			if (col.gameObject.transform.name == "shape5b")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape5b").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape5b").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape5b").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator55").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p5)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -1.02f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("s").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud5").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p5 = false;
						GameObject.Find("indicator66").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape6b").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Last step of the b set. It differs from the other steps in four ways: the brush
			// parks at (0.1, 2), stars plays as well, no further indicator is shown, and Button5
			// moves instead of a next shape being enabled. Its sound object is s, the same as step
			// five.
			if (col.gameObject.transform.name == "shape6b")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape6b").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape6b").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape6b").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator66").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p6)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						// Only step six raises the brush to y 2; every earlier step parks it at y
						// 1.
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", 0.1f, "y", 2f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("s").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud6").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						// The stars particle plays only on the sixth step of a set.
						GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
						GameManager.Instance.p6 = false;
					}
					yield return new WaitForSeconds(1f);
					// Button5 bounces to y 0.83 over 1 s. islocal is not set here, so unlike the
					// brush moves this target is in world space. The move is started again on each
					// later contact that finds shape6b full, always toward the same y.
					iTween.MoveTo(GameObject.Find("Button5"), iTween.Hash("y", 0.83f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));
				}
			}
			// The cGreen set repeats the b set step for step under its own shape names. Step one
			// plays sound object aw, where the b set plays a, and then enables shape2cGreen.
			if (col.gameObject.transform.name == "shape1cGreen")
			{
				Debug.Log("collision accur12");
				// Uses the same 0.08 alpha step and threshold as the b set, so shape1cGreen also
				// needs 13 contacts if it starts fully transparent.
				GameObject.Find("shape1cGreen").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape1cGreen").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape1cGreen").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator11").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p1)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -5.41f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("aw").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p1 = false;
						GameObject.Find("indicator22").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape2cGreen").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step two of cGreen. The brush goes to x -4.06 like every step two, and sound object
			// g plays before shape3cGreen is enabled.
			if (col.gameObject.transform.name == "shape2cGreen")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape2cGreen").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape2cGreen").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape2cGreen").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator22").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p2)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -4.06f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("g").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud2").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p2 = false;
						GameObject.Find("indicator33").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape3cGreen").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step three of cGreen. Sound object n plays, then shape4cGreen is enabled after the
			// usual 1 s.
			if (col.gameObject.transform.name == "shape3cGreen")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape3cGreen").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape3cGreen").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape3cGreen").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator33").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p3)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -2.9f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("n").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud3").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p3 = false;
						GameObject.Find("indicator44").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape4cGreen").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step four of cGreen, with sound object o. Here indicator55 is shown before p4 is
			// cleared; nothing waits between the two lines, so the order has no effect.
			if (col.gameObject.transform.name == "shape4cGreen")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape4cGreen").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape4cGreen").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape4cGreen").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator44").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p4)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -1.92f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("o").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud4").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameObject.Find("indicator55").GetComponent<SpriteRenderer>().enabled = true;
						GameManager.Instance.p4 = false;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape5cGreen").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step five of cGreen. Sound object a plays, then shape6cGreen is enabled.
			if (col.gameObject.transform.name == "shape5cGreen")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape5cGreen").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape5cGreen").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape5cGreen").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator55").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p5)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -1.02f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("a").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud5").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p5 = false;
						GameObject.Find("indicator66").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape6cGreen").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step six of cGreen. It ends the set with sound object b, GudGud6, stars and the
			// Button5 bounce to y 0.83.
			if (col.gameObject.transform.name == "shape6cGreen")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape6cGreen").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape6cGreen").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape6cGreen").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator66").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p6)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", 0.1f, "y", 2f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("b").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud6").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
						GameManager.Instance.p6 = false;
					}
					yield return new WaitForSeconds(1f);
					iTween.MoveTo(GameObject.Find("Button5"), iTween.Hash("y", 0.83f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));
				}
			}
			// The B set repeats the same six steps. The name test is a case-sensitive string
			// comparison, so shape1B never matches the shape1b block above. Step one plays sound
			// object a and enables shape2B.
			if (col.gameObject.transform.name == "shape1B")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape1B").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape1B").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape1B").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator11").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p1)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -5.41f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("a").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p1 = false;
						GameObject.Find("indicator22").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape2B").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step two of the B set plays sound object b and enables shape3B.
			if (col.gameObject.transform.name == "shape2B")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape2B").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape2B").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape2B").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator22").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p2)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -4.06f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("b").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud2").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p2 = false;
						GameObject.Find("indicator33").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape3B").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step three of the B set plays sound object s and enables shape4B.
			if (col.gameObject.transform.name == "shape3B")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape3B").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape3B").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape3B").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator33").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p3)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -2.9f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("s").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud3").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p3 = false;
						GameObject.Find("indicator44").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape4B").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step four of the B set plays sound object d and enables shape5B.
			if (col.gameObject.transform.name == "shape4B")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape4B").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape4B").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape4B").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator44").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p4)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -1.92f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("d").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud4").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p4 = false;
						GameObject.Find("indicator55").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape5B").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step five of the B set plays sound object d again, the same as step four, and
			// enables shape6B.
			if (col.gameObject.transform.name == "shape5B")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape5B").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape5B").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape5B").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator55").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p5)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -1.02f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("d").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud5").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p5 = false;
						GameObject.Find("indicator66").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape6B").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step six of the B set plays sound object v. Here stars starts right after p6 is
			// cleared, with no wait in between, so the result matches the other sets.
			if (col.gameObject.transform.name == "shape6B")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape6B").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape6B").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape6B").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator66").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p6)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", 0.1f, "y", 2f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("v").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud6").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p6 = false;
						GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
					}
					yield return new WaitForSeconds(1f);
					iTween.MoveTo(GameObject.Find("Button5"), iTween.Hash("y", 0.83f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));
				}
			}
			// The R set follows the same pattern. Step one plays sound object a and enables
			// shape2R after 1 s.
			if (col.gameObject.transform.name == "shape1R")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape1R").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape1R").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape1R").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator11").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p1)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -5.41f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("a").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p1 = false;
						GameObject.Find("indicator22").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape2R").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step two of the R set plays sound object aw and enables shape3R.
			if (col.gameObject.transform.name == "shape2R")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape2R").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape2R").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape2R").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator22").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p2)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -4.06f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("aw").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud2").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p2 = false;
						GameObject.Find("indicator33").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape3R").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step three of the R set plays sound object v and enables shape4R.
			if (col.gameObject.transform.name == "shape3R")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape3R").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape3R").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape3R").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator33").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p3)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -2.9f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("v").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud3").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p3 = false;
						GameObject.Find("indicator44").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape4R").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step four of the R set plays sound object f and enables shape5R.
			if (col.gameObject.transform.name == "shape4R")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape4R").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape4R").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape4R").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator44").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p4)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -1.92f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("f").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud4").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p4 = false;
						GameObject.Find("indicator55").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape5R").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step five of the R set plays sound object b and enables shape6R.
			if (col.gameObject.transform.name == "shape5R")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape5R").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape5R").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape5R").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator55").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p5)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -1.02f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("b").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud5").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p5 = false;
						GameObject.Find("indicator66").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape6R").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step six of the R set plays sound object n, starts stars, and sends Button5 to y
			// 0.83.
			if (col.gameObject.transform.name == "shape6R")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape6R").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape6R").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape6R").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator66").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p6)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", 0.1f, "y", 2f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("n").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud6").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
						GameManager.Instance.p6 = false;
					}
					yield return new WaitForSeconds(1f);
					iTween.MoveTo(GameObject.Find("Button5"), iTween.Hash("y", 0.83f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));
				}
			}
			// The G set follows the same pattern. Step one plays sound object a and enables
			// shape2G.
			if (col.gameObject.transform.name == "shape1G")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape1G").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape1G").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape1G").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator11").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p1)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -5.41f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("a").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p1 = false;
						GameObject.Find("indicator22").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape2G").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step two of the G set plays sound object aw and enables shape3G.
			if (col.gameObject.transform.name == "shape2G")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape2G").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape2G").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape2G").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator22").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p2)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -4.06f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("aw").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud2").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p2 = false;
						GameObject.Find("indicator33").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape3G").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step three of the G set plays sound object v and enables shape4G.
			if (col.gameObject.transform.name == "shape3G")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape3G").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape3G").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape3G").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator33").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p3)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -2.9f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("v").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud3").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p3 = false;
						GameObject.Find("indicator44").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape4G").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step four of the G set plays sound object n and enables shape5G.
			if (col.gameObject.transform.name == "shape4G")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape4G").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape4G").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape4G").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator44").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p4)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -1.92f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("n").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud4").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p4 = false;
						GameObject.Find("indicator55").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape5G").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step five of the G set plays sound object o and enables shape6G.
			if (col.gameObject.transform.name == "shape5G")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape5G").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape5G").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape5G").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator55").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p5)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", -1.02f, "y", 1f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("o").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud5").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameManager.Instance.p5 = false;
						GameObject.Find("indicator66").GetComponent<SpriteRenderer>().enabled = true;
					}
					yield return new WaitForSeconds(1f);
					GameObject.Find("shape6G").GetComponent<BoxCollider>().enabled = true;
				}
			}
			// Step six of the G set plays sound object b, starts stars, and moves Button5 the same
			// way as the other sets.
			if (col.gameObject.transform.name == "shape6G")
			{
				Debug.Log("collision accur12");
				GameObject.Find("shape6G").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("shape6G").GetComponent<SpriteRenderer>().color.a + 0.08f);
				if (GameObject.Find("shape6G").GetComponent<SpriteRenderer>().color.a >= 1f)
				{
					GameObject.Find("indicator66").GetComponent<SpriteRenderer>().enabled = false;
					if (GameManager.Instance.p6)
					{
						iTween.Pause(GameObject.Find("brush1"));
						yield return new WaitForSeconds(0.1f);
						iTween.MoveTo(GameObject.Find("brush1"), iTween.Hash("x", 0.1f, "y", 2f, "islocal", true));
						GameObject.Find("rubing").GetComponent<AudioSource>().Stop();
						GameObject.Find("Off11").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
						StartCoroutine(btnOffBlink());
						GameObject.Find("b").GetComponent<AudioSource>().Play();
						GameObject.Find("GudGud6").GetComponent<ParticleSystem>().Play();
						GameObject.Find("ps").GetComponent<AudioSource>().Play();
						GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
						GameManager.Instance.p6 = false;
					}
					yield return new WaitForSeconds(1f);
					iTween.MoveTo(GameObject.Find("Button5"), iTween.Hash("y", 0.83f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));
				}
			}
		}
		// Settles the pieces b11, b22, b33 and b44 when they reach this object. The four blocks
		// match apart from the piece name and b11's target x of -0.21 where the others use -0.22.
		if (gameObject.transform.name == "collider")
		{
			if (col.gameObject.transform.name == "b11")
			{
				Debug.Log("collision Ballon");
				// Turning off the arriving piece's own BoxCollider stops it from producing new
				// contacts, so each piece starts this block at most once.
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				// The piece moves to local (-0.21, -1.006) over 1 s with linear easing.
				iTween.MoveTo(GameObject.Find("b11"), iTween.Hash("x", -0.21f, "y", -1.006f, "easetype", iTween.EaseType.linear, "time", 1, "islocal", true));
				yield return new WaitForSeconds(0.1f);
				// The rotation to z 0 starts 0.1 s into the 1 s move and also lasts 1 s. The two
				// overlap, and the rotation ends 0.1 s after the move.
				iTween.RotateTo(GameObject.Find("b11"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1, "islocal", true));
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				// hand2 and the wall collider come on 2.2 s after the contact (0.1 + 0.1 + 2),
				// which is 1 s after the rotation has finished.
				yield return new WaitForSeconds(2f);
				GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
				// All four pieces enable the same wall collider, so the first piece to settle
				// switches it on and later pieces only set it again.
				GameObject.Find("wall").GetComponent<BoxCollider>().enabled = true;
			}
			// Same sequence for b22, targeting local x -0.22.
			if (col.gameObject.transform.name == "b22")
			{
				Debug.Log("collision Ballon");
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				iTween.MoveTo(GameObject.Find("b22"), iTween.Hash("x", -0.22f, "y", -1.006f, "easetype", iTween.EaseType.linear, "time", 1, "islocal", true));
				yield return new WaitForSeconds(0.1f);
				iTween.RotateTo(GameObject.Find("b22"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1, "islocal", true));
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds(2f);
				GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("wall").GetComponent<BoxCollider>().enabled = true;
			}
			// Same sequence for b33, targeting local x -0.22.
			if (col.gameObject.transform.name == "b33")
			{
				Debug.Log("collision Ballon");
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				iTween.MoveTo(GameObject.Find("b33"), iTween.Hash("x", -0.22f, "y", -1.006f, "easetype", iTween.EaseType.linear, "time", 1, "islocal", true));
				yield return new WaitForSeconds(0.1f);
				iTween.RotateTo(GameObject.Find("b33"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1, "islocal", true));
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds(2f);
				GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("wall").GetComponent<BoxCollider>().enabled = true;
			}
			// Same sequence for b44, targeting local x -0.22.
			if (col.gameObject.transform.name == "b44")
			{
				Debug.Log("collision Ballon");
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				iTween.MoveTo(GameObject.Find("b44"), iTween.Hash("x", -0.22f, "y", -1.006f, "easetype", iTween.EaseType.linear, "time", 1, "islocal", true));
				yield return new WaitForSeconds(0.1f);
				iTween.RotateTo(GameObject.Find("b44"), iTween.Hash("z", 0f, "easetype", iTween.EaseType.linear, "time", 1, "islocal", true));
				GameObject.Find("click5").GetComponent<AudioSource>().Play();
				yield return new WaitForSeconds(2f);
				GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
				GameObject.Find("wall").GetComponent<BoxCollider>().enabled = true;
			}
		}
	}

	/// <summary>
	/// Called by name through iTween's onComplete when a rubber piece's descent ends, so the method
	/// name has to stay as it is for that link to work. Shows hand1 again and hands off to
	/// nextRubber.
	/// </summary>
	public void next()
	{
		GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
		// The counting and arming run as a coroutine because each piece waits 1 s before it gets
		// its tag.
		StartCoroutine(nextRubber());
	}

	/// <summary>
	/// Maps the finished-piece count to the next piece to arm. If countRubber starts at 0, the
	/// first finished piece raises it to 1 and arms r2, and the seventh arms r9. The eighth arms no
	/// piece and readies Off11 instead. Any later call only plays material2 and keeps counting.
	/// </summary>
	private IEnumerator nextRubber()
	{
		GameObject.Find("material2").GetComponent<ParticleSystem>().Play();
		// Incrementing before the comparisons is what makes the first call land on count 1.
		GameManager.Instance.countRubber++;
		if (GameManager.Instance.countRubber == 1)
		{
			// The collider comes on first and the Rubber tag follows 1 s later. Contacts during
			// that second reach the stopper but fail its tag test, so the piece isn't carried yet.
			GameObject.Find("r2").GetComponent<BoxCollider>().enabled = true;
			yield return new WaitForSeconds(1f);
			GameObject.Find("r2").tag = "Rubber";
		}
		else if (GameManager.Instance.countRubber == 2)
		{
			GameObject.Find("r3").GetComponent<BoxCollider>().enabled = true;
			yield return new WaitForSeconds(1f);
			GameObject.Find("r3").tag = "Rubber";
		}
		else if (GameManager.Instance.countRubber == 3)
		{
			GameObject.Find("r4").GetComponent<BoxCollider>().enabled = true;
			yield return new WaitForSeconds(1f);
			GameObject.Find("r4").tag = "Rubber";
		}
		else if (GameManager.Instance.countRubber == 4)
		{
			GameObject.Find("r5").GetComponent<BoxCollider>().enabled = true;
			yield return new WaitForSeconds(1f);
			GameObject.Find("r5").tag = "Rubber";
		}
		else if (GameManager.Instance.countRubber == 5)
		{
			GameObject.Find("r6").GetComponent<BoxCollider>().enabled = true;
			yield return new WaitForSeconds(1f);
			GameObject.Find("r6").tag = "Rubber";
		}
		else if (GameManager.Instance.countRubber == 6)
		{
			GameObject.Find("r7").GetComponent<BoxCollider>().enabled = true;
			yield return new WaitForSeconds(1f);
			GameObject.Find("r7").tag = "Rubber";
		}
		else if (GameManager.Instance.countRubber == 7)
		{
			// Count 7 arms the object named r9.
			GameObject.Find("r9").GetComponent<BoxCollider>().enabled = true;
			yield return new WaitForSeconds(1f);
			GameObject.Find("r9").tag = "Rubber";
		}
		else if (GameManager.Instance.countRubber == 8)
		{
			// On the eighth piece, hand1 is hidden again shortly after next showed it. Off11's
			// collider is enabled and its blink starts, but its SpriteRenderer is left as it is,
			// unlike the brush steps, which also show the sprite.
			yield return new WaitForSeconds(0.1f);
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("Off11").GetComponent<BoxCollider>().enabled = true;
			StartCoroutine(btnOffBlink());
		}
	}

	/// <summary>
	/// The loop shows the button white for 1 s and dark grey (0.2) for 0.2 s, a 1.2 s cycle. It
	/// restarts itself with no exit, so it runs until this object's coroutines stop. A call while
	/// the loop runs returns at once, so one loop blinks the sprite.
	/// </summary>
	private IEnumerator btnOffBlink()
	{
		// A second caller returns here while the loop holds the flag. If the loop is stopped
		// partway through a cycle, the flag stays true and every later call returns here too.
		if (offBlinking) yield break;
		// The flag is set before the first wait, so calls made during the next 1.2 s are turned
		// away.
		offBlinking = true;
		yield return new WaitForSeconds(1f);
		// Setting the color outright to dark grey with alpha 1 also replaces any other tint or
		// transparency on Off11.
		GameObject.Find("Off11").GetComponent<SpriteRenderer>().color = new Color(0.2f, 0.2f, 0.2f, 1f);
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("Off11").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
		// The flag must be cleared before the restart: StartCoroutine runs the new call up to its
		// first wait straight away, and with the flag still true that call would exit at once and
		// end the loop.
		offBlinking = false;
		StartCoroutine(btnOffBlink());
	}

	private void Update()
	{
	}
}
