/*
 * Static integer tables read by index, e.g. beardPrice[2] is 80. The first entry is 0 in every
 * item table except tattoosPrice, which starts at 70.
 */
using UnityEngine;

public class itemsPriceMenu
{

	public static int[] glovePrice = new int[]{0,60 ,70 ,100,100,100};
    public static int[] beardPrice = new int[] { 0, 70,80,100,100,100 };
     public static int[] moustachePrice = new int[] { 0, 60,60,100,100, 100 };
     public static int[] shortsPrice = new int[] { 0, 80,80,100,100,100 };
     public static int[] tattoosPrice = new int[] { 70, 70, 70, 100, 100, 200 };
	public static int[] skinPrice = new int[]{0,150, 200 };
	public static int[] hairPrice = new int[]{0,70,80,100,120, 120 };
	public static int[] playerGymUpgradeLevel = new int[]{0,15,30,45,70,30,30,35,35,40,40};
	/// <summary>
	/// Costs fall as the index rises, ending at 0.
	/// </summary>
	public static int[] unlockEnemyPrice = new int[]{450,400,300,200,150,100,100,70,50,0};
	
}
