/*
 * Component whose Start and Update hooks are both empty.
 */
using UnityEngine;

public class GetItem : MonoBehaviour {


	void Start () {
	}

	
	void Update () {
	}
}
