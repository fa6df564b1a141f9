/*
 * Caps the frame rate at 60, counts frames per real-time second, and keeps the last completed
 * second's count in fps.
 */
using UnityEngine;

public class FPS : MonoBehaviour
{
    private float nextTime;
    private int frameCount;
    private int fps;

    void Awake()
    {
        Application.targetFrameRate = 60;
    }

    void Start()
    {
        nextTime = Time.realtimeSinceStartup + 1;
        frameCount = 0;
    }

    void Update()
    {
        frameCount++;
        // Uses unscaled real time, so Time.timeScale changes don't stretch the one-second window.
        if (Time.realtimeSinceStartup > nextTime)
        {
            fps = frameCount;
            frameCount = 0;
            nextTime = Time.realtimeSinceStartup + 1;
        }
    }
}
