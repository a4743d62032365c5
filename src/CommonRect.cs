using UnityEngine;

//component of collision judgment
public class CommonRect {
	public float x;		//x coordinate
	public float y;		//y coordinate
	public float width;	//width(side length in the x-axis direction)
	public float height;//height(side length in the y-axis direction)

	//constructor
	public CommonRect(float x, float y, float w, float h) {
		this.x = x;
		this.y = y;
		width = w;
		height = h;
	}

	//rectangular and one point collision detection()
	public bool isRect(float bfx, float bfy, float dfx, float dfy) {
		//***クラスインスタンスオブジェクトの位置を基準としてx、yの座標を指定
		//***指定した点が矩形内にあるとき true を返し
		//***矩形外の場合 false を返す
		if(x + bfx <= dfx && dfx < x + bfx + width && y + bfy - height <= dfy && dfy < y + bfy) {
			return true;
		}
		return false;
	}
}
