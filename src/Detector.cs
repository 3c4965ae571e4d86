/*
 * Update stores the position of the object named "myTaxi" each frame; after a collision stay with
 * a "delovit"-tagged object, the next Update moves it back to that stored position once.
 */
using UnityEngine;

[System.Serializable]
public class Detector : MonoBehaviour
{
	private GameObject myTaxi;

	public Vector3 prevPosition;

	private bool lovit;
	
	private Collision col;

	public void Update () {
	if(!lovit)
		prevPosition=myTaxi.gameObject.transform.position;
	else if(lovit)
		{
			myTaxi.gameObject.transform.position=prevPosition;
			lovit=false;
		}
	}

	public void OnCollisionStay(Collision col)
	{
		if(col.gameObject.tag=="delovit")
			{
				print(col.gameObject.tag);
				lovit=true;
			}
	}

	public void Main()
	{
		// Update reads myTaxi every frame, so Main must run this lookup first.
		myTaxi=GameObject.Find("myTaxi");
		prevPosition=myTaxi.transform.position;	
	}
}
