/*
 * Serializable holder whose constructor gives it a fresh DemoData in _iUser.
 */
using UnityEngine;
using System;

[Serializable]
public class BuyData
{
	public DemoData _iUser;
	
	public BuyData()
	{
	 
		_iUser = new DemoData();
	}
}
