/*
 * MonoBehaviour whose Start and Update callbacks are both empty.
 */
using UnityEngine;

public class FireControlUnit : MonoBehaviour
{
	void Start()
	{
	}

	void Update()
	{
	}
}
