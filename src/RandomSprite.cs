using UnityEngine;

public class RandomSprite : MonoBehaviour {

    public Sprite[] imgSprite;
    // Use this for initialization
    void Start ()
    {
        int i = Random.Range(0, imgSprite.Length);//获取一个随机的数
        gameObject.GetComponent<SpriteRenderer>().sprite = imgSprite[i];
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
