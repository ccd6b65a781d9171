/*
 * Drives the music player over the seed media folder and an optional playlists.txt, whose rows are
 * an id, a name and track paths relative to media, all tab-separated. The helpers cut the screen
 * text: Player() keeps the part from the full player on, Playing() turns it into a title and a
 * play state, and Row() finds the "#N" handle of a row in the select view for tap. "wait N" moves
 * the player's clock by N milliseconds, so playback positions follow exact sums of the waits and
 * seeks. The tests cover the library tabs, playback with repeat, shuffle and errors, the detail
 * pages, the select-view operations and the playlist create dialog.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Tizen;
using Xunit;

namespace FrontEnd.Tests
{
    /// <summary>
    /// 005 MusicPlayer over the seed media folder: Summer (Morning 3:05, Noon 3:32, by Anna Lee,
    /// with cover art) and Night (Evening 2:38, by The Owls).
    /// </summary>
    public class MusicPlayerTests : HostTest
    {
        private static void StartPlayer(params string[] playlists)
        {
            // Without arguments, no playlists.txt is written, so the player starts with whatever
            // the device folder holds.
            if (playlists.Length > 0)
            {
                Device("playlists.txt", playlists);
            }
            Start(new MusicPlayer.Program());
        }

        /// <summary>The part of the screen from the full player on ("" when it is not shown).</summary>
        private static string Player()
        {
            string screen = Screen();
            // Everything after the full player's line is included, so views drawn after it also
            // count as part of the player.
            int at = screen.IndexOf("PlayerView\n");
            return at < 0 ? "" : screen.Substring(at);
        }

        /// <summary>The title the full player shows, and whether it plays.</summary>
        private static string Playing()
        {
            string player = Player();
            // The first label in the player is taken as the title. A pause.png button means the
            // track is playing; play.png means it is not.
            var title = Regex.Match(player, "TextLabel \"([^\"]*)\"").Groups[1].Value;
            return title + (player.Contains("pause.png") ? " playing" : " stopped");
        }

        /// <summary>The #N of the select view's row titled so.</summary>
        private static string Row(string title)
        {
            string screen = Screen();
            // The search starts at SelectorView, so a library row behind the select view with the
            // same title is not matched.
            return Regex.Match(screen.Substring(screen.IndexOf("SelectorView")), "(#\\d+) TextLabel \"" + title + "\"").Groups[1].Value;
        }

        /// <summary>Opens the select view of the more-menu's operation and ticks the rows.</summary>
        private static void Select(string operation, params string[] rows)
        {
            Do("tap MoreButton");
            // The operation name is quoted because names such as "Add to playlist" contain spaces.
            Do("tap \"" + operation + "\"");
            foreach (string row in rows)
            {
                Do("tap " + Row(row));
            }
        }

        /// <summary>
        /// Image paths on the screen are absolute, so expected paths are built from the test's base
        /// directory.
        /// </summary>
        private static readonly string Images = System.AppContext.BaseDirectory + "res/MusicPlayer/images/";

        private static string Playlists() => File.ReadAllText(DeviceFolder.File("playlists.txt"));

        private static bool Exists(string media) => File.Exists(DeviceFolder.File("media/" + media));

        /// <summary>Ticks the tracks, asks to add them to a playlist and opens the create dialog.</summary>
        private static void OpenCreateDialog(params string[] tracks)
        {
            Select("Add to playlist", tracks);
            Do("tap Done");
            // Done opens the playlist picker, and its "Create playlist" entry opens the name
            // dialog.
            Do("tap \"Create playlist\"");
        }

        [Fact]
        public void P1_LibraryListsTracksAlbumsArtistsAndPlaylists()
        {
            StartPlayer("1\tFavourites\tSummer/Noon.mp3");

            // Tracks are sorted by title (Evening, Morning, Noon), and the count "3" stands before
            // the "Tracks" label.
            Assert.Matches("\"3\"\\s+#\\d+ TextLabel \"Tracks\"[\\s\\S]*\"Evening\"[\\s\\S]*\"The Owls\"[\\s\\S]*\"Morning\"[\\s\\S]*\"Noon\"", Screen());
            Do("tap Albums");
            Assert.Matches("\"2\"\\s+#\\d+ TextLabel \"Albums\"[\\s\\S]*\"Night\"[\\s\\S]*\"Summer\"\\s+#\\d+ TextLabel \"Anna Lee\"", Screen());
            Do("tap Artists");
            // The unit words follow the count: "1" gives "Album", and "2" gives "Tracks".
            Assert.Matches("\"Anna Lee\"\\s+(#\\d+ View\\s+)?#\\d+ TextLabel \"1\"\\s+#\\d+ TextLabel \"Album\"\\s+#\\d+ TextLabel \"2\"\\s+#\\d+ TextLabel \"Tracks\"", Screen());
            Do("tap Playlists");
            Assert.Matches("\"Favourites\"\\s+(#\\d+ View\\s+)?#\\d+ TextLabel \"1\"\\s+#\\d+ TextLabel \"Track\"", Screen());
        }

        [Fact]
        public void P1_AnEmptyLibraryShowsTheNoItemsNotice()
        {
            // Removing the seed media folder gives an empty library, which shows the no-items
            // animation instead of a list.
            Directory.Delete(DeviceFolder.File("media"), true);
            StartPlayer();

            string screen = Screen();
            Assert.Contains("no_items_folder.json [playing]", screen);
            Assert.Contains("\"No items\"", screen);
            Assert.DoesNotContain("CollectionView", screen);
        }

        [Fact]
        public void P2_APlayingTrackPausesResumesAndSeeks()
        {
            StartPlayer();

            Do("tap Morning");
            Do("wait 5000");

            Assert.Equal("Morning playing", Playing());
            // Five seconds in, the slider reads 5 of 185.03 seconds, which is Morning's 3:05
            // length.
            Assert.Matches("\"00:05\"\\s+#\\d+ Slider\\(Seek\\) value=5/185.03\\s+#\\d+ TextLabel \"03:05\"", Player());
            Do("tap PlayPause");
            Do("wait 5000");
            // While paused, a wait does not move the position, so it stays at 00:05.
            Assert.Equal("Morning stopped", Playing());
            Assert.Contains("\"00:05\"", Player());
            Do("tap PlayPause");
            Do("slide Seek 60");
            Do("wait 2000");
            // Seeking to 60 seconds and then waiting 2 seconds gives 62 seconds, shown as 01:02.
            Assert.Contains("\"01:02\"", Player());
        }

        [Fact]
        public void P2_AtTheEndRepeatOffStopsRepeatOneRepeatsRepeatAllGoesOn()
        {
            StartPlayer();
            Do("tap Noon");

            // 212.1 seconds is just past Noon's 3:32 (212 s). With repeat off, playback stops and
            // rewinds to 00:00.
            Do("wait 212100");
            Assert.Equal("Noon stopped", Playing());
            Assert.Contains("\"00:00\"", Player());

            // Two taps move repeat from off to repeat one.
            Do("tap Repeat");
            Do("tap Repeat");
            Assert.Contains("repeat_one.png", Player());
            Do("tap PlayPause");
            Do("wait 212100");
            // Under repeat one, Noon is still playing after passing its end again.
            Assert.Equal("Noon playing", Playing());

            Do("tap Repeat");
            Do("tap Repeat");
            Assert.Contains("repeat_all.png", Player());
            // Play started again 212.1 seconds before, so 212 more seconds passes Noon's end.
            // Repeat all then wraps from the last track in title order to Evening.
            Do("wait 212000");
            Assert.Equal("Evening playing", Playing());
        }

        [Fact]
        public void P2_ShufflePlaysEveryTrackOnceBeforeTheFirstComesBack()
        {
            StartPlayer();
            Do("tap Evening");
            Do("tap Shuffle");
            Do("tap Repeat");

            var titles = new List<string>();
            for (int i = 0; i < 3; i++)
            {
                // Seeking to 300 seconds passes the end of every track, and the short wait lets
                // the track change happen. After three ends, Morning and Noon have each played
                // once before Evening comes back.
                Do("slide Seek 300");
                Do("wait 10");
                titles.Add(Playing());
            }

            Assert.Contains("shuffle_on.png", Player());
            Assert.Equal("Evening playing", titles[2]);
            Assert.Equal(new[] { "Evening playing", "Morning playing", "Noon playing" }, new SortedSet<string>(titles));
        }

        [Fact]
        public void P2_ABadFileShowsItsError()
        {
            // A file with no audio in it appears in the library but cannot be played.
            File.WriteAllText(DeviceFolder.File("media/Night/Broken.mp3"), "no audio");
            StartPlayer();

            Assert.Contains("toast: File type not supported", Do("tap Broken"));
            Assert.Equal("Broken stopped", Playing());
            Do("slide Seek 10");
            // Seeking a track that failed to open does not start it.
            Assert.Equal("Broken stopped", Playing());
            File.Delete(DeviceFolder.File("media/Night/Evening.mp3"));
            Do("key XF86Back");
            // Evening is deleted after the library was read, so both tapping it and pressing play
            // report the missing file.
            Assert.Contains("toast: File doesn't exists or invalid file", Do("tap Evening"));
            Assert.Contains("toast: File doesn't exists or invalid file", Do("tap PlayPause"));
        }

        [Fact]
        public void P2_PlayAfterTheEndStartsAgainAndAPausedSeekResumesThere()
        {
            StartPlayer();
            Do("tap Evening");
            // 160 seconds passes Evening's 2:38 (158 s), so the next play starts again from 00:00
            // and reaches 00:03.
            Do("wait 160000");

            Do("tap PlayPause");
            Do("wait 3000");
            Assert.Contains("\"00:03\"", Player());

            Do("tap PlayPause");
            Do("slide Seek 100");
            Do("wait 5000");
            // The seek to 100 seconds was made while paused, so the position stays at 01:40 during
            // the wait.
            Assert.Contains("\"01:40\"", Player());
            Do("tap PlayPause");
            Do("wait 5000");
            // Resuming continues from the seek: 100 + 5 = 105 seconds, shown as 01:45.
            Assert.Contains("\"01:45\"", Player());
        }

        [Fact]
        public void P3_PagesPlayAllAndShuffleTheirTracks()
        {
            StartPlayer("1\tFavourites\tNight/Evening.mp3\tSummer/Noon.mp3");
            Do("tap Albums");
            Do("tap Summer");

            string screen = Screen();
            Assert.Matches("AlbumDetailView[\\s\\S]*\"2\"\\s+#\\d+ TextLabel \"Tracks\"[\\s\\S]*\"Morning\"[\\s\\S]*\"Noon\"", screen);
            Assert.Contains("Button(PlayAll) image=" + Images + "play.png", screen);
            Assert.Contains("Button(ShuffleButton) image=" + Images + "shuffle_on.png", screen);
            Do("tap PlayAll");
            Assert.Equal("Morning playing", Playing());
            // PlayAll starts the page's first track with repeat all, so Noon follows once
            // Morning's 185 seconds pass.
            Assert.Contains("repeat_all.png", Player());
            Do("wait 185100");
            Assert.Equal("Noon playing", Playing());

            Do("key XF86Back");
            // The first Back closes the full player, and the second closes the album page.
            Do("key XF86Back");
            Assert.DoesNotContain("AlbumDetailView", Screen());
            Do("tap Artists");
            Do("tap \"The Owls\"");
            Do("tap PlayAll");
            Assert.Equal("Evening playing", Playing());

            Do("key XF86Back");
            Do("tap Playlists");
            Do("tap Favourites");
            Do("tap ShuffleButton");
            // A shuffled start may pick either of the playlist's two tracks.
            Assert.Matches("(Evening|Noon) playing", Playing());
            Assert.Contains("shuffle_on.png", Player());
        }

        [Fact]
        public void P4_LeavingTheFullPlayerShowsTheMiniPlayer()
        {
            StartPlayer();
            Do("tap Morning");

            Do("key XF86Back");

            string screen = Screen();
            Assert.Equal("", Player());
            // The mini player shows the cover, title and artist, and a pause button while the
            // track plays.
            Assert.Matches("MiniPlayer\\s+#\\d+ ImageView image=\\S+cover.png\\s+#\\d+ TextLabel \"Morning\"\\s+#\\d+ TextLabel \"Anna Lee\"\\s+#\\d+ Button\\(MiniPlayPause\\) image=\\S+pause.png", screen);
            Do("tap MiniPlayPause");
            Assert.Matches("MiniPlayPause\\) image=\\S+/play.png", Screen());
            Do("tap MiniPlayer");
            Assert.Equal("Morning stopped", Playing());
            Do("key XF86Back");
            // Going back from the full player again leaves exactly one mini player, not a second
            // one.
            Assert.Single(Regex.Matches(Screen(), "MiniPlayer"));
        }

        [Fact]
        public void P5_TrackDetailsShowTheTagsAndTheFile()
        {
            StartPlayer();
            Do("tap Noon");

            Do("tap Details");

            string screen = Screen();
            Assert.Matches("TrackDetailView\\s+#\\d+ TextLabel \"Details\"", screen);
            // The length is formatted as mm:ss, and the location is the file's full path in the
            // device folder.
            var rows = new[] { ("Title", "Noon"), ("Artist", "Anna Lee"), ("Album", "Summer"), ("Length", "03:32"), ("Format", "audio/mpeg"), ("Location", DeviceFolder.File("media/Summer/Noon.mp3")) };
            foreach (var (name, value) in rows)
            {
                // The value is escaped because the path contains characters that are special in a
                // regex.
                Assert.Matches("\"" + name + "\"\\s+#\\d+ TextLabel \"" + Regex.Escape(value) + "\"", screen);
            }
            Do("key XF86Back");
            Assert.DoesNotContain("TrackDetailView", Screen());
            // Opening and closing the details does not stop playback.
            Assert.Equal("Noon playing", Playing());
        }

        [Fact]
        public void P6_DeleteRemovesTheTickedTracks()
        {
            StartPlayer();

            Select("Delete", "Morning", "Noon");
            Do("tap Done");

            // Delete removes the files from the media folder, not only the rows from the list.
            Assert.False(Exists("Summer/Morning.mp3") || Exists("Summer/Noon.mp3"));
            Assert.True(Exists("Night/Evening.mp3"));
            string screen = Screen();
            Assert.DoesNotContain("SelectorView", screen);
            // With one track left, the count uses the singular word.
            Assert.Matches("\"1\"\\s+#\\d+ TextLabel \"Track\"", screen);
            Assert.DoesNotContain("Morning", screen);
        }

        [Fact]
        public void P6_ShareSendsTheFilesOfAnArtistsTracks()
        {
            StartPlayer();
            Do("tap Artists");

            Select("Share", "Anna Lee");
            string output = Do("tap Done");

            // The ticked artist's tracks are sent as one comma-separated path list. The trailing
            // newline checks that no further path follows.
            Assert.Contains("launch (any) operation=http://tizen.org/appcontrol/operation/multi_share mime=audio/* http://tizen.org/appcontrol/data/path="
                + DeviceFolder.File("media/Summer/Morning.mp3") + "," + DeviceFolder.File("media/Summer/Noon.mp3") + "\n", output);
            Assert.DoesNotContain("SelectorView", Screen());
        }

        [Fact]
        public void P6_AddToPlaylistAddsAnAlbumsTracksToThePickedPlaylist()
        {
            StartPlayer("1\tFavourites\tNight/Evening.mp3");
            Do("tap Albums");

            Select("Add to playlist", "Summer");
            Do("tap Done");
            Do("tap Favourites");
            // The wait lets the playlist write and the dialog close take effect before the checks.
            Do("wait 100");

            // The album's tracks are appended after the playlist's existing track, in album order.
            Assert.Equal("1\tFavourites\tNight/Evening.mp3\tSummer/Morning.mp3\tSummer/Noon.mp3\n", Playlists());
            Assert.DoesNotContain("SelectorView", Screen());
            Assert.DoesNotContain("AlertDialog", Screen());
        }

        [Fact]
        public void P6_APlaylistPageAddsAndRemovesTracks()
        {
            StartPlayer("1\tFavourites\tNight/Evening.mp3");
            Do("tap Playlists");
            Do("tap Favourites");

            Select("Add tracks", "Noon");
            Do("tap Done");
            Assert.Matches("PlaylistDetailView[\\s\\S]*\"2\"\\s+#\\d+ TextLabel \"Tracks\"[\\s\\S]*\"Evening\"[\\s\\S]*\"Noon\"", Screen());

            Select("Remove", "Evening");
            Do("tap Done");
            // Removing a track rewrites the playlist's row in the file.
            Assert.Equal("1\tFavourites\tSummer/Noon.mp3\n", Playlists());
            Assert.DoesNotContain("Evening", Screen());
        }

        [Fact]
        public void P6_DeleteRemovesTheTickedPlaylists()
        {
            // A row with only an id and a name is a playlist with no tracks.
            StartPlayer("1\tFavourites\tNight/Evening.mp3", "2\tOld");
            Do("tap Playlists");

            Select("Delete", "Old");
            Do("tap Done");

            Assert.Equal("1\tFavourites\tNight/Evening.mp3\n", Playlists());
            Assert.Matches("\"1\"\\s+#\\d+ TextLabel \"Playlist\"", Screen());
        }

        [Fact]
        public void P6_CancelAndBackLeaveEverythingAsItWas()
        {
            StartPlayer();

            Select("Delete", "Morning");
            Do("tap Cancel");
            Select("Delete", "Noon");
            Do("key XF86Back");

            // Cancel and Back both close the select view without deleting anything.
            Assert.True(Exists("Summer/Morning.mp3") && Exists("Summer/Noon.mp3"));
            Assert.DoesNotContain("SelectorView", Screen());
            Select("Share");
            // A newly opened select view starts with nothing ticked, so ticks from before do not
            // carry over.
            Assert.DoesNotContain("[selected]", Screen().Substring(Screen().IndexOf("SelectorView")));
        }

        [Fact]
        public void SelectAllTicksEveryRowAndDoneNeedsATick()
        {
            StartPlayer();
            Select("Delete");
            Assert.Contains("Button \"Done\" [disabled]", Screen());

            // The first check box is Select all: it ticks all three rows, and toggling it again
            // clears them and disables Done.
            Do("toggle CheckBox");
            string screen = Screen();
            Assert.Matches("\"3\"\\s+#\\d+ TextLabel \"selected\"\\s+#\\d+ Button \"Done\"\\n", screen);
            Assert.Equal(3, Regex.Matches(screen, "SelectListLayout \\[selected\\]").Count);
            Do("toggle CheckBox");
            Assert.Matches("\"0\"\\s+#\\d+ TextLabel \"selected\"\\s+#\\d+ Button \"Done\" \\[disabled\\]", Screen());

            Do("tap " + Row("Morning"));
            Do("tap " + Row("Evening"));
            Do("tap " + Row("Noon"));
            // Ticking each row one by one also ticks Select all, and unticking one row clears it.
            Assert.Matches("\"3\"[\\s\\S]*CheckBox \\[selected\\]\\s+#\\d+ TextLabel \"Select all\"", Screen());
            Do("tap " + Row("Noon"));
            Assert.Matches("\"2\"[\\s\\S]*CheckBox \\[not selected\\]\\s+#\\d+ TextLabel \"Select all\"", Screen());
        }

        [Fact]
        public void P7_CreateAPlaylistForTheTickedTracks()
        {
            StartPlayer();

            OpenCreateDialog("Evening", "Noon");
            // The dialog proposes the first free name, "Playlist 1", and later "Playlist 2" when
            // that name is taken.
            Assert.Contains("TextField \"Playlist 1\"", Screen());
            Do("type TextField Road trip");
            Do("tap Create");
            Do("wait 100");

            // The new playlist gets id 1 and holds the ticked tracks in library order.
            Assert.Equal("1\tRoad trip\tNight/Evening.mp3\tSummer/Noon.mp3\n", Playlists());
            Assert.DoesNotContain("AlertDialog", Screen());
            Do("tap Playlists");
            Assert.Matches("\"Road trip\"\\s+(#\\d+ View\\s+)?#\\d+ TextLabel \"2\"", Screen());
        }

        [Fact]
        public void P7_UsedEmptyAndOverlongNamesAreRefused()
        {
            StartPlayer("1\tPlaylist 1", "2\tFavourites");
            OpenCreateDialog("Evening");
            string screen = Screen();
            Assert.Contains("TextField \"Playlist 2\"", screen);
            Assert.Contains("Button image=" + Images + "clear.png", screen);
            Assert.Contains("Button \"Cancel\"", screen);

            Do("type TextField Favourites");
            Assert.Contains("toast: Playlist name already in use.", Do("tap Create"));
            Assert.Contains("\"Playlist name already in use\"", Screen());
            // The spaces are quoted so that the type command keeps them as the text.
            Do("type TextField \"   \"");
            Assert.Contains("toast: Can't create playlist with empty or whitespace only characters", Do("tap Create"));
            // Typing with no text empties the field, which disables Create.
            Do("type TextField");
            Assert.Contains("Button \"Create\" [disabled]", Screen());
            Assert.Contains("toast: Maximum number of characters reached", Do("type TextField " + new string('x', 70)));
            // Of the 70 characters typed, only 64 are kept.
            Assert.Contains("TextField \"" + new string('x', 64) + "\"", Screen());

            // None of the refused attempts changed the playlists file.
            Assert.Equal("1\tPlaylist 1\n2\tFavourites\n", Playlists());
        }

        [Fact]
        public void BackClosesAnOpenPageThenEndsTheApp()
        {
            StartPlayer();
            Do("tap Albums");
            Do("tap Night");

            // The first Back closes the album page and returns to the main "Music" view; the
            // second Back ends the program.
            Do("key XF86Back");

            Assert.DoesNotContain("AlbumDetailView", Screen());
            Assert.Contains("TextLabel \"Music\"", Screen());
            Assert.False(HostLoop.Exited);
            Do("key XF86Back");
            Assert.True(HostLoop.Exited);
        }
    }
}
