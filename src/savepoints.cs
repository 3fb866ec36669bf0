/*
 * Three static flags shared by scripts and kept across scene loads.
 */
using UnityEngine;

public class savepoints : MonoBehaviour
{
	public static bool savepoint1;
	public static bool savepoint2;
	public static bool noSavePoints;
}
