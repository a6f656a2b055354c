/*
 * Serializable record of ten integer fields, item1 to item10, each defaulting to zero.
 */
using UnityEngine;
using System;

[Serializable]
public class DemoData
{
	public int item1;
	public int item2;
	public int  item3;
	public int item4;
	public int item5;
	public int item6;
	public int item7;
	public int item8;
	public int item9;
	public int item10;
	
}
