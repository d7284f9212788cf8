/*
 * Each frame advances an angle by fixedDeltaTime × speed and places the object on an ellipse
 * around the origin (x radius minR, z radius maxR) at its current height. It then turns the object
 * toward (0, deckHeight, 0).
 */
using UnityEngine;

public class CameraEllipseWalkAround : MonoBehaviour
{
    private float ang;
    public float minR = 40;
    public float maxR = 80;
    public float deckHeight = 20;
    public float speed = 0.2f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        ang += Time.fixedDeltaTime * speed;
        transform.position = new Vector3(minR * Mathf.Sin(ang), transform.position.y, maxR * Mathf.Cos(ang));
        transform.LookAt(new Vector3(0, deckHeight, 0));
    }
}
