/*
 * List and array helpers that use Unity's random generator.
 */
using System.Collections.Generic;
using UnityEngine;

public static class CollectionExtensions
{
	public static T LastItem<T>(this IList<T> list)
	{
		// Throws on an empty list; LastObject gives default instead.
		return list[list.Count - 1];
	}

	public static T LastObject<T>(this IList<T> list)
	{
		return list.Count == 0 ? default(T) : list[list.Count - 1];
	}

	public static T RandomObject<T>(this IList<T> list)
	{
		// Unity's int Range excludes the maximum, so every index from 0 to Count-1 can be picked.
		return list[Random.Range(0, list.Count)];
	}

	public static void Shuffle<T>(this IList<T> list)
	{
		// Fisher–Yates shuffle, done in place.
		for (int i = list.Count - 1; i > 0; i--)
		{
			int j = Random.Range(0, i + 1);
			T item = list[i];
			list[i] = list[j];
			list[j] = item;
		}
	}

	public static T[] RemoveAt<T>(this T[] array, int index)
	{
		// Returns a new array one shorter; the input array is left unchanged.
		var result = new List<T>(array);
		result.RemoveAt(index);
		return result.ToArray();
	}
}
