/*
 * On scene start, chooses the room sign number from Level2.sala and static flags that mark rooms
 * already passed, which last across scene loads. A first visit to rooms 1 to 4 sets the next
 * room's flag and sign; a repeat visit goes to GuardarSala instead, which also sets
 * sLetreroSalaNoActivar. Room 5 finishes the game by loading TomaFinalUNO after one second.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[Serializable]
public class SalaActivarFin : MonoBehaviour
{
	[NonSerialized]
	public static bool sLetreroSalaNoActivar = false;
	[NonSerialized]
	public static int sLetreroSala = 0;
	[NonSerialized]
	public static bool sl2 = false;
	[NonSerialized]
	public static bool sl3 = false;
	[NonSerialized]
	public static bool sl4 = false;
	[NonSerialized]
	public static bool sl5 = false;
	[NonSerialized]
	public static bool escenaFinal = false;
	
	public string myLevel = "";
    
	public virtual IEnumerator Start()
	{
		// Cleared on each start, so only a repeat visit or room 5 leaves it set.
		sLetreroSalaNoActivar = false;
		int val = Level2.sala;
		if (val == 1)
		{
			if (!sl2)
			{
				sl2 = true;
				sLetreroSala = 2;
			}
			else
			{
				GuardarSala();
			}
		}
		else
		{
			if (val == 2)
			{
				if (!sl3)
				{
					sl3 = true;
					sLetreroSala = 3;
				}
				else
				{
					GuardarSala();
				}
			}
			else
			{
				if (val == 3)
				{
					if (!sl4)
					{
						sl4 = true;
						sLetreroSala = 4;
					}
					else
					{
						GuardarSala();
					}
				}
				else
				{
					if (val == 4)
					{
						if (!sl5)
						{
							sl5 = true;
							sLetreroSala = 5;
						}
						else
						{
							GuardarSala();
						}
					}
					else
					{
						if (val == 5)
						{
							escenaFinal = true;
							GuardarSala();
							print("F I N");
							yield return new WaitForSeconds(1);
							Application.LoadLevel("TomaFinalUNO");
						}
					}
				}
			}
		}
	}
    
	/// <summary>
	/// Sets the sign to the highest room whose flag and all earlier flags are set; e.g. sl2 and sl3
	/// set with sl4 clear gives 3. Any other mix leaves sLetreroSala unchanged.
	/// </summary>
	public virtual void  GuardarSala ()
	{
		sLetreroSalaNoActivar = true;
		if (escenaFinal)
		{
			sLetreroSala = 0;
		}
		else
		{
			if (sl2 && !sl3 && !sl4 && !sl5)
			{
				sLetreroSala = 2;
			}
			else
			{
				if (sl2 && sl3 && !sl4 && !sl5)
				{
					sLetreroSala = 3;
				}
				else
				{
					if (sl2 && sl3 && sl4 && !sl5)
					{
						sLetreroSala = 4;
					}
					else
					{
						if (sl2 && sl3 && sl4 && sl5)
						{
							sLetreroSala = 5;
						}
					}
				}
			}
		}
	}
	
	public virtual void  Main ()
	{
	}
}
