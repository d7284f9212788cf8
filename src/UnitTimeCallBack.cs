/*
 * Calls EventHandler.OnTimeEnd once, on the first Update in which `time` seconds have passed since
 * Awake. The countdown starts in Awake, so time before the first Update counts toward it, and
 * OnTimeEnd can also be called directly.
 */
using System;
using UnityEngine;

public class UnitTimeCallBack : MonoBehaviour
{
    public TimeEventHandler EventHandler;
    public float time;
    private bool beginUpdate;
    private float currentTime;

    // Use this for initialization
    void Awake()
    {
        this.beginUpdate = true;
        this.currentTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        if (this.beginUpdate)
        {
            if (Time.time - this.currentTime >= this.time)
            {
                this.OnTimeEnd();
                // Cleared after firing so the handler is told only once; a zero or negative time
                // fires on the first Update.
                this.beginUpdate = false;
            }
        }
    }

    public void OnTimeEnd()
    {
        if (this.EventHandler != null)
        {
            this.EventHandler.OnTimeEnd();
        }
    }
}
