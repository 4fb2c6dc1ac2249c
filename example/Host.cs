/*
 * Drives the plugin from the command line: each argument is the name of a key pressed for one
 * frame, and each frame prints whether a live shoulder instance remains.
 */
#:project ../src/CloakBeGone.csproj
#:property PublishAot=false
using UnityEngine;
using UnityEngine.SceneManagement;

SceneManager.Active.name = "main";
var vis = new VisEquipment();
Player.m_localPlayer = new Player { gameObject = vis.gameObject };
new CloakBeGone.Plugin().Awake();
foreach (string key in args)
{
    Input.KeyDown = Enum.Parse<KeyCode>(key);
    vis.SetShoulderEquipped(1, 0);
    Console.WriteLine(vis.m_shoulderItemInstances?.Exists(o => o) == true ? "shown" : "hidden");
}
