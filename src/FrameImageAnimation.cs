/*
 * Flip-book animation over a list of transforms: the current frame is scaled to one and all others
 * to zero, and a countdown timer, on scaled or unscaled time, steps through them in a loop.
 */
using System.Collections.Generic;
using UnityEngine;

public class FrameImageAnimation : MonoBehaviour
{
	public bool ignoreTimeScale;
	public float frameInterval;
	public float nextLeftTime = 0;
	public List<Transform> frames = new List<Transform>();
	public int currentStateIndex = 0;

	public Transform framesParent;

	private void Start()
	{
		// With no frames the modulo in NextFrameState would divide by zero, so the component
		// disables itself.
		if (frames.Count < 1)
		{
			enabled = false;
		}
		else
		{
			// Starting at -1 makes the first step show frame 0.
			currentStateIndex = -1;
			NextFrameState();
		}
	}

	void Update()
	{
		if (ignoreTimeScale)
		{
			nextLeftTime -= Time.unscaledDeltaTime;
		}
		else
		{
			nextLeftTime -= Time.deltaTime;
		}
		if (nextLeftTime <= 0)
		{
			NextFrameState();
		}
	}
	[ContextMenu("NextFrameState")]
	public void NextFrameState()
	{
		// With 3 frames, for example, index 2 wraps to (2+1)%3 = 0.
		SetFrameIndex((currentStateIndex + 1) % frames.Count);
		nextLeftTime = frameInterval;
	}

	public void SetFrameIndex(int targetIndex)
	{
		currentStateIndex = targetIndex;
		for (int i = 0; i < frames.Count; i++)
		{
			frames[i].localScale = Vector3.zero;
		}
		// An out-of-range index leaves every frame hidden.
		if (targetIndex >= 0 && targetIndex < frames.Count)
		{
			frames[targetIndex].localScale = Vector3.one;
		}
	}

	[ContextMenu("GetFrames")]
	public void GetFrames()
	{
		frames.Clear();
		for (int i = 0; i < framesParent.childCount; i++)
		{
			frames.Add(framesParent.GetChild(i));
		}
		frames.Sort((a, b) =>
		{
			return a.GetSiblingIndex() - b.GetSiblingIndex();
		});
	}
}
