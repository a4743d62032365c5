/*
 * Holds a selection frame's position; setSelect stores the current x and y in sx and sy, and
 * changeSelect drops the selection and flips extend.
 */
using UnityEngine;

public class StatusFrame {
	public int x;
	public int y;
	public bool select;
	public bool extend;
	public int sx;
	public int sy;

	public StatusFrame() {
		x       = 0;
		y       = 0;
		select  = false;
		extend  = false;
		sx      = 0;
		sy      = 0;
	}

	public void setSelect() {
		select	= true;
		sx		= x;
		sy		= y;
	}

	public void clearSelect() {
		select	= false;
		sx		= 0;
		sy		= 0;
	}

	public void changeSelect() {
		clearSelect();
		extend	= !extend;
	}
}
