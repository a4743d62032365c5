/*
 * Takes all its behaviour from ImageMonoBehaviour; its own Start and Update are empty.
 */
using UnityEngine;

public class GameRecipeComboString : ImageMonoBehaviour
{
	
	// 起動時のみ1回呼ばれ
	void Start()
	{
	}
	
	
	// 描画が呼ばれるたび呼ばれる
	void Update()
	{
	}
}
