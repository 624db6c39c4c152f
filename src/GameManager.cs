using UnityEngine;

/// <summary>
/// This is a plain class rather than a component, so its one instance keeps its values across scene
/// loads for the life of the app.
/// </summary>
public class GameManager 
{
	public bool p1 = true;
	public bool p2 = true;
	public bool p3 = true;
	public bool p4 = true;
	public bool p5 = true;
	public bool p6 = true;

	public Vector3 is_old_position;


	public int countRubber = 0;

	public int wall1 = 0;
	public int wall2 = 0;
	public int wall3 = 0;

	public int rooler = 0;
	public int ballonCount= 0;
	public int ballonCount2=0;
	public int nextCount = 0;
	public int wall = 0;
	public int ballonAirCount = 0;

	public int wall11 = 0;
	public int wall22 = 0;
	public int nextScene = 0;

	public bool m1Used = false;
	public bool m2Used = false;
		// static 변수이므로 단하나로 만들어진다 
	static GameManager instance;

	private GameManager()
	{
	}

	// 단 하나의 인스턴스를 돌려주는 프로퍼티
	public static GameManager Instance
	{
		get
		{
			// The instance is created on first access, and later calls return the same object.
			if (instance == null)
			{
				instance = new GameManager();    // new 로 만드는 스크립트는  monobehavior 아니다
				// 이오브젝트는 한번실행 하지않으면 null이다 
			}
			return instance;
		}
	}
}
