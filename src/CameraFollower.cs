using UnityEngine;

public class CameraFollower : MonoBehaviour
{
	
	public GameObject Target;
	public Vector3 Offset;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Target)
		{
			// A factor of deltaTime times 10 closes about a sixth of the gap per frame at 60 fps.
			transform.position = Vector3.Lerp(transform.position, Target.transform.position + Offset, Time.deltaTime * 10);
		}
	}
}
