/*
 * Starts a coroutine named nug, looked up by string, when the object starts.
 */
using UnityEngine;

public class test2 : MonoBehaviour
{
	void Start ()
	{
		StartCoroutine ("nug");
	}
}
