/*
 * Shows a number of fire objects that grows with the global equipment-1 level. Level 1 shows the
 * first two, each further level adds the next two, and level 5 shows all ten. Start switches on
 * the first two. Update compares a cached level with G_V_C.equiment1Lv and rewrites the active
 * states only when that level changes. A level outside 1 to 5 leaves whatever is already shown
 * untouched, and gameObjFires needs at least ten entries.
 */
using UnityEngine;

public class Eq1LvControllerOfC16 : MonoBehaviour
{
	/// <summary>
	/// Last level that was applied. It starts at 0, so the first Update with any nonzero level
	/// always runs one of the branches below.
	/// </summary>
	private int numLv;
	public GameObject[] gameObjFires;
	// Start is called before the first frame update
	void Start()
	{
		// Makes the level-1 pair visible before the first Update, which covers a level of 0 where
		// no branch runs.
		gameObjFires[0].SetActive(true);
		gameObjFires[1].SetActive(true);
	}
	
	// Update is called once per frame
	void Update()
	{
		// Only acts when the level changes, so SetActive is not called every frame while the level
		// stays the same.
		if (numLv != G_V_C.equiment1Lv)
		{
			numLv = G_V_C.equiment1Lv;
			if (numLv == 1)
			{
				gameObjFires[0].SetActive(true);
				gameObjFires[1].SetActive(true);
				gameObjFires[2].SetActive(false);
				gameObjFires[3].SetActive(false);
				gameObjFires[4].SetActive(false);
				gameObjFires[5].SetActive(false);
				gameObjFires[6].SetActive(false);
				gameObjFires[7].SetActive(false);
				gameObjFires[8].SetActive(false);
				gameObjFires[9].SetActive(false);
			}
			if (numLv == 2)
			{
				gameObjFires[0].SetActive(true);
				gameObjFires[1].SetActive(true);
				gameObjFires[2].SetActive(true);
				gameObjFires[3].SetActive(true);
				gameObjFires[4].SetActive(false);
				gameObjFires[5].SetActive(false);
				gameObjFires[6].SetActive(false);
				gameObjFires[7].SetActive(false);
				gameObjFires[8].SetActive(false);
				gameObjFires[9].SetActive(false);
			}
			if (numLv == 3)
			{
				gameObjFires[0].SetActive(true);
				gameObjFires[1].SetActive(true);
				gameObjFires[2].SetActive(true);
				gameObjFires[3].SetActive(true);
				gameObjFires[4].SetActive(true);
				gameObjFires[5].SetActive(true);
				gameObjFires[6].SetActive(false);
				gameObjFires[7].SetActive(false);
				gameObjFires[8].SetActive(false);
				gameObjFires[9].SetActive(false);
			}
			// Level 4 shows indices 0 to 7, for example, and hides 8 and 9, which follows the
			// two-per-level pattern.
			if (numLv == 4)
			{
				gameObjFires[0].SetActive(true);
				gameObjFires[1].SetActive(true);
				gameObjFires[2].SetActive(true);
				gameObjFires[3].SetActive(true);
				gameObjFires[4].SetActive(true);
				gameObjFires[5].SetActive(true);
				gameObjFires[6].SetActive(true);
				gameObjFires[7].SetActive(true);
				gameObjFires[8].SetActive(false);
				gameObjFires[9].SetActive(false);
			}
			if (numLv == 5)
			{
				gameObjFires[0].SetActive(true);
				gameObjFires[1].SetActive(true);
				gameObjFires[2].SetActive(true);
				gameObjFires[3].SetActive(true);
				gameObjFires[4].SetActive(true);
				gameObjFires[5].SetActive(true);
				gameObjFires[6].SetActive(true);
				gameObjFires[7].SetActive(true);
				gameObjFires[8].SetActive(true);
				gameObjFires[9].SetActive(true);
			}
		}
	}
}
