/*
 * Scene component whose OnGUI draws nothing, adding no controls.
 */
using UnityEngine;
using Umeng;

public class Dplus : MonoBehaviour
{

	void OnGUI(){
		
	}
}
