#:project ../src/CloakBeGone.csproj
#:property PublishAot=false
// Plays the host: loads the plugin, then a frame per key.
using UnityEngine;
using UnityEngine.SceneManagement;

SceneManager.Active.name = "main";
Player.m_localPlayer = new Player();
new CloakBeGone.Plugin().Awake();
var vis = new VisEquipment();
foreach (string key in args)
{
    Input.KeyDown = Enum.Parse<KeyCode>(key);
    vis.SetShoulderEquipped(1, 0);
    Console.WriteLine(vis.m_shoulderItemInstances?.Exists(o => o) == true ? "shown" : "hidden");
}
