using UnityEngine;
/// <summary>
/// Removes the object once it falls more than 9 units below the camera.
/// </summary>
public class dead : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if(transform.position.y< Camera.main.transform.position.y - 9)
		{
			Destroy(gameObject);
		}
	}
}
