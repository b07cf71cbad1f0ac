/// <summary>
/// Attaches a name to a type, which GameEngineSingleton reads to name the object it creates.
/// </summary>
public class PrefabAttribute (string name) : System.Attribute {
	public string name = name;
}
