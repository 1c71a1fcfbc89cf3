/*
 * Tests VideoFileTag, which appends a tag to the end of a video file and reads it back later. Each
 * test gets a fresh temp file of eight bytes, which stand for the video data, and Dispose deletes
 * it. The tests check a full round trip, an old short tag format, and bookmarks saved into an
 * existing tag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace FenvoBex.Hal.Tests
{
    public class VideoFileTagTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps parallel test instances from sharing a file.
        /// </summary>
        private readonly string _path = Path.Combine(Path.GetTempPath(), "hal-tag-" + Guid.NewGuid().ToString("N") + ".mp4");

        public VideoFileTagTests()
        {
            // Some bytes before the tag, so reading must find the tag after the content rather
            // than at offset 0.
            File.WriteAllBytes(_path, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
        }

        public void Dispose()
        {
            File.Delete(_path);
        }

        [Fact]
        public void Tag_AppendedToAVideoFile_IsReadBack()
        {
            var start = new DateTime(2024, 5, 6, 7, 8, 9);
            var tag = new VideoFileTag();
            tag.DeviceType = DeviceType.Tvn21;
            tag.DeviceTitle = "Lobby recorder";
            tag.CameraTitle = "Entrance";
            tag.VideoStartTime = start;
            tag.VideoEndTime = start.AddMinutes(5);
            tag.AppendToFile(_path);

            var read = new VideoFileTag();
            read.LoadFromFile(_path);

            Assert.Equal(DeviceType.Tvn21, read.DeviceType);
            Assert.Equal("Lobby recorder", read.DeviceTitle);
            Assert.Equal("Entrance", read.CameraTitle);
            // Times are compared within one second, so the test does not depend on sub-second
            // precision of the stored times.
            Assert.Equal(start, read.VideoStartTime, TimeSpan.FromSeconds(1));
            Assert.Equal(start.AddMinutes(5), read.VideoEndTime, TimeSpan.FromSeconds(1));
        }

        [Fact]
        public void LegacyTvr30Tag_CameraCountedFromOne_IsReadZeroBased()
        {
            // Only the short text is appended, with no full tag before it.
            File.AppendAllText(_path, "TAG01");

            var read = new VideoFileTag();
            read.LoadFromFile(_path);

            Assert.Equal(DeviceType.Tvr30, read.DeviceType);
            // The camera is expected as 0, one below the number that was counted from one.
            Assert.Equal(new[] { 0 }, read.CameraNumbers);
        }

        [Fact]
        public void Bookmarks_SavedInTheTag_AreReadBack()
        {
            var tag = new VideoFileTag();
            tag.DeviceType = DeviceType.Tvn21;
            // A tag must already be in the file before bookmarks can be saved to it.
            tag.AppendToFile(_path);

            var bookmark = new BookmarkInfo { TimeTicks = new DateTime(2024, 1, 2).Ticks, CameraNumber = 3, Title = "Door opened" };
            var writer = new VideoFileTag();
            // The writer loads the existing tag first; SaveBookmarks is then called on that loaded
            // tag.
            writer.LoadFromFile(_path);
            writer.SaveBookmarks(new List<BookmarkInfo> { bookmark });

            // A third, fresh instance reads the file, so the bookmarks must come from the file and
            // not from the writer's memory.
            var reader = new VideoFileTag();
            reader.LoadFromFile(_path);
            var bookmarks = reader.GetBookmarks();

            Assert.Single(bookmarks);
            Assert.Equal(bookmark.TimeTicks, bookmarks[0].TimeTicks);
            Assert.Equal("Door opened", bookmarks[0].Title);
        }
    }
}
