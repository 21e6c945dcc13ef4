/*
 * Back loads the level named Home Menu through MadLevelManager's MadLevel.
 */
using UnityEngine;
using MadLevelManager;
public class LevelsController : MonoBehaviour
{

	public void Back ()
	{
		MadLevel.LoadLevelByName ("Home Menu");
	}

}
