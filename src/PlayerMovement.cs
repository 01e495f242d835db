/*
 * Starts the animator idle, then, once the agent comes within one unit of its destination,
 * triggers idle and stops walking, only once.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour {
	
	UnityEngine.NavMeshAgent Agent;
	Animator Anim;
	bool onlyOnce=true;
	
	void Start () 
	{
		Anim=GetComponent<Animator>();
		Anim.SetTrigger("Idle");
		Agent=GetComponent<UnityEngine.NavMeshAgent>();
	}
	
	void Update () 
	{
		if(Agent.remainingDistance != 0 && Agent.remainingDistance < 1 && onlyOnce)
		{
			Anim.SetTrigger("Idle");
			Anim.SetBool("DoWalk",false);
			onlyOnce=false;
		}	
	}
}
