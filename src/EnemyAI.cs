/*
 * Drives an enemy's patrol with a NavMeshAgent. It starts toward a random EnemyTarget; each time
 * it comes within 0.3 units, it picks a different target, plays the wait animation and pauses two
 * seconds before moving on. Update acts only while startUpdate and canUpdate are both true, and
 * delayed Invoke calls set them again. After cancelPreviousInvokes ends patrolling, the next
 * arrival freezes the agent and shows the game-over panel.
 */
using UnityEngine;

public class EnemyAI : MonoBehaviour {

	public GameObject[] target;
	public GameObject[] hidingTarget;
	Vector3 startPos ;
	Vector3 hidingTargetPos;
	int pos ;
	int hidingIndex ;
	NavMeshAgent nav;
	bool canUpdate;
	bool startUpdate;
	int nextTarget; 
	Animator anim;
	bool petroling;
	bool hiding;

	// Use this for initialization
	void Start () {
		hiding = false;
		petroling = true;
		anim = GetComponent<Animator>();
		anim.SetBool("canWalk",true);
		canUpdate = true;
		startUpdate = false;
		nav = GetComponent<NavMeshAgent>();
		target = GameObject.FindGameObjectsWithTag("EnemyTarget");
		// With int arguments, Random.Range excludes the upper bound, so pos is a valid index; if
		// no EnemyTarget exists, target[pos] throws.
		pos = Random.Range(0,target.Length);
		startPos = target[pos].transform.position;
		hidingTarget = GameObject.FindGameObjectsWithTag("EnemyHidingTarget");
		print ("StartingPos"+target[pos].name);

		transform.LookAt(startPos);
		nav.destination = startPos;
		// Update ignores the agent for its first second, so the arrival test does not run before
		// the agent has started toward startPos.
		Invoke("StartUpdate",1f);
	}

	void StartUpdate()
	{
		startUpdate = true;
	}



	// Update is called once per frame
	void Update () {	
		if (startUpdate)
		{	
			if (canUpdate && nav.enabled )
			{
				if (nav.remainingDistance < 0.3)
				{	
					if (petroling){
						AssignNewPos();
						// Both flags stay false during the pause, so Update ignores the agent
						// until changeTargetNow and, two seconds later, StartUpdate set them again.
						canUpdate=false;
						startUpdate=false;
						nav.Stop(true);
						anim.SetTrigger("canWait");
					Invoke("changeTargetNow",2f);
				}
				else if (!petroling){
					// Reached while not patrolling: the agent is halted with zero speed, the
					// GamePlayInterface game-over object is shown, and clearing startUpdate stops
					// further checks.
					nav.Stop(true);
					nav.speed = 0;
					GameObject gameOver = GameObject.Find("GamePlayUIHandler").GetComponent<GamePlayInterface>().gameOver;
					gameOver.SetActive(true);
					startUpdate = false;
				} 
				else if(hiding){
					
				}
			}
		}
	}
}
	
	
	/// <summary>
	/// Drops any pending StartUpdate or changeTargetNow calls and ends patrolling, but leaves
	/// canUpdate and startUpdate unchanged.
	/// </summary>
	public void cancelAllInvoke()
	{
		CancelInvoke();
		petroling = false;
		
	}

	/// <summary>
	/// Unlike cancelAllInvoke, this re-enables Update at once, so the next arrival takes the
	/// game-over branch.
	/// </summary>
	public void cancelPreviousInvokes()
	{
		CancelInvoke();
		petroling=false;
		canUpdate = true;
		startUpdate = true;
		
		hiding = true;
		
	}

	void changeTargetNow()
	{
		canUpdate = true;
		// startUpdate stays false for two more seconds, so the stale remainingDistance from the
		// old stop does not trigger another arrival.
		startUpdate = false;
		nav.Resume();
		
		nav.destination = target[nextTarget].transform.position;
		Invoke("StartUpdate",2f);
	}

	void AssignHidingPos()
	{
		hiding = true;
		hidingIndex = Random.Range(0,hidingTarget.Length);
		nav.destination = hidingTarget[hidingIndex].transform.position;
		gameObject.GetComponent<NavMeshAgent> ().speed = 0.7f;
		nav.Resume();
		gameObject.GetComponent<Animator>().SetBool("canRun",true);
		Invoke("StartUpdate",2f);
	}

	void AssignNewPos()
	{
		
		nextTarget = Random.Range(0,target.Length);
		print("PreviousPos"+target[pos].name);
		print ("NextPos"+target[nextTarget].name);
		// Example: with 4 targets, pos 3 and a roll of 3, nextTarget becomes (3+1)%4 = 0, so the
		// enemy never picks the point it is standing on.
		if (pos == nextTarget)
		{
			nextTarget++;
			nextTarget = nextTarget%target.Length;
			pos = nextTarget;
			print ("AfterInc"+target[pos].name);
		}
		else if(pos!=nextTarget)
		{
			print("NormalNex"+target[pos].name);
			pos = nextTarget;
		}
	}
}
