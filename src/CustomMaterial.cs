/*
 * Gives a trimmed piece the material of the tower's base cube: when it starts, the piece takes a
 * copy of that material and keeps the colour that CubeControl.CutCube gave it.
 */
using UnityEngine;

public class CustomMaterial : MonoBehaviour {

	void Start () {
		MeshRenderer mr = GetComponent<MeshRenderer> ();
		Color c = mr.material.color;
		mr.material = new Material (CubeControl.mTransform.GetComponent<MeshRenderer> ().material);
		mr.material.color = c;
	}
}
