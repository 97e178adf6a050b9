/*
 * Round-trips global and favourite settings through their XML files in the application folder, and
 * checks how the command-line parser splits its arguments. The favourite test also checks that the
 * password is not written as plain text yet loads back unchanged.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Garvito.FTP.Client;
using Xunit;

namespace Garvito.FTP.Tests
{
	public class SettingsTests
	{
		[Fact]
		public void GlobalSettingsSavedAndLoadedBack()
		{
			GlobalSettings settings = new GlobalSettings();
			settings.CharacterSet = "UTF-8";
			settings.Save();
			Assert.True(File.Exists(Path.Combine(Application.StartupPath, "settings", "GlobalSettings.xml")));

			GlobalSettings loaded = (GlobalSettings)GlobalSettings.Load();
			Assert.Equal("UTF-8", loaded.CharacterSet);
		}

		[Fact]
		public void FavoriteSavedWithEncryptedPasswordAndLoadedBack()
		{
			FavoriteSettings favorite = new FavoriteSettings();
			favorite.Name = "Round trip";
			favorite.Host = "127.0.0.1";
			favorite.Password = "s3cret-word";
			// FileOnDiskName picks the file in the favorites folder that Load reads back.
			favorite.FileOnDiskName = "roundtrip.xml";
			favorite.Save();

			string onDisk = File.ReadAllText(Path.Combine(Application.StartupPath, "favorites", "roundtrip.xml"));
			Assert.DoesNotContain("s3cret-word", onDisk);

			FavoriteSettings loaded = (FavoriteSettings)FavoriteSettings.Load("roundtrip.xml");
			Assert.Equal("Round trip", loaded.Name);
			Assert.Equal("127.0.0.1", loaded.Host);
			Assert.Equal("s3cret-word", loaded.Password);
		}

		[Fact]
		public void CommandParserSplitsSwitchAndOptions()
		{
			// The first argument is skipped as the program name; "/J" becomes the command "J"
			// without its slash, and the rest become options.
			CommandParser parser = new CommandParser(new string[] { "client.exe", "/J", "Nightly" });
			Assert.Equal("J", parser.Command);
			Assert.Equal(new object[] { "Nightly" }, parser.Options.ToArray());
		}
	}
}
