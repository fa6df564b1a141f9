/*
 * Sets which of six fire objects are visible from G_V_C.equiment1Lv, re-reading the level every
 * frame. Levels 1 to 3 show only the first two. Level 4 and any higher level show all six. A level
 * of 0 or below changes nothing, and gameObjFires needs at least six entries.
 */
using UnityEngine;
using DG.Tweening;

public class Eq1LvControllerOfC17 : MonoBehaviour
{
	private int numLv;
	public GameObject[] gameObjFires;
	// Start is called before the first frame update
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
		// The level is not cached, so the active states are reapplied every frame and override any
		// other script that toggles these objects.
		numLv = G_V_C.equiment1Lv;
		if (numLv != 0)
		{
			if (numLv == 1)
			{
				gameObjFires[0].SetActive(true);
				gameObjFires[1].SetActive(true);
				gameObjFires[2].SetActive(false);
				gameObjFires[3].SetActive(false);
				gameObjFires[4].SetActive(false);
				gameObjFires[5].SetActive(false);
			}
			if (numLv == 2)
			{
				gameObjFires[0].SetActive(true);
				gameObjFires[1].SetActive(true);
				gameObjFires[2].SetActive(false);
				gameObjFires[3].SetActive(false);
				gameObjFires[4].SetActive(false);
				gameObjFires[5].SetActive(false);
			}
			
			if (numLv == 3)
			{
				gameObjFires[0].SetActive(true);
				gameObjFires[1].SetActive(true);
				gameObjFires[2].SetActive(false);
				gameObjFires[3].SetActive(false);
				gameObjFires[4].SetActive(false);
				gameObjFires[5].SetActive(false);
			}
			if (numLv == 4)
			{
				gameObjFires[0].SetActive(true);
				gameObjFires[1].SetActive(true);
				gameObjFires[2].SetActive(true);
				gameObjFires[3].SetActive(true);
				gameObjFires[4].SetActive(true);
				gameObjFires[5].SetActive(true);
			}
			// Unlike the exact checks above, any level of 5 or more lands here.
			if (numLv >= 5)
			{
				gameObjFires[0].SetActive(true);
				gameObjFires[1].SetActive(true);
				gameObjFires[2].SetActive(true);
				gameObjFires[3].SetActive(true);
				gameObjFires[4].SetActive(true);
				gameObjFires[5].SetActive(true);
			}
		}
	}
}
