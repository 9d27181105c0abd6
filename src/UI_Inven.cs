/*
 * Plays the bag open or close sound and inventory animation when sent InvenUp or InvenDown;
 * PutItem shows the glove slot only in stage 1.
 */
using UnityEngine;

public class UI_Inven : MonoBehaviour {

	void InvenUp()
	{
		SoundController.PlaySound (SoundController.BagOpen);
		animation.Play ("InvenAni");
	}

	void InvenDown()
	{
		SoundController.PlaySound (SoundController.BagClose);
		animation.Play ("InvenAni2");
	}

	void PutItem()
	{
		if(StageManager.StageInfo == 1)
		{
			transform.FindChild("UI_GloveInven").renderer.enabled = true;
		}
	}
}
