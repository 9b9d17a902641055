/*
 * Checks the Settings store in two ways. One is SetSetting, GetSetting and WriteSettings against
 * an in-memory copy that OpenSettings fills from the file. The other is SaveSetting and
 * LoadSetting, which go straight to the file. Each test has its own temp folder, which Dispose
 * removes.
 */
extern alias download;
using System;
using System.IO;
using download::FlickFetch;
using Xunit;

/// <summary>The settings store shared by flickfetch.exe and download.exe (FlickFetch/Settings.cs).</summary>
public class SettingsTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own folder.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "settingstest_" + Guid.NewGuid().ToString("N"));

    private Settings NewSettings()
    {
        return new Settings { CfgFile = Path.Combine(folder, "sub", "settings.cfg") };
    }

    public void Dispose()
    {
        if (Directory.Exists(folder)) { Directory.Delete(folder, true); }
    }

    [Fact]
    public void ValueWithLineBreaksAndSpecialCharactersSurvivesTheFile()
    {
        // The value mixes \r\n, a lone \n, quotes, pipes, redirections, percent signs and trailing
        // spaces, and it must come back unchanged.
        string batch = "%download%\r\nffmpeg -y -i \"%name%.ts\" -c copy \"%name%.mkv\" | find \"x\" > <nul> & echo 100%\r\n\r\ndel \"%name%.ts\"\n  ";
        Settings writer = NewSettings();
        writer.OpenSettings();
        writer.SetSetting("AreenaBatch", batch);
        writer.SetSetting("Gone", "x");
        // A key that is set and then erased before writing reads back as an empty string.
        writer.EraseSetting("Gone");
        writer.WriteSettings();

        Settings reader = NewSettings();
        reader.OpenSettings();
        Assert.Equal(batch, reader.GetSetting("AreenaBatch"));
        Assert.Equal(batch, reader.LoadSetting("AreenaBatch", "string", ""));
        Assert.Equal("", reader.GetSetting("Gone"));
    }

    [Fact]
    public void LoadSettingSeesSaveSettingAndMemoryWaitsForWrite()
    {
        Settings one = NewSettings(), two = NewSettings();
        Assert.Equal("", one.LoadSetting("Retries"));
        one.OpenSettings();
        two.SaveSetting("Retries", "3");
        two.SaveSetting("Language", "Suomi");
        // LoadSetting reads the file at call time, so it sees two's save. one's memory was filled
        // by OpenSettings before that save, so GetSetting returns an empty string.
        Assert.Equal(3, (int)one.LoadSetting("Retries", "int", "5"));
        Assert.Equal("", one.GetSetting("Retries"));
        one.SetSetting("Timeout", "10");
        // SetSetting without WriteSettings never reaches the file.
        Assert.Equal("", two.LoadSetting("Timeout"));
        Assert.Equal("Suomi", two.LoadSetting("Language"));
    }

    /// <summary>
    /// A malformed int falls back to the default, while a stored empty string stays empty instead
    /// of taking the default.
    /// </summary>
    [Theory]
    [InlineData(null, "bool", "true", true)]
    [InlineData("True", "bool", "false", true)]
    [InlineData("False", "bool", "true", false)]
    [InlineData("yes", "bool", "false", false)]
    [InlineData(null, "int", "45", 45)]
    [InlineData("12", "int", "45", 12)]
    [InlineData("12x", "int", "45", 45)]
    [InlineData(null, "string", ".fin", ".fin")]
    [InlineData("", "string", ".fin", "")]
    public void TypedValuesAndDefaults(string stored, string type, string defaultValue, object expected)
    {
        Settings settings = NewSettings();
        if (stored != null) { settings.SaveSetting("Key", stored); }
        settings.OpenSettings();
        object fromMemory = settings.GetSetting("Key", type, defaultValue);
        object fromFile = settings.LoadSetting("Key", type, defaultValue);
        Assert.Equal(expected, fromMemory);
        Assert.Equal(expected, fromFile);
    }
}
