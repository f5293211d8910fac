/*
 * Picks a weighted random index. It rolls below the weight total, then subtracts the weights in
 * order until the roll goes negative.
 */
using System.Collections.Generic;
using UnityEngine;

public static class ProbabilityCalculator {
	// A random index, each index chosen with a chance proportional to its weight.
	public static int GetChoiceIndexWithWeights(IWeightProvider weights) {
		var list = new List<int>(weights.Count());
		for (int i = 0; i < weights.Count(); i++) list.Add(weights.GetWeightAtIdx(i));
		return GetChoiceIndexWithWeights(list);
	}

	public static int GetChoiceIndexWithWeights(IList<int> weights) {
		int total = 0;
		foreach (int weight in weights) total += weight;
		// Weights 2, 3, 5 give a total of 10 and a roll from 0 to 9. A roll of 4 minus 2 is 2, and
		// minus 3 is -1, so the result is index 1.
		int roll = Random.Range(0, total);
		for (int i = 0; i < weights.Count; i++) {
			roll -= weights[i];
			if (roll < 0) {
				return i;
			}
		}
		return weights.Count - 1;
	}
}
