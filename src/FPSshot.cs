/*
 * Locks and hides the cursor, then on each left click casts a ray through the screen centre and,
 * on a hit, places a copy of boom at the hit point for three seconds.
 */
using UnityEngine;
using System.Collections;

public class FPSshot : MonoBehaviour {

	Camera  _camera;

	public GameObject boom;
	// Use this for initialization
	void Start () {
		_camera = GetComponent<Camera>();
		Cursor.lockState = CursorLockMode.Locked;
		Cursor.visible = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			Vector3 point = new Vector3(_camera.pixelWidth/2, _camera.pixelHeight/2, 0);
			Ray ray = _camera.ScreenPointToRay(point);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit))
			{
				StartCoroutine(SphereIndicator(hit.point));
			}
		}
	}

	IEnumerator SphereIndicator(Vector3 pos)
	{
		GameObject sphere = Instantiate(boom) as GameObject;
		sphere.transform.position = pos;

		yield return new WaitForSeconds(3);
		Destroy(sphere);
	}

	void OnGUI()
	{
		int size = 12;
		// Integer division: on a 1920 by 1080 view, size/4 is 3 and size/2 is 6, so the label box
		// starts at (957, 534).
		float PosX = _camera.pixelWidth/2 - size/4;
		float PosY = _camera.pixelHeight/2 - size/2;
		GUI.Label(new Rect(PosX, PosY, size, size), "*");
	}
}
