using CloakBeGone;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PluginTests
{
    static readonly Plugin _plugin = new Plugin();
    readonly VisEquipment _vis = new VisEquipment();

    static PluginTests() => _plugin.Awake();

    public PluginTests()
    {
        SceneManager.Active.name = "main";
        Player.m_localPlayer = new Player();
    }

    bool Frame(KeyCode key, int hash = 1)
    {
        Input.KeyDown = key;
        _vis.SetShoulderEquipped(hash, 0);
        return _vis.m_shoulderItemInstances?.Exists(o => o) == true;
    }

    [Fact]
    public void AwakeSavesConfigOnSet() => Assert.True(_plugin.Config.SaveOnConfigSet);

    [Fact]
    public void HotkeyHidesCloakThenShowsIt()
    {
        Frame(KeyCode.None);
        Assert.False(Frame(KeyCode.H));
        Assert.False(Frame(KeyCode.None));
        Assert.True(Frame(KeyCode.H));
    }

    [Fact]
    public void GameMethodRunsOrIsSkippedOtherwise()
    {
        Player.m_localPlayer.m_chatOpen = true;
        Assert.True(Frame(KeyCode.H));
        SceneManager.Active.name = "start";
        Assert.False(Frame(KeyCode.None, 0));
        Assert.False(Frame(KeyCode.None));
        SceneManager.Active.name = "main";
        Player.m_localPlayer = null;
        Assert.False(Frame(KeyCode.None));
    }
}
