/// <summary>
/// Lists the tutorial steps; None is the default value, so a new GameResetter starts at None.
/// </summary>
public enum TutorialStep { None, Jump, Flip, HoldCamera }
