/*
 * Two static coin counters shared by scripts; statics survive scene loads.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public static int totalCoin;
	public static int foundCoin;
}
