/*
 * Inspector-set carry point and carried object; no logic.
 */
using UnityEngine;

public class Crane : MonoBehaviour
{
    public Transform CarryPoint;
    public GameObject CarryObject;
}
