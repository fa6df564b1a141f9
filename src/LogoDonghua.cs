using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class LogoDonghua : MonoBehaviour
{
    public AudioSource shengyin;
    // Start is called before the first frame update
    void Start()
    {
        shengyin =GetComponent<AudioSource>();
        StartCoroutine(Zairu());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator Zairu()
    {
        transform.DOScale(new Vector3(1f,1f,1f),0.5f);
        yield return new WaitForSeconds(3.5f);
        shengyin.Play();
    }
}
