/*
 * Moves two cubes back and forth forever: one with the DOMove shortcut, one with a generic
 * getter/setter tween.
 */
using UnityEngine;
using DG.Tweening;

public class Basics : MonoBehaviour
{
	public Transform cubeA;
	public Transform cubeB;

	private void Start()
	{
		//Basics
		DOTween.Init(false, true, LogBehaviour.ErrorsOnly);
		// Loops of -1 repeat without end, and Yoyo with SetRelative moves the cube 2 left and 2
		// up, then back again.
		cubeA.DOMove(new Vector3(-2, 2, 0), 1).SetRelative().SetLoops(-1, LoopType.Yoyo);
		DOTween.To(() => cubeB.position, x => cubeB.position = x, new Vector3(-2, 2, 0), 1).SetRelative().SetLoops(-1, LoopType.Yoyo);
	}
}
