// Does the host's part: loads the plugin, makes the game's settings object, sends focus.
#:project ../src
using NoBackgroundAudio;
using UnityEngine;

Directory.SetCurrentDirectory(Path.GetTempPath());
if (args.Length > 0) File.WriteAllText("LCGeneralSaveData", "MasterVolume=" + args[0]);
else File.Delete("LCGeneralSaveData");

new GameObject().AddComponent<Plugin>();
var settings = new GameObject();
settings.AddComponent<IngamePlayerSettings>();
await Task.Delay(2500);
settings.SendMessage("OnApplicationFocus", false);
Console.WriteLine(AudioListener.volume);
settings.SendMessage("OnApplicationFocus", true);
Console.WriteLine(AudioListener.volume);
