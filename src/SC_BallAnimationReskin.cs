/*
 * Each frame, replaces the renderer's current sprite with the sprite from the Balls/Balls sheet
 * whose name has the skin prefix set by ChangeAnimation in place of its first character.
 */
using UnityEngine;

public class SC_BallAnimationReskin : MonoBehaviour
{
	#region //SINGLETON PATTERN
	static SC_BallAnimationReskin _instance;
	#endregion //REF

	//PRIVATE
	Sprite[] subSprites;
	SpriteRenderer SprRenderer;

	string s_ID;


	//INIT 
	void Awake()
	{
		//Singleton
		_instance = this;
	}

	//INIT 
	void Start()
	{
		subSprites = Resources.LoadAll<Sprite>("Balls/Balls");
		SprRenderer = GetComponent<SpriteRenderer>();

		
	}

	void LateUpdate()
	{
		// For example, prefix "B" and current sprite "A_03" give "B_03". If no sprite matches, the
		// current frame stays.
		string spriteName = s_ID + SprRenderer.sprite.name.Remove( 0 ,1);

		Sprite Spr = System.Array.Find(subSprites,item =>  item.name == spriteName);

		if(Spr)
			SprRenderer.sprite = Spr;
	}


	public static void ChangeAnimation(string _ID)
	{
		_instance.s_ID = _ID;

		Resources.UnloadUnusedAssets();
	}
}
