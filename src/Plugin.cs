/*
 * Mutes all audio while the application lacks focus and restores the saved master volume when
 * focus returns.
 */
using System.Threading.Tasks;
using BepInEx;
using NoBackgroundAudio.Extensions;
using UnityEngine;

namespace NoBackgroundAudio
{
    
    [BepInPlugin(PluginInfo.PLUGIN_GUID, PluginInfo.PLUGIN_NAME, PluginInfo.PLUGIN_VERSION)]
    public class Plugin : BaseUnityPlugin
    {
        void Awake()
        {
            Logger.LogInfo($"Plugin {PluginInfo.PLUGIN_GUID} loaded");
            // Start is async void, so Awake returns at once while the once-a-second wait for the
            // settings instance goes on.
            Start();
        }

        private async void Start()
        {
            while (IngamePlayerSettings.Instance == null)
            {
                await Task.Delay(1000);
            }
            IngamePlayerSettings.Instance.gameObject.AddOnApplicationFocusEvents(OnApplicationFocus);
        }

        private void OnApplicationFocus(bool hasFocus)
        {
            // Read again on every focus change; defaults to 1, full volume, when nothing is saved.
            var volumeLevel = ES3.Load<float>("MasterVolume", "LCGeneralSaveData", 1f);
            if (!hasFocus)
            {
                AudioListener.volume = 0f;
            }
            else
            {
                AudioListener.volume = volumeLevel;
            }
        }
    }
}
