/*
 * Runs a two-second sequence that rises and rotates together, then flattens, while sliding 4 right
 * the whole time. The sequence plays back and forth four times.
 */
using UnityEngine;
using DG.Tweening;

public class Sequences : MonoBehaviour
{
	public Transform target;

	void Start()
	{
		//Sequences

		var s = DOTween.Sequence();
		s.Append(target.DOMoveY(2, 1));
		s.Join(target.DORotate(new Vector3(0, 135, 0), 1));
		s.Append(target.DOScaleY(0.2f, 1));
		// Insert at time 0 with s.Duration() makes the slide span both appended steps.
		s.Insert(0, target.DOMoveX(4, s.Duration()).SetRelative());
		s.SetLoops(4, LoopType.Yoyo);
	}
}
