using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SoundTests
{
    [Fact]
    public void TapMutesAndASecondTapBringsTheSoundBack()
    {
        Engine.Reset();
        var button = new GameObject("MusicGo");
        var sound = button.AddComponent<Sound>();
        sound.SoundsYes = new GameObject("MusicOn");
        sound.SoundsNo = new GameObject("MusicOff");

        Engine.Step();
        Assert.Equal(1, PlayerPrefs.GetFloat("SaveSound"));
        Assert.True(sound.SoundsYes.activeInHierarchy);
        Assert.False(sound.SoundsNo.activeInHierarchy);

        button.SendMessage("OnMouseDown");
        Assert.Equal(0, PlayerPrefs.GetFloat("SaveSound"));
        Assert.True(AudioListener.pause);
        Assert.True(sound.SoundsNo.activeInHierarchy);
        Assert.False(sound.SoundsYes.activeInHierarchy);

        button.SendMessage("OnMouseDown");
        Assert.Equal(1, PlayerPrefs.GetFloat("SaveSound"));
        Assert.False(AudioListener.pause);
        Assert.True(sound.SoundsYes.activeInHierarchy);
    }
}
