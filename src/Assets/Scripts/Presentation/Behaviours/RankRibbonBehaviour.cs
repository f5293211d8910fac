/*
 * Turns a number into Roman numerals by greedy subtraction over the paired value and digit tables,
 * largest value first.
 */
using System.Text;
using UnityEngine;

public sealed class RankRibbonBehaviour : MonoBehaviour {
	static readonly int[] RomanValues = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
	static readonly string[] RomanDigits = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };

	// A league number in Roman numerals (1 -> I, 4 -> IV).
	public static string ToRoman(int number) {
		var roman = new StringBuilder();
		for (int i = 0; i < RomanValues.Length; i++) {
			// 14 takes X, then IV, giving XIV; zero or a negative number gives an empty string.
			for (; number >= RomanValues[i]; number -= RomanValues[i]) {
				roman.Append(RomanDigits[i]);
			}
		}
		return roman.ToString();
	}
}
