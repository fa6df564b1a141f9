using UnityEngine;

public class GUIDemo : MonoBehaviour
{
	public int value;
	public Vector2 mPonit;
	public float contentWidth = 100f;
	public float contentHeight = 50f;
	public float FreeTime = 1.5f;
	// Start is called before the first frame update
	void Start()
	{
		
	}

	// Update is called once per frame
	void Update()
	{

	}
	
	 void OnGUI()
	{
		// OnGUI can run several times per frame, and a new style is built on every call.
		GUIStyle style = new GUIStyle();
		style.normal.textColor = new Color(1, 0, 0);
		style.fontSize = 100;
		// mPonit is in screen pixels measured from the top-left.
		GUI.Label(new Rect(mPonit.x, mPonit.y, contentWidth, contentHeight), value.ToString(), style);
	}
}
