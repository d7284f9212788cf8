/*
 * Declares PlayerManager as a UnityAllSceneSingleton subclass with no members of its own.
 */
using UnityEngine;
using GalvaTra;

public class PlayerManager : UnityAllSceneSingleton<PlayerManager>
{
}
