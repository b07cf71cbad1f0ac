/*
 * Resolves file names inside Application.persistentDataPath.
 */
using UnityEngine;

public static class GameEngineStorage {
	public static string GetAbsoluteStoragePath (string fileName) {
		return Path.Combine(Application.persistentDataPath, fileName);
	}

	public static string GetAbsoluteExistingStoragePath (string fileName) {
		string path = GetAbsoluteStoragePath(fileName);
		// Gives null rather than a path when the file is absent, so callers can treat it as no
		// saved data.
		return File.Exists(path) ? path : null;
	}
}
