/*
 * Drives the plugin through the stubs and checks its log line, that losing focus sets the volume
 * to 0, and that regaining it restores 1 without a save, then the saved 0.4.
 */
using System.IO;
using System.Threading.Tasks;
using NoBackgroundAudio;
using UnityEngine;
using Xunit;

public class PluginTest
{
    [Fact]
    public async Task MutesOutOfFocusAndRestoresTheSavedVolume()
    {
        // A new empty folder means no save file exists, so 1 is the expected default volume.
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        var log = new StringWriter();
        System.Console.SetOut(log);
        new GameObject().AddComponent<Plugin>();
        var settings = new GameObject();
        settings.AddComponent<IngamePlayerSettings>();
        await Task.Delay(2500);
        Assert.Equal("Plugin NoBackgroundAudio loaded", log.ToString().Trim());

        settings.SendMessage("OnApplicationFocus", false);
        Assert.Equal(0f, AudioListener.volume);
        settings.SendMessage("OnApplicationFocus", true);
        Assert.Equal(1f, AudioListener.volume);

        File.WriteAllText("LCGeneralSaveData", "MasterVolume=0.4");
        settings.SendMessage("OnApplicationFocus", true);
        Assert.Equal(0.4f, AudioListener.volume);
    }
}
