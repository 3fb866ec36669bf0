/*
 * Activates one fact object on start, picked by Levelcom.Levelinc, and stores its 1-based number
 * in the static FACTS_NUMBER.
 */
using UnityEngine;

public class Factspage : MonoBehaviour {

	public GameObject[] factsarr;
	public static int  FACTS_NUMBER;
	public static string[] FACTS_STR = new string[] {"There are 32 panels on a traditional soccer ball, one for each country in Europe.",
"Golf Balls were originally made of Wood.", "Golf was played on The Moon by the astronauts of apollo 14","The first basketball was manufactured and made of laced leather",
											   "Until 1908, soccer balls were made from the  tissue of executed Irish prisoners."};
	// Use this for initialization
	void Start () {
		if (Levelcom.Levelinc <= 5) {

			// At level 0, nothing is shown and FACTS_NUMBER keeps its old value.
			if (Levelcom.Levelinc !=0)
			{
				FACTS_NUMBER = Levelcom.Levelinc;
				factsarr [Levelcom.Levelinc - 1].SetActive (true);
			}
		} else {
			// Integer Random.Range excludes its upper bound, so this gives 1 to 5, which maps to
			// indexes 0 to 4.
			FACTS_NUMBER = Random.Range(1,6);
			factsarr [FACTS_NUMBER-1].SetActive (true);
		
		}
			
	
	}
}
