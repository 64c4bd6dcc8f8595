/*
 * Holding UP moves the object forward at 8 units per second and sets IsWalk to 1; otherwise IsWalk
 * is 0.
 */
using UnityEngine;

public class Walker : MonoBehaviour {

	Animator anim;
	int i;

	void Start()
	{
		i = 0;
		anim    = GetComponent<Animator>();
	}
	void Update()
	{			
		if (Input.GetButton ("UP"))
		{
			i = 1;
			anim.SetInteger ("IsWalk", i);

			transform.Translate (Vector3.forward * 8 * Time.deltaTime);
		}	
		else
		{
			i         = 0;
			anim.SetInteger ("IsWalk", i);
		}
	}
}
