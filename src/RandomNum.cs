/*
 * Logs the digits 0 to 9 in random order: each ran call picks a random remaining entry and removes
 * it, so none repeats.
 */
using System.Collections;
using UnityEngine;
/// <summary>
/// 关于随机的
/// </summary>
public class RandomNum : MonoBehaviour
{
    ArrayList nums;
    // Use this for initialization
    void Start ()
    {
        //保存0到9的数字
        nums = new ArrayList();
        nums.Add(0);
        nums.Add(1);
        nums.Add(2);
        nums.Add(3);
        nums.Add(4);
        nums.Add(5);
        nums.Add(6);
        nums.Add(7);
        nums.Add(8);
        nums.Add(9);

        //打印10次
        for (int i = 0; i < 10; i++)
        {
            ran();
        }
    }
    void ran()
    {
        //10内随机挑一个数字
        int numIndex = Random.Range(0, nums.Count);
        int num = (int)nums[numIndex];
        // Removal prevents repeats; the ten calls in Start empty the list exactly.
        nums.RemoveAt(numIndex);
        Debug.Log(num);
    }
}
