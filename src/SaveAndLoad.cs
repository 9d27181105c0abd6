using UnityEngine;

public class SaveAndLoad : MonoBehaviour {

	static SaveAndLoad _instance = null;
	/// <summary>
	/// Found on first use and cached; if none is active, logs an error and returns null.
	/// </summary>
	public static SaveAndLoad Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(SaveAndLoad)) as SaveAndLoad;
				
				if (_instance == null)
				{
					Debug.LogError("There's no active SaveAndLoad object");
				}
			}
			return _instance;
		}
	}
	
	public int getStage;	// 게임에서 얻어오는 현재 스테이지 정보
	public int[] CollectionItem = null;	//모은 아이템들을 담는 그릇
	
	//start 함수가 호출될 때 그릇의 수를 지정해준다.
	void Start()
	{
		// Twenty slots for keys Item1 to Item20; LoadItem and ResetItem throw if called before
		// Start.
		CollectionItem = new int[20];
	}
	
	public void Purchase()	// 튜토리얼 완료 / 구매 성공 했을 때
	{
		PlayerPrefs.SetInt("Purchase", 1);
	}

	public void SaveItem(int _itemNum)	// 아이템을 모았을 때 해당 아이템 수 저장
	{
        PlayerPrefs.SetInt("Item" + _itemNum, 1);
	}
	
	public void LoadItem()	// 모은 아이템 수 만큼 불러옴
	{
		for(int i = 0; i < 20; i++) {
            // Slot i holds key Item(i+1); an item never saved reads as 0.
            CollectionItem[i] = PlayerPrefs.GetInt("Item" + (i + 1));
		}
	}

    public void ResetItem() // 모든 아이템 정보 리셋
    {
        for (int i = 0; i < 20; i++)
        {
            CollectionItem[i] = 0;
        }
    }

	public void SaveStage(int _stage)		// 플레이 한 스테이지 중 처음 클리어 했을 때 스테이지 정보 저장
	{
		getStage = _stage;
		PlayerPrefs.SetInt("Stage", getStage);
        Debug.Log("Save");
	}

	public void LoadStage()					// 불러온 스테이지 가져옴
	{
		getStage = PlayerPrefs.GetInt("Stage");
        Debug.Log("Load");
	}

	public void DataReset()
	{
		// Purchase is not deleted, so it survives a reset.
		PlayerPrefs.DeleteKey("Stage");
		for(int i = 0; i < 20; i++) {
            PlayerPrefs.DeleteKey("Item" + (i + 1));
		}
	}
}
