/*
 * Tests the plugin one frame at a time. The static constructor runs Awake once for the class. Each
 * test instance resets the scene to "main" and makes _vis the local player's equipment. Each Frame
 * call equips both _vis and _other.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using static UnityEngine.KeyCode;

[TestClass]
public class PluginTests
{
    readonly VisEquipment _vis = new VisEquipment();
    readonly VisEquipment _other = new VisEquipment();

    static PluginTests() => new CloakBeGone.Plugin().Awake();

    public PluginTests()
    {
        SceneManager.Active.name = "main";
        Player.m_localPlayer = new Player { gameObject = _vis.gameObject };
    }

    /// <summary>
    /// Sets the pressed key, then equips _vis with the given hash and _other with hash 1. Returns
    /// true only when _vis holds at least one instance that is not destroyed.
    /// </summary>
    bool Frame(KeyCode key = None, int hash = 1)
    {
        Input.KeyDown = key;
        _vis.SetShoulderEquipped(hash, 0);
        _other.SetShoulderEquipped(1, 0);
        return _vis.m_shoulderItemInstances?.Exists(o => o) == true;
    }

    [TestMethod]
    public void HotkeyHidesCloakThenShowsIt()
    {
        Frame();
        Assert.IsFalse(Frame(H));
        // A new hash makes the stub attach fresh instances, and these are expected to show even
        // though the earlier press hid the cloak.
        Assert.IsTrue(Frame(None, 2));
        Assert.IsFalse(Frame(H, 2));
        Assert.IsTrue(Frame(H, 2));
    }

    [TestMethod]
    public void GameMethodRunsOrIsSkippedOtherwise()
    {
        Player.m_localPlayer.m_chatOpen = true;
        Assert.IsTrue(Frame(H));
        SceneManager.Active.name = "start";
        // Hash 0 clears the instances. The next two checks expect none to be live outside "main"
        // or without a local player.
        Assert.IsFalse(Frame(None, 0));
        Assert.IsFalse(Frame());
        SceneManager.Active.name = "main";
        Player.m_localPlayer = null;
        Assert.IsFalse(Frame());
    }
}
