/// <summary>
/// Accessors to test, add, replace or remove an integer wave-number component.
/// </summary>
public interface IWaveNumberEntity {
	WaveNumberComponent waveNumber { get; }
	bool hasWaveNumber { get; }
	void AddWaveNumber(int newValue);
	void ReplaceWaveNumber(int newValue);
	void RemoveWaveNumber();
}
