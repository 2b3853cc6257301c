/*
 * Slides the panel 12.2 units to one side in five steps and jumps it to the opposite side. It then
 * slides back to its starting position, so content can change while it is away. moving blocks
 * overlapping slides, and subclasses override the page methods to add their own checks.
 */
using UnityEngine;
using System.Collections;

public class PanelControl : MonoBehaviour {
	public float rate=0.01f;
	protected bool moving;
	
	public virtual void PrevPage () {
		if (!moving) StartCoroutine(PrevPage2());		
	}
	public virtual void NextPage () {
		if (!moving) StartCoroutine(NextPage2());
	}

	
	IEnumerator NextPage2 () {
		Vector3 p1 = transform.position;
		Vector3 p2 = new Vector3(p1.x - 12.2f, p1.y, p1.z);

		moving = true;
		// i/5.0 gives fractions 0.2 through 1.0, so the last step lands exactly on p2.
		for (int i=1; i<=5; i++) {
			transform.position = Vector3.Lerp(p1,p2,i/5.0f);
			yield return new WaitForSeconds(rate);
		}	
		
		// p2 becomes the starting position so the panel returns exactly where it began, and p1
		// becomes the mirrored start on the other side.
		p2 = p1;
		p1 = new Vector3(p2.x+12.2f, p2.y, p2.z);
		transform.position = p1;
		yield return new WaitForSeconds(rate);
		for (int i=1; i<=5; i++) {
			transform.position = Vector3.Lerp(p1,p2,i/5.0f);
			yield return new WaitForSeconds(rate);
		}
		moving = false;
	}

	IEnumerator PrevPage2 () {
		Vector3 p1 = transform.position;
		Vector3 p2 = new Vector3(p1.x + 12.2f, p1.y, p1.z);

		moving = true;
		for (int i=1; i<=5; i++) {
			transform.position = Vector3.Lerp(p1,p2,i/5.0f);
			yield return new WaitForSeconds(rate);
		}				
		p2 = p1;
		p1 = new Vector3(p2.x-12.2f, p2.y, p2.z);
		transform.position = p1;
		yield return new WaitForSeconds(rate);
		for (int i=1; i<=5; i++) {
			transform.position = Vector3.Lerp(p1,p2,i/5.0f);
			yield return new WaitForSeconds(rate);
		}
		moving = false;
	}
}
