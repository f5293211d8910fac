/*
 * Represents one layer of a location and hands out chunk prefab paths. Ordinary chunks are picked
 * at random by weight through ProbabilityCalculator, which reads the weights via Count and
 * GetWeightAtIdx.
 */
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;

public class LocationLayerDef: IWeightProvider
{
	public bool isScreenSpace = false;
	public float speedRatio;
	[Required, OdinSerialize] private ChunkDef[] chunkDefs;
	
	[OdinSerialize] private bool containsStartChunk;
	[OdinSerialize, ShowIf("containsStartChunk", true)] private string startChunkPath;

	[OdinSerialize] private bool containsFinishChunk;
	[OdinSerialize, ShowIf("containsFinishChunk", true)] private string finishChunkPath;

	public string GenerateChunkAssetPath()
	{
		int choiceIndexWithWeights = ProbabilityCalculator.GetChoiceIndexWithWeights(this);

		return chunkDefs[choiceIndexWithWeights].path;
	}

	/// <summary>
	/// Without a dedicated start chunk, the first entry of chunkDefs is used, and the finish chunk
	/// falls back the same way. An empty chunkDefs array makes either fallback throw.
	/// </summary>
	public string GetStartChunkAssetPath()
	{
		if(!containsStartChunk)
			return chunkDefs[0].path;
		
		return startChunkPath;
	}

	public string GetFinishChunkAssetPath()
	{
		if (!containsFinishChunk)
			return chunkDefs[0].path;

		return finishChunkPath;
	}

	public int Count()
	{
		return chunkDefs.Length;
	}

	public int GetWeightAtIdx(int idx)
	{
		return chunkDefs[idx].weight;
	}

	private class ChunkDef
	{
		public string path;
		[MinValue(0)] public int weight;
	}
}
