/*
 * Callback OnCarEmitters, giving a CarEntity and a dictionary of EmitterEntity keyed by
 * EmitterType.
 */
using System.Collections.Generic;

public interface ICarEmittersListener {
    void OnCarEmitters(CarEntity entity, Dictionary<EmitterType, EmitterEntity> value);
}
