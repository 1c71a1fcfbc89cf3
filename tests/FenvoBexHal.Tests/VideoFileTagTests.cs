/*
 * Round-trips a VideoFileTag through a small temporary file: a tag is appended after the file's
 * bytes and read back by a fresh instance, while other tests append a legacy text tag or a
 * hand-made footer that must be refused. xUnit creates a new instance for each test, so every test
 * gets its own eight-byte file from the constructor, and Dispose removes it.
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
        /// A random name keeps each test's file separate from every other test's file.
        /// </summary>
        private readonly string _path = Path.Combine(Path.GetTempPath(), "hal-tag-" + Guid.NewGuid().ToString("N") + ".mp4");

        public VideoFileTagTests()
        {
            // The eight bytes stand in for video content, so a tag is always appended after
            // existing data rather than to an empty file.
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
            // The tag is written, then read by a second instance, so the assertions check what the
            // file holds and not the writer's memory.
            tag.AppendToFile(_path);

            var read = new VideoFileTag();
            read.LoadFromFile(_path);

            Assert.Equal(DeviceType.Tvn21, read.DeviceType);
            Assert.Equal("Lobby recorder", read.DeviceTitle);
            Assert.Equal("Entrance", read.CameraTitle);
            // Times are compared within one second, so the test does not require sub-second
            // precision from the tag.
            Assert.Equal(start, read.VideoStartTime, TimeSpan.FromSeconds(1));
            Assert.Equal(start.AddMinutes(5), read.VideoEndTime, TimeSpan.FromSeconds(1));
        }

        [Fact]
        public void LegacyTvr30Tag_CameraCountedFromOne_IsReadZeroBased()
        {
            // The legacy tag is plain text appended after the eight bytes; the reader must report
            // it as a TVR30 tag with camera number 0.
            File.AppendAllText(_path, "TAG01");

            var read = new VideoFileTag();
            read.LoadFromFile(_path);

            Assert.Equal(DeviceType.Tvr30, read.DeviceType);
            Assert.Equal(new[] { 0 }, read.CameraNumbers);
        }

        [Theory]
        [InlineData(6, 1, 13)]   // application data length beyond the file
        [InlineData(6, 1, 1000)] // footer length beyond the file
        [InlineData(6, 0, 1000)]
        [InlineData(5, 0, 13)]
        [InlineData(4, 2, 1000)]
        public void Tag_WithACorruptFooter_IsRefused(byte major, byte minor, int footerLength)
        {
            // The footer is written as a four-byte field, then the footer length as four bytes
            // with the most significant byte first, then the major and minor version bytes and
            // "TAG". This makes the file 21 bytes long.
            using (var file = new FileStream(_path, FileMode.Append))
            {
                file.Write(new byte[] { 0x7F, 0xFF, 0xFF, 0xFF }, 0, 4);
                file.Write(new[] { (byte)(footerLength >> 24), (byte)(footerLength >> 16), (byte)(footerLength >> 8), (byte)footerLength }, 0, 4);
                file.Write(new byte[] { major, minor, (byte)'T', (byte)'A', (byte)'G' }, 0, 5);
            }

            // Any exception type counts, so the test checks only that a corrupt footer is refused.
            Assert.ThrowsAny<Exception>(() => new VideoFileTag().LoadFromFile(_path));
        }

        [Fact]
        public void Bookmarks_SavedInTheTag_AreReadBack()
        {
            var tag = new VideoFileTag();
            tag.DeviceType = DeviceType.Tvn21;
            tag.AppendToFile(_path);

            var bookmark = new BookmarkInfo { TimeTicks = new DateTime(2024, 1, 2).Ticks, CameraNumber = 3, Title = "Door opened" };
            // Bookmarks are saved through an instance that first loaded the tag from the file. A
            // third instance reads them back, so the round trip goes through the file.
            var writer = new VideoFileTag();
            writer.LoadFromFile(_path);
            writer.SaveBookmarks(new List<BookmarkInfo> { bookmark });

            var reader = new VideoFileTag();
            reader.LoadFromFile(_path);
            var bookmarks = reader.GetBookmarks();

            Assert.Single(bookmarks);
            Assert.Equal(bookmark.TimeTicks, bookmarks[0].TimeTicks);
            Assert.Equal("Door opened", bookmarks[0].Title);
        }
    }
}
