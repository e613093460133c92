using UnityEngine;

/// <summary>
/// Eases the menu camera toward currentMount each frame; setMount switches the target.
/// </summary>
public class MenuCamControl : MonoBehaviour {
	public Transform currentMount;
	public float speedFactor = 0.1f;
	// Update is called once per frame
	void Update () {
      	// A fixed fraction per frame makes the approach frame-rate dependent; with 0.1 about 10%
      	// of the remaining gap closes each frame and it never quite lands.
      	transform.position = Vector3.Lerp(transform.position, currentMount.position, speedFactor);
        transform.rotation =  Quaternion.Slerp(transform.rotation, currentMount.rotation, speedFactor);

	}

	//Function to move menu camera to new position
	public void setMount(Transform newMount)
	{
		currentMount = newMount;
	}
}
