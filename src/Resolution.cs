using UnityEngine;

public class Resolution : MonoBehaviour {

	/// <summary>
	/// Target aspect parts; both must be nonzero, since the screen size is divided by them.
	/// </summary>
	public int nPerWidth;
	public int nPerHeight;

	void Awake()
	{
		this.ResolutionView();
	}

	/// <summary>
	/// 초기해상도 및 방향 해상도 등을 지정!
	/// 화면비율에 맞게 카메라 영역의 높이를 줄임.
	/// </summary>
	void ResolutionView()
	{
		// 해상도 비율을 구하기 위해 현재 해상도를 비율로 표시!
		
		Vector2 vResolutionRate = new Vector2(Screen.width / nPerWidth, Screen.height / nPerHeight);
		
		// x < y 이면
		// example) resolutionRate x : y = 2 < 3 = 4 : 6
		if (vResolutionRate.x < vResolutionRate.y)
		{
			// Viewport height fraction, e.g. a 16:9 target on 1280x1024 gives 9/16*1280/1024 =
			// 0.703.
			float resH = (float)nPerHeight / nPerWidth * Screen.width /Screen.height;
			// Half the unused height (0.148 here) offsets the band so it stays centred.
			float resY = (1.0f - resH) * 0.5f;
			
			// Rect(float left, float top, float width, float height);
			Camera.main.rect = new Rect(0f, resY, 1f, resH);
		}
	}
}
