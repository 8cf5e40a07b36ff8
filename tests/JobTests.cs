using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    const string Saved = "{\"bastcourse\":120,\"currentHero\":2,\"money\":7,\"hero\":[true,false,true,false,false]}";

    [Fact]
    public void StartRunReadsSave()
    {
        Play.Start(Saved);
        Assert.True(Screen.autorotateToLandscapeLeft && !Screen.autorotateToPortrait);
        Assert.Equal(120, GameManager.maxCorse);
        Assert.Equal(2, GameManager.currentHero);
        Assert.Equal("陨星数量：7", Play.Find<UIAnim>("Canvas").money0.text);
        var toggles = Play.Find<PlayerS>("player").hero;
        Assert.Equal(new[] { true, true, true, false, true, false, false }, toggles.Select(t => t.interactable));
        Assert.True(AudioManager.current.GetComponent<AudioSource>().isPlaying);
    }
}
