using Sirenix.OdinInspector;
using UnityEngine;

// A data asset loaded once from Resources under its class name.
public abstract class SerializedScriptableSingleton<T> : SerializedScriptableObject where T : SerializedScriptableSingleton<T> {
	static T instance;

	public static T Instance {
		get {
			if (instance == null) {
				instance = Resources.Load<T>(typeof(T).Name);
			}
			return instance;
		}
	}
}
