/*
 * Declares a MonoBehaviour component with only an empty constructor.
 */
using GalvaTra;
using GalvaTra;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;

public class LayoutManager : MonoBehaviour
{
	public LayoutManager()
	{
	}
}
