/*
 * Builds a location out of chunk entities, one row per layer, and later extends each world row up
 * to a finish strip. CreateLocation makes the location entity and a start chunk for every layer,
 * and the game-mode overload also rolls the session time and race distance. CreateWorldFinish
 * trims or extends each world-space row to the finish point and caps it with a finish chunk. Every
 * chunk is made through CreateChunk, and placement code shifts each new chunk by half its width so
 * that neighbouring edges meet.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;
using UnityEngine;
using Random = UnityEngine.Random;

public sealed class LocationService : Service
{
    private readonly IGroup<LocationEntity> layers;
    /// <summary>
    /// Only live chunks: entities flagged Destroyed drop out of this group, which is how trimming
    /// in CreateWorldFinish keeps them out of later queries.
    /// </summary>
    private readonly IGroup<LocationEntity> chunks;
    private readonly List<LocationEntity> chunkBuffer;
    private readonly PositionablesXComparer<LocationEntity> chunksComparer;

    public LocationService(Contexts contexts) : base(contexts)
    {
        layers = contexts.location.GetGroup(LocationMatcher.Layer);
        chunks = contexts.location.GetGroup(LocationMatcher.AllOf(LocationMatcher.Chunk, LocationMatcher.Size,
            LocationMatcher.Position).NoneOf(LocationMatcher.Destroyed));
        chunkBuffer = new List<LocationEntity>();
        chunksComparer = new PositionablesXComparer<LocationEntity>();
    }

    public LocationEntity CreateLocation(LocationType locationType)
    {
        var locationEntity = contexts.location.CreateEntity();
        locationEntity.AddLocation(locationType);
        var locationInfo = Data.Locations.locations[locationType];

        foreach (var layerDef in locationInfo.layerDefs)
        {
            var layer = contexts.location.CreateEntity();
            layer.AddLayer(layerDef.Value);

            // Screen-space layers get a start chunk parented to the main camera; the others get
            // one under the game root.
            if (layerDef.Value.isScreenSpace)
            {
                CreateStartScreenSpaceChunk(layer);
            }
            else
            {
                CreateStartWorldChunk(layer);
            }
        }

        return locationEntity;
    }

    public void CreateLocation(LocationType locationType, GameMode gameMode)
    {
        var locationEntity = CreateLocation(locationType);
        var locationInfo = Data.Locations.locations[locationType];
        Vector2? straightDistances = null;
        Vector2? sessionTimes = null;

        // Game modes other than Default and Boss leave both ranges null, so no timing components
        // are added.
        switch (gameMode)
        {
            case GameMode.Default:
                straightDistances = locationInfo.straightToFinishDistance;
                sessionTimes = locationInfo.sessionTime;
                break;
            case GameMode.Boss:
                var bossData = Data.Bot.GetBossData(Data.Bot.CurrentBossLevel);
                straightDistances = bossData.BossShellData.straightToFinishDistance;
                sessionTimes = bossData.BossShellData.sessionTime;
                break;
        }

        if (straightDistances != null && sessionTimes != null)
        {
            // Both values are drawn from [x, y] ranges. For example, a distance range of (100,
            // 200) rolling 150, a session range of (30, 60) rolling 40 and a WorldSpeed of 10 give
            // a race distance of 10 * 40 + 150 = 550.
            var random = Random.Range(straightDistances.Value.x, straightDistances.Value.y);
            var sessionTime = Random.Range(sessionTimes.Value.x, sessionTimes.Value.y);
            var distanceTime = Data.CarsMotion.WorldSpeed * sessionTime;
            locationEntity.AddInitSessionTime(sessionTime);
            locationEntity.AddInitStraightToFinishDistance(random);
            locationEntity.AddCalculatedDistanceRace(distanceTime + random);
        }
    }

    /// <summary>
    /// For each world-space layer, makes the row of chunks end where startPositionX + distance
    /// falls and then appends a finish chunk after it; screen-space layers are left alone.
    /// </summary>
    public void CreateWorldFinish(float startPositionX, float distance)
    {
        foreach (var layer in layers)
        {
            var def = layer.layer.definition;
            if (def.isScreenSpace)
            {
                continue;
            }

            chunks.GetEntities(chunkBuffer);
            chunkBuffer.Sort(chunksComparer);

            // Keeps only this layer's chunks; walking backwards lets RemoveAt run without skipping
            // entries.
            for (var i = chunkBuffer.Count - 1; i >= 0; i--)
            {
                if (!ReferenceEquals(chunkBuffer[i].chunk.layerEntity, layer))
                {
                    chunkBuffer.RemoveAt(i);
                }
            }

            // The last entry is taken as the rightmost chunk, so the layer needs at least one live
            // chunk or this index is out of range.
            var chunk = chunkBuffer[chunkBuffer.Count - 1];
            //удаление если далеко за предел
            while (startPositionX + distance < chunk.position.value.x - chunk.size.value.x / 2f)
            {
                // The chunk starts past the finish point. For example, with the finish at 0 + 100
                // = 100, a chunk at x 130 and 40 wide starts at 110. It is flagged, and the
                // previous entry becomes current, which needs a second chunk to remain.
                chunk.isDestroyed = true;
                chunk = chunkBuffer[chunkBuffer.Count - 2];
                chunkBuffer.RemoveAt(chunkBuffer.Count - 1);
            }

            // Appends chunks while the current right edge falls short of the finish point; each
            // new chunk's left edge sits on the previous right edge.
            while (startPositionX + distance > chunk.position.value.x + chunk.size.value.x / 2f)
            {
                var newChunk = CreateWorldChunk(layer,
                    chunk.position.value + Vector3.right * chunk.size.value.x / 2f, Side.Right);
                chunkBuffer.Add(newChunk);
                chunk = newChunk;
            }

            //создание фиишной полосы
            CreateWorldChunk(layer, ChunkType.Finish,
                chunk.position.value + Vector3.right * chunk.size.value.x / 2f, Side.Right);
        }
    }

    public LocationEntity CreateWorldChunk(LocationEntity layerEntity, Vector3 position, Side side)
    {
        return CreateWorldChunk(layerEntity, ChunkType.Default, position, side);
    }

    /// <summary>
    /// The chunk is parented to the camera; its position is kept in camera space as
    /// RelativePosition, and its world Position comes through TransformPoint.
    /// </summary>
    public LocationEntity CreateScreenSpaceChunk(LocationEntity layerEntity, Vector3 relativePosition, Side side)
    {
        var mainCamera = contexts.camera.mainEntity.camera.value;
        var chunk = CreateChunk(layerEntity, ChunkType.Default, mainCamera.transform, false, out _);

        // relativePosition is the edge to attach to; moving by half the new chunk's width puts its
        // centre so that its facing edge meets that point.
        switch (side)
        {
            case Side.Left:
                relativePosition += Vector3.left * chunk.size.value.x / 2f;
                break;
            case Side.Right:
                relativePosition += Vector3.right * chunk.size.value.x / 2f;
                break;
        }

        chunk.AddRelativePosition(relativePosition);
        chunk.ReplacePosition(mainCamera.transform.TransformPoint(relativePosition));
        return chunk;
    }

    enum ChunkType
    {
        Start,
        Default,
        Finish,
    }

    /// <summary>
    /// Start and Finish chunks use the layer definition's fixed asset paths, while Default asks the
    /// definition to generate one.
    /// </summary>
    private LocationEntity CreateChunk(LocationEntity layerEntity, ChunkType type, Transform parentTransform,
        bool worldPositionStays, out GameObject prefab)
    {
        var def = layerEntity.layer.definition;
        string assetPath = null;
        switch (type)
        {
            case ChunkType.Start:
                assetPath = def.GetStartChunkAssetPath();
                break;
            case ChunkType.Default:
                assetPath = def.GenerateChunkAssetPath();
                break;
            case ChunkType.Finish:
                assetPath = def.GetFinishChunkAssetPath();
                break;
        }

        return CreateChunkWithPath(layerEntity, assetPath, parentTransform, worldPositionStays, out prefab);
    }

    private LocationEntity CreateChunkWithPath(LocationEntity layerEntity, string assetPath, Transform parentTransform,
        bool worldPositionStays, out GameObject prefab)
    {
        var chunk = contexts.location.CreateEntity();
        chunk.AddParent(parentTransform, worldPositionStays);
        chunk.AddAsset(assetPath);
        chunk.AddChunk(layerEntity);
        // The prefab is loaded here only to read its SizeViewBehaviour size; the entity keeps just
        // the path. A path with no prefab under Resources leaves gameObject null, and the next
        // line throws.
        var gameObject = Resources.Load<GameObject>($"{"Prefabs/"}{assetPath}");
        chunk.AddSize(gameObject.GetComponent<SizeViewBehaviour>().Size);
        prefab = gameObject;
        return chunk;
    }

    private LocationEntity CreateStartWorldChunk(LocationEntity layerEntity)
    {
        var chunk = CreateChunk(layerEntity, ChunkType.Start, SingletonMonoBehaviour<GameController>.Instance.Game,
            false,
            out var prefab);
        chunk.AddPosition(prefab.transform.position);
        return chunk;
    }

    private LocationEntity CreateStartScreenSpaceChunk(LocationEntity layerEntity)
    {
        var mainCamera = contexts.camera.mainEntity.camera.value;
        var chunk = CreateChunk(layerEntity, ChunkType.Start, mainCamera.transform, false, out var prefab);
        // The prefab's position is read as an offset in camera space and converted to world space
        // through the camera transform.
        var relativePosition = prefab.transform.position;
        chunk.AddRelativePosition(relativePosition);
        chunk.AddPosition(mainCamera.transform.TransformPoint(relativePosition));
        return chunk;
    }

    private LocationEntity CreateWorldChunk(LocationEntity layerEntity, ChunkType type, Vector3 position, Side side)
    {
        var chunk = CreateChunk(layerEntity, type, SingletonMonoBehaviour<GameController>.Instance.Game, false,
            out _);
        // Follows the same edge rule as the screen-space version: with the previous right edge at
        // x 50 and a new chunk 20 wide, Side.Right puts its centre at 60.
        switch (side)
        {
            case Side.Left:
                position += Vector3.left * chunk.size.value.x / 2f;
                break;
            case Side.Right:
                position += Vector3.right * chunk.size.value.x / 2f;
                break;
        }

        chunk.AddPosition(position);
        return chunk;
    }

    public enum Side
    {
        Left,
        Right,
    }
}
