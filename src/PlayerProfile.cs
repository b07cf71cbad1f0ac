/*
 * Keeps the player's profile as a property list in a singleton that loads it from storage on Awake
 * and writes it back. Saving is blocked until the load in Awake finishes. It then happens right
 * after loading, whenever the app pauses and when it quits.
 */
using UnityEngine;


[PrefabAttribute("PlayerProfile")]
public class PlayerProfile : GameEngineSingleton<PlayerProfile> {

	[HideInInspector]
	public GameEnginePropertyList plist = null;
	private string storageFileName = null;
	[HideInInspector]
	public string returnToMenuAfterGame = null;

	private bool saveAllowed = false;

	public void ApplyPatch () {
    }

	void Awake () {
		storageFileName = "playerProfile_v1.plist";
		plist = new GameEnginePropertyList();
		plist.LoadFromFile(GameEngineStorage.GetAbsoluteExistingStoragePath(storageFileName), "PLAYER_PROFILE_SALT_PLACEHOLDER");
		saveAllowed = true;
        ApplyPatch();
	    Save();
	}
	
	public void Save () {
		if (saveAllowed == false) {
			return;
		}
		plist.SaveToFile(GameEngineStorage.GetAbsoluteStoragePath(storageFileName), "PLAYER_PROFILE_SALT_PLACEHOLDER");
	}
	
	void OnApplicationPause (bool pauseState) {
		if(pauseState == true)
			 Save();
	}
	
	void OnApplicationFocus (bool focusState) {
	}
	
	void OnApplicationQuit () {
		Save();
      }
       
}
