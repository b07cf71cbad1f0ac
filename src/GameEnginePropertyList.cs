/*
 * Stores string pairs in a file as a hash line followed by a JSON line, and reloads them only when
 * the hash still matches.
 */
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

public class GameEnginePropertyList : Dictionary<string, string> {

	public void SaveToFile (string path, string salt) {
		string json = JsonSerializer.Serialize(this);
		// The first line is the hash of salt plus JSON; LoadFromFile checks that line against the
		// second one.
		File.WriteAllLines(path, new[] { Hash(json, salt), json });
	}

	public void LoadFromFile (string path, string salt) {
		// Clearing first means a null path, a wrong line count or a hash mismatch all leave the
		// list empty.
		Clear();
		// GameEngineStorage gives null for a file that does not exist, which loads as an empty
		// list.
		if (path == null) return;
		string[] lines = File.ReadAllLines(path);
		if (lines.Length == 2 && lines[0] == Hash(lines[1], salt)) {
			foreach (var pair in JsonSerializer.Deserialize<Dictionary<string, string>>(lines[1]))
				Add(pair.Key, pair.Value);
		}
	}

	static string Hash (string json, string salt) {
		// SHA-256 of the UTF-8 bytes of salt followed by JSON, as upper-case hex.
		return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(salt + json)));
	}
}
