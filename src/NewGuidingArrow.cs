/*
 * Points an arrow along the nav-mesh path from the agent to the current hint, and then, once no
 * hint is active or shouting, to the escape checkpoint. The checkpoint stays hidden until hints
 * are done and, on guard-key levels, until the key is equipped. The arrow's color follows the
 * ratio of remaining to starting distance. The starting distance is re-measured whenever the
 * shared Constants.ColorChangedVariable flag is raised.
 */
using UnityEngine;

public class NewGuidingArrow : MonoBehaviour {		
	public GameObject targetObj;
	public Transform CurrentHint;
	public UnityEngine.NavMeshAgent agent;
	public bool HintsCompleted=false;
	public HintsSerialActivation HintsPos;
	public MeshRenderer arrowSprite;
	bool startGuiding=false;
	public float startingDistance;
	public float remainingDistance;
	public Color ArrowColor;
	// Use this for initialization
	void Start () {
		// Guiding setup runs 0.1 s after Start rather than at once.
		Invoke("DisableArrow",0.1f);
	}
	void DisableArrow()
	{
		// Levels above 20 get no arrow; lower levels start guiding and hide the escape checkpoint
		// until the hints are finished.
		if(Constants.Selected_Level>20)
		{
			if(this.gameObject)
				this.gameObject.SetActive(false);
		}
		else
		{
			startGuiding=true;
			targetObj=GameObject.FindGameObjectWithTag(Constants.TANK3D_TAG_ESCAPE_CHECKPOINT);
			if(targetObj)
			{	
				targetObj.SetActive(false);
			}
		}
	}
	// Update is called once per frame
	void Update () {
		if(startGuiding)
		{
			if(HintsCompleted)
			{
				if(Constants.GuardKeyLevel==false || (Constants.GuardKeyLevel==true && Constants.KeyEquipped==true))
				{
					if(targetObj)
						targetObj.SetActive(true);
				}
				
				// Reuses the agent's own path object as the buffer that CalculatePath fills.
				UnityEngine.NavMeshPath PathPoints=	agent.path;
							
				if(agent.enabled && targetObj)
				{		
					agent.CalculatePath(targetObj.transform.position, PathPoints);
					// Corner 0 is the path's start, so corner 1 is the next point to head for;
					// with fewer corners the arrow keeps its heading.
					if (PathPoints.corners.Length > 1)
						this.transform.LookAt(PathPoints.corners [1]);
					// Keeps only the yaw so the arrow stays level.
					this.transform.eulerAngles = new Vector3 (0, this.transform.eulerAngles.y, 0);	
					if(Constants.ColorChangedVariable==true)
					{
						startingDistance=Vector3.Distance(agent.transform.position, targetObj.transform.position);
						Constants.ColorChangedVariable=false;
					}	
					remainingDistance=Vector3.Distance(agent.transform.position, targetObj.transform.position);
					ChangeColor(remainingDistance,startingDistance);
				}
				
			}
			else
			{
				// Hint mode lasts while the current hint is active or shows a shout icon; the
				// first hint that is neither ends it for good.
				if(HintsPos.Hints[HintsPos.currentHintnumber].GetComponent<HintDesc>().IsAcTive ||(HintsPos.Hints[HintsPos.currentHintnumber].GetComponent<HintDesc>().ShoutIconHint))
				{
					CurrentHint=HintsPos.Hints[HintsPos.currentHintnumber].transform;
					UnityEngine.NavMeshPath	PathPoints=new UnityEngine.NavMeshPath();
					if(agent.enabled)
					{		
							agent.CalculatePath(CurrentHint.transform.position, PathPoints);
							if (PathPoints!= null)
							{ 
								if(PathPoints.corners.Length > 1)
								{
									this.transform.LookAt(PathPoints.corners [1]);
								}
							}
							this.transform.eulerAngles = new Vector3 (0, this.transform.eulerAngles.y, 0);	
							if(Constants.ColorChangedVariable==true)
							{
								startingDistance=Vector3.Distance(agent.transform.position, CurrentHint.transform.position);
								Constants.ColorChangedVariable=false;
							}	
							remainingDistance=Vector3.Distance(agent.transform.position, CurrentHint.transform.position);
							ChangeColor(remainingDistance,startingDistance);
					}
				}
				else
				{
					HintsCompleted=true;
				}
			}
		}
	}

	public void ChangeColor(float RemDistance,float TotalDistance)
	{
		// Divides the remainingDistance field by TotalDistance; below 1 only red changes, e.g. 0.5
		// gives 1.275; above 1 the ratio caps at 2 and only green changes, e.g. 1.5 gives 1.275;
		// exactly 1 leaves the color unchanged.
		float Value=remainingDistance/TotalDistance;
		if(Value<1)
		{
			ArrowColor.r=(float)(Value*2.55);
			arrowSprite.material.color=ArrowColor;
			
		}
		if(Value>1)
		{
			if(Value>2)
				Value=2;
			ArrowColor.g=(float)((2-Value)*2.55);
			arrowSprite.material.color=ArrowColor;
		}
	}
}
