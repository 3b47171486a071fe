using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests : GameTest
{
    // The splash bar fills from 10 to 100, then the game scene shows the main menu and the banner
    [Fact]
    public void Splash_fills_its_bar_then_opens_the_main_menu_with_the_banner()
    {
        Engine.Load(0);
        LoadingScript loading = (LoadingScript)Object.FindObjectsOfType(typeof(LoadingScript)).Single();
        Frames(4.5f);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.InRange(loading.loadingSlider.value, 10.1f, 99.9f);

        string output = Output(() => Frames(1.5f));

        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        Assert.True(UI.mainMenu_panel.activeSelf);
        Assert.Contains("Ad: banner at Top shown", output);
    }
}
