using UnityEngine;
using DG.Tweening;

public class ScaleChange : MonoBehaviour {

	// Use this for initialization
	void Start () {
        transform.DOScale(6, 0.8f);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
