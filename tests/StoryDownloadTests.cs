/*
 * Each test runs the game against a fresh server and data folder from OnFreshServer, boots it,
 * waits for the lobby form and then drives it by tapping buttons. RunUntil polls a condition while
 * the engine runs, so every wait doubles as a check that the step happened. The first test follows
 * one story from download through entering and leaving it. The second seeds a 100-byte partial
 * package in the cache before boot. The third stops the server so downloads fail, then restarts it
 * and taps again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;
using Xunit;

// A story button first downloads the story's package (HTTP with Range resume into the cache), showing the
// progress on its own button; the next tap enters the story with the lobby closed, and leaving it opens the lobby again.
[Collection("Engine")]
public class StoryDownloadTests
{
    [Fact]
    public void FirstTapDownloadsWithProgressNextTapEntersAndLeavingReopensTheLobby()
    {
        SStartTests.OnFreshServer("download", (server, data) =>
        {
            SStartTests.Boot(server, data);
            SStartTests.RunUntil(() => Engine.Find("LobbyUIForm") != null);
            List<float> hareProgress = new List<float>();
            // Casting to float before dividing keeps the fraction, so 512 of 2048 bytes records
            // 0.25.
            Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_HareTortoiseUI_Update, e =>
                hareProgress.Add((float)e.eventParams.versionUpdateInfo.currentdownloadSize / e.eventParams.versionUpdateInfo.downloadTotalSize));
            // Checked before the first tap, so the True assertion after it shows that the tap did
            // the download.
            Assert.False(VersionUpdateSystem.GetInstance().IsAssetDown(enAssetType.HARETORTOISE));

            Engine.Tap("Button_HareTortoise");
            string hareManifest = Path.Combine(data, "persistent", "CacheResources", "HareTortoise", "manifest.json");
            // The bar is full once the last bytes are counted; the download thread unpacks the package after that.
            SStartTests.RunUntil(() => hareProgress.Count > 0 && hareProgress[hareProgress.Count - 1] == 1f && File.Exists(hareManifest));
            Assert.True(VersionUpdateSystem.GetInstance().IsAssetDown(enAssetType.HARETORTOISE));
            // The widget at index 16 of the lobby form must show a full fill once the download is
            // done.
            Assert.Equal(1f, Engine.Find("LobbyUIForm").GetComponent<UIFormScript>().formWidgets[16].GetComponent<Image>().fillAmount);
            Assert.True(SStartTests.Requested(server, "GET /files/HareTortoise/HareTortoise.zip"));
            Assert.True(File.Exists(hareManifest));

            // The same button, tapped again now that the package is down, enters the story instead
            // of downloading.
            Engine.Tap("Button_HareTortoise");
            // A set keeps only distinct fill values, so more than one means the bar changed across
            // frames.
            HashSet<float> fills = new HashSet<float>();
            SStartTests.RunUntil(() =>
            {
                GameObject bar = Engine.Find("LoadingBar/Bar/sloder");
                if (bar != null)
                    fills.Add(bar.GetComponent<Image>().fillAmount);
                // The state name is compared exactly as written, so the wait ends only when that
                // state is current.
                return Singleton<GameStateCtrl>.GetInstance().CurrentStateName == "HareToroiseState";
            });
            Assert.True(fills.Count > 1, "the loading bar moves");
            Assert.Null(Engine.Find("LoadingBar"));
            Assert.Null(Engine.Find("LobbyUIForm"));

            // Quitting is triggered by calling OnQuit directly rather than through a tap.
            HareTortoiseSceneMgr.GetInstance().OnQuit();
            SStartTests.RunUntil(() => Engine.Find("LobbyUIForm") != null);
            Assert.Equal("LobbyState", Singleton<GameStateCtrl>.GetInstance().CurrentStateName);
        });
    }

    [Fact]
    public void AnInterruptedDownloadResumesFromTheBytesItHas()
    {
        SStartTests.OnFreshServer("download", (server, data) =>
        {
            // The full package is fetched first to give the expected bytes; only its first 100
            // bytes are written into the cache.
            byte[] package = new HttpClient().GetByteArrayAsync(server.BaseUrl + "/files/RedHat/RedHat.zip").Result;
            string cached = Path.Combine(data, "persistent", "CacheResources", "RedHat", "RedHat.zip");
            Directory.CreateDirectory(Path.GetDirectoryName(cached));
            File.WriteAllBytes(cached, package[..100]);
            Engine.DataFolder = data;
            // Saved before Boot so that the game sees it when it starts.
            PlayerPrefs.SetString("AssetVersion_REDHAT", GameServer.Files.Version);
            PlayerPrefs.Save();

            SStartTests.Boot(server, data);
            SStartTests.RunUntil(() => Engine.Find("LobbyUIForm") != null);
            Engine.Tap("Button_Hat");
            string manifest = Path.Combine(data, "persistent", "CacheResources", "RedHat", "manifest.json");
            // The package is written and closed, then unpacked, on the download thread after IsAssetDown turns true.
            SStartTests.RunUntil(() => VersionUpdateSystem.GetInstance().IsAssetDown(enAssetType.REDHAT) && File.Exists(manifest));

            // The finished file must equal the served package byte for byte, including the first
            // 100 bytes that were already there.
            Assert.Equal(package, File.ReadAllBytes(cached));
            Assert.True(File.Exists(manifest));
        });
    }

    [Fact]
    public void ADownloadThatFailsWithTheServerDownIsTakenUpAgainByTheNextTap()
    {
        SStartTests.OnFreshServer("download", (server, data) =>
        {
            SStartTests.Boot(server, data);
            SStartTests.RunUntil(() => Engine.Find("LobbyUIForm") != null);
            int progressEvents = 0;
            Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_RedHatUI_Update, e => progressEvents++);
            Singleton<UIEventManager>.GetInstance().AddUIEventListener(enUIEventID.Lobby_HareTortoiseUI_Update, e => progressEvents++);
            // Stopping the server before both taps makes both downloads fail.
            server.Stop();
            Engine.Tap("Button_Hat");
            Engine.Tap("Button_HareTortoise");
            SStartTests.RunUntil(() => !VersionUpdateSystem.GetInstance().IsDowning(enAssetType.REDHAT) && !VersionUpdateSystem.GetInstance().IsDowning(enAssetType.HARETORTOISE));
            Assert.False(VersionUpdateSystem.GetInstance().IsAssetDown(enAssetType.REDHAT));
            // The failed downloads' progress timers stop: no more progress events.
            Engine.RunFor(0.5f);
            int afterFailure = progressEvents;
            // A further second must add no events, or a progress timer is still running.
            Engine.RunFor(1f);
            Assert.Equal(afterFailure, progressEvents);

            // With the server back, one more tap on the same button must finish the download and
            // unpack it.
            server.Start();
            Engine.Tap("Button_Hat");
            string manifest = Path.Combine(data, "persistent", "CacheResources", "RedHat", "manifest.json");
            SStartTests.RunUntil(() => VersionUpdateSystem.GetInstance().IsAssetDown(enAssetType.REDHAT) && File.Exists(manifest));
            Assert.True(File.Exists(manifest));
        });
    }
}
