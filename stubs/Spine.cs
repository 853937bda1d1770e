// Stand-in for Spine's SkeletonAnimator: Reset applies initialSkinName as the shown skin.
using UnityEngine;

public class SkeletonAnimator : MonoBehaviour
{
	public string initialSkinName;

	public string skin;

	public void Reset()
	{
		this.skin = this.initialSkinName;
	}
}
