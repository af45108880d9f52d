using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour
{
	/// <summary>
	/// Set by the mission picker to "level" plus a scene number just before it loads this scene, so
	/// it names the level to wait for.
	/// </summary>
	public static string levelName = "Loading";
	public static int getLevelName;
	private Rect wheelPosition;
	private Vector2 wheelCenter;
	private Vector2 deltaPivot = Vector2.zero;
	float angle = 10;

	Vector3 _homePos =new Vector3(0f, 0.9f, 6f);
	Vector3 _backPos =new Vector3(0f, 0, 5f);
	Vector3 _moreGamesPos = new Vector3 (0.865f, 0.91f, 10);
	Vector3 _continuePos = new Vector3 (0.82f,0f,5);
	Vector3 _wheelPos = new Vector3 (0.4f,1.2f,6);

	GUITexture menuScreenButtonStrip;
	GUITexture downStrip;
	float min;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		angle +=100 * Time.deltaTime;

		float progress = Application.GetStreamProgressForLevel(levelName);
		if (min <= progress)  // uses this techniqe to smooothenly progress 
		{
			min++;
		}

		// Streaming progress runs from 0 to 1, and only a fully streamed level reports exactly
		// 1.0, so the load starts after streaming ends.
		if (Application.GetStreamProgressForLevel(levelName) == 1.0f) // check whether level is loaded or not 
		{
			StartCoroutine(wait()); // wait for two seconds for loading progress to complete and then load the level
		}
		if (Input.GetMouseButtonDown(0))
		{
			MovingControls(Input.mousePosition);
		}
	}

	private void MovingControls(Vector2 position)
	{
	}

	void OnGUI(){

		Matrix4x4 matrixBackup = GUI.matrix;	

		GUI.matrix = matrixBackup;
	}

	IEnumerator wait()
	{
		yield return new WaitForSeconds(2);
		Application.LoadLevel(levelName);	
	}
}
